/*
 * Lifts its own object, the camera in Scene.Load, once boolUp and upY are set.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
	public bool boolUp;
	public float upY;

	void Update ()
	{
		// Rises 5 per second to upY, then stops.
		if (boolUp) {
			transform.Translate (new Vector3 (0, 5, 0) * Time.deltaTime);
			if (transform.position.y >= upY) {
				// The last frame can overshoot upY; this clamps it back.
				transform.position = new Vector3 (transform.position.x, upY, transform.position.z);
				boolUp = false;
			}
		}
	}
}
