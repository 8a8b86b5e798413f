/*
 * Keeps a bullet within a vertical band: above y 6.1 it is pushed down, and once it is out of
 * bounds it is shrunk to zero scale and made kinematic.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	Rigidbody2D rigidbody2D;
	Transform thisTransform;
 
   
	void Start ()
	{
		rigidbody2D = GetComponent<Rigidbody2D>();
		thisTransform = GetComponent<Transform>();
	}

	void Update ()
	{

		// Because && binds tighter than ||, falling below -7 matches even when the bullet is
		// already kinematic, but rising above 7 matches only while it is still dynamic.
		if (thisTransform.position.y < -7 || thisTransform.position.y > 7 && rigidbody2D.isKinematic == false) {
						thisTransform.localScale = new Vector3(0,0,1);
				rigidbody2D.isKinematic = true;       
		} else if (thisTransform.position.y > 6.1f) {
			rigidbody2D.AddForce (new Vector2 (0, -550));
		}


}
}
