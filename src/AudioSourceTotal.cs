/*
 * Plays one-shot interface and game sounds through a single shared AudioSource, each at its own
 * fixed volume, and only while On is true.
 */
using UnityEngine;

public class AudioSourceTotal : MonoBehaviour
{
	public AudioSource AudioSource;
	public AudioClip audioButton, coinAudio, pointPlus, buy;
	public bool On;
	public void ButtonAudio(){
		if (On)
			AudioSource.PlayOneShot (audioButton, 0.15f);
	}
	public void CoinAudio(){
		if (On)
			AudioSource.PlayOneShot (coinAudio, 0.5f);
	}
	public void PointPlusAudio(){
		if (On)
			AudioSource.PlayOneShot (pointPlus, 0.5f);
	}
	public void BuyAudio(){
		if (On)
			AudioSource.PlayOneShot (buy, 0.6f);
	}
}
