/*
 * Starts the ParticleSystem on its own GameObject, which Scene.Load adds before this script.
 */
using UnityEngine;

public class SplashParticle : MonoBehaviour
{
	public void Play ()
	{
		GetComponent<ParticleSystem> ().Play ();
	}
}
