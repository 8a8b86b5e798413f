/*
 * Holds a Rigidbody2D, which Scene.Load sets to the frame object's own body.
 */
using UnityEngine;

public class Frame : MonoBehaviour
{
	public Rigidbody2D rigidbody2D;
}
