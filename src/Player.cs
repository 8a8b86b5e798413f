using UnityEngine;

public class Player : MonoBehaviour
{
	public float moveX;

	void Update ()
	{
		// moveX is per second. Base reverses it on a Wall.
		transform.Translate (new Vector3 (moveX, 0, 0) * Time.deltaTime);
	}
	/// <summary>
	/// Called by Brick when the brick falls: the next round starts from x = 0.
	/// </summary>
	public void Lost ()
	{
		transform.position = new Vector3 (0, transform.position.y, transform.position.z);
	}
}
