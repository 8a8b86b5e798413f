/*
 * Has no members, so the frame runner finds nothing to call on it.
 */
using UnityEngine;

public class BrickParticle : MonoBehaviour
{
}
