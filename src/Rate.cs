/*
 * On a tap, plays the button sound at once and opens the app's store page after a 0.1 second
 * delay.
 */
using UnityEngine;
using System.Collections;

public class Rate : MonoBehaviour
{
	public AudioSourceTotal audioSourceTotal;
	
	void Start ()
	{
	
	}
	public void RateTap(){
	
		StartCoroutine ("WaitSomeSeconds");
		audioSourceTotal.ButtonAudio ();


	}
	IEnumerator   WaitSomeSeconds() {
		yield return new WaitForSeconds(0.1f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Landavio.HittheBrick");
	}

}
