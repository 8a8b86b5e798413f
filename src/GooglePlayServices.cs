/*
 * Connects the game to Google Play Games. Awake fills the achievement id tables, activates the
 * platform and signs the user in, then reports the stored best score once sign-in succeeds.
 * AchievementCheck compares the best score and itemCollect against fixed thresholds. It unlocks
 * every achievement reached by passing the index through the fields i and u to
 * AchievementPointsGet and AchievementItemsGet. The leaderboard and achievement methods play the
 * button sound and open the platform UIs. Each report is skipped unless the local user is
 * authenticated.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayServices : MonoBehaviour {
	public ScoreBest ScoreBest;
	public AudioSourceTotal AudioSourceTotal;
	public string leaderboard = "LEADERBOARD_ID";

	public int itemCollect;
	public string[] pointsAchievement;
	public string[] itemsAchievement;
	public int i;
	int u;

	void Awake(){
		// The ids are written into the existing arrays, so both must already hold at least five
		// entries, or Awake throws before sign-in starts.
		pointsAchievement[0] = "ACHIEVEMENT_POINTS_1_ID";
		pointsAchievement[1] = "ACHIEVEMENT_POINTS_2_ID";
		pointsAchievement[2] = "ACHIEVEMENT_POINTS_3_ID";
		pointsAchievement[3] = "ACHIEVEMENT_POINTS_4_ID";
		pointsAchievement[4] = "ACHIEVEMENT_POINTS_5_ID";

		itemsAchievement[0] = "ACHIEVEMENT_ITEMS_1_ID";
		itemsAchievement[1] = "ACHIEVEMENT_ITEMS_2_ID";
		itemsAchievement[2] = "ACHIEVEMENT_ITEMS_3_ID";
		itemsAchievement[3] = "ACHIEVEMENT_ITEMS_4_ID";
		itemsAchievement[4] = "ACHIEVEMENT_ITEMS_5_ID";



		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success)=> {
			if (success) {
				ScoreBestTooLeaderboard ();
				Debug.Log ("You've successfully logged in");
			}else{
				Debug.Log ("Login failed for some reason");
			}
		});

	}

	void Start () {
	
	}

	public void AchievementCheck(){
		// The thresholds are cumulative, and every one reached is reported on each call; for
		// example, a best of 75 reports indexes 0, 1 and 2, including any already unlocked.
		if (ScoreBest.pointBest >= 20) {
			i = 0;
			AchievementPointsGet ();
		}
		if (ScoreBest.pointBest >= 50) {
			i = 1;
			AchievementPointsGet ();
		}
		if (ScoreBest.pointBest >= 70) {
			i = 2;
			AchievementPointsGet ();
		}
		if (ScoreBest.pointBest >= 100) {
			i = 3;
			AchievementPointsGet ();
		}
		if (ScoreBest.pointBest >= 150) {
			i = 4;
			AchievementPointsGet ();
		}

		if (itemCollect >= 1) {
			u = 0;
			AchievementItemsGet ();
		}
		if (itemCollect >= 10) {
			u = 1;
			AchievementItemsGet ();
		}
		if (itemCollect >= 20) {
			u = 2;
			AchievementItemsGet ();
		}
		if (itemCollect >= 30) {
			u = 3;
			AchievementItemsGet ();
		}
		if (itemCollect >= 40) {
			u = 4;
			AchievementItemsGet ();
		}
	}

	public void ScoreBestTooLeaderboard(){
		if (Social.localUser.authenticated) {
			// Reports the value stored under the ScoreBest preference key, not a field of
			// ScoreBest; both outcomes of the callback are ignored.
			Social.ReportScore (PlayerPrefs.GetInt("ScoreBest"), leaderboard, (bool success) => {
				if (success) {
				} else {
				}
			});
		}
	}

	public void LeaderboardShow(){
		AudioSourceTotal.ButtonAudio ();
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderboard);

		// The leaderboard UI has already been opened above and is opened again from the callback
		// once the score report succeeds.
		if (Social.localUser.authenticated) {

			Social.ReportScore (PlayerPrefs.GetInt("ScoreBest"), leaderboard, (bool success) => {
				if (success) {
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderboard);
				} else {
				}
			});
		}
	}

	public void AchievementShow(){
		Social.ShowAchievementsUI ();
		AudioSourceTotal.ButtonAudio ();
	}
	public void AchievementPointsGet(){
		if (Social.localUser.authenticated) {
			// Reporting 100 percent progress unlocks the achievement at index i, which
			// AchievementCheck sets just before the call; the log messages reuse the sign-in
			// wording.
			Social.ReportProgress(pointsAchievement[i], 100, (bool success) => {
				if (success) {
					Debug.Log ("You've successfully logged in");
				} else {
					Debug.Log ("Login failed for some reason");
				}
			});
		}	
	}

	public void AchievementItemsGet(){
		if (Social.localUser.authenticated) {
			Social.ReportProgress(itemsAchievement[u], 100, (bool success) => {
				if (success) {
					Debug.Log ("You've successfully logged in");
				} else {
					Debug.Log ("Login failed for some reason");
				}
			});
		}	
	}
}
