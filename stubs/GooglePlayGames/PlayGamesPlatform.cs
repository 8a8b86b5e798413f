// A plain stand-in for Google Play Games, not the real service: signing in always succeeds, and each
// report and screen is written as a line.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
}

namespace GooglePlayGames
{
	/// <summary>
	/// The platform is also its own local user.
	/// </summary>
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public bool authenticated { get; private set; }
		public ILocalUser localUser { get { return this; } }

		public static PlayGamesPlatform Activate ()
		{
			PlayGamesPlatform platform = new PlayGamesPlatform ();
			Social.Active = platform;
			return platform;
		}

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			Debug.Log ("Play Games: signed in");
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			Debug.Log ("Play Games: score " + score + " reported to " + board);
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log ("Play Games: " + achievementID + " at " + progress);
			callback (true);
		}

		public void ShowLeaderboardUI (string leaderboardId) { Debug.Log ("Play Games: leaderboard " + leaderboardId + " shown"); }
		public void ShowAchievementsUI () { Debug.Log ("Play Games: achievements shown"); }
	}
}
