/*
 * Lets other scripts start the ParticleSystem on its own GameObject, which Scene.Load adds
 * beforehand.
 */
using UnityEngine;

public class BlastParticle : MonoBehaviour
{
	public void Play ()
	{
		GetComponent<ParticleSystem> ().Play ();
	}
}
