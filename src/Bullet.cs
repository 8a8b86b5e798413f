using UnityEngine;

public class Bullet : MonoBehaviour
{
	Rigidbody2D rigidbody2D;
	Transform thisTrasform;
 
   
	void Start ()
	{
		rigidbody2D = GetComponent<Rigidbody2D>();
		thisTrasform = GetComponent<Transform>();
	}

	void Update ()
	{

		// && binds tighter than ||. Below -7 a bullet is parked in any state, but above 7 only
		// while non-kinematic. A parked bullet is shrunk to zero scale.
		if (thisTrasform.position.y < -7 || thisTrasform.position.y > 7 && rigidbody2D.isKinematic == false) {
						thisTrasform.localScale = new Vector3(0,0,1);
				rigidbody2D.isKinematic = true;       
		} else if (thisTrasform.position.y > 6.1f) {
			rigidbody2D.AddForce (new Vector2 (0, -550));
		}


}
}
