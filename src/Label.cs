/*
 * Flings a newly spawned label up and to the side with a spin, then destroys it once it falls
 * below y -8.
 */
using UnityEngine;

public class Label : MonoBehaviour
{
	Rigidbody2D rigidbody2D;

	void Start ()
	{
		rigidbody2D = GetComponent<Rigidbody2D> ();
		rigidbody2D.AddForce (new Vector2(60, 600));
		rigidbody2D.AddTorque (1600);
	}
	
	void Update ()
	{
		if(transform.position.y < -8)
		Destroy (gameObject);
	}
}
