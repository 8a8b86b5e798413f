using UnityEngine;

public class ScoreBest : MonoBehaviour
{
	public int pointBest;
	public Score score;

	void Start ()
	{
		pointBest = PlayerPrefs.GetInt ("ScoreBest");
	}
	/// <summary>
	/// Only a score that beats the best is saved, under the key GooglePlayServices reports.
	/// </summary>
	public void ScoreBestCheck ()
	{
		if (score.point > pointBest) {
			pointBest = score.point;
			PlayerPrefs.SetInt ("ScoreBest", pointBest);
		}
	}
}
