/*
 * Drifts the camera's background color in small random steps. Awake copies the starting color into
 * r, g and b. When colorFactor is 2, Update picks new per-channel steps and sets it to 1. While it
 * is 1, each frame adds those steps and starts a coroutine that sets colorFactor back to 0 after 1
 * to 1.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class Background : MonoBehaviour {

	public float r, g, b, rFactor, gFactor, bFactor;
	public int colorFactor;
	float time;

	void Awake(){
		r = this.GetComponent<Camera>().backgroundColor.r;
		g = this.GetComponent<Camera>().backgroundColor.g;
		b = this.GetComponent<Camera>().backgroundColor.b;
	}
	IEnumerator WaitSomeSeconds() {
		time = Random.Range (1f, 1.2f);
		yield return new WaitForSeconds(time);
		colorFactor = 0;
	}
	void Update () {
		if (colorFactor == 2) {
			rFactor = Random.Range (-0.01f, 0.015f);
			gFactor = Random.Range (-0.01f, 0.015f);
			if (rFactor > gFactor) {
				// Blue moves 1.4 times the larger of the red and green steps. If the two are
				// equal, bFactor keeps its earlier value.
				bFactor = rFactor * 1.4f;
			}else if (gFactor > rFactor) {
				bFactor = gFactor * 1.4f;
			}
			colorFactor = 1;

		} else if (colorFactor == 1) {

			// Clamping happens before the step is added, so a channel can end a frame just past
			// its range; for example, 1 plus 0.015 gives 1.015.
			r = Mathf.Clamp (r, 0.35f,1);
			g = Mathf.Clamp (g, 0.3f,1);
			b = Mathf.Clamp (b, 0.35f,1);
			r += rFactor;
			g += gFactor;
			b += bFactor;

			this.GetComponent<Camera> ().backgroundColor = new Color (r, g, b, this.GetComponent<Camera> ().backgroundColor.a);
			StartCoroutine ("WaitSomeSeconds");
		}
	}
}
