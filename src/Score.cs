/*
 * Counts points one at a time and plays the point sound for each.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
	public int point;
	public AudioSourceTotal audioSourceTotal;

	public void ScorePlus ()
	{
		point++;
		audioSourceTotal.PointPlusAudio ();
	}
}
