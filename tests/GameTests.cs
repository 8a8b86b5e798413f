/*
 * Checks the game scripts through the stub engine. Each test works on the scene the constructor
 * loads, delivers collisions with Scene.Touch and Scene.Overlap, steps frames with Engine.Step,
 * and then reads fields, PlayerPrefs and captured standard output, where the stubs log sounds,
 * ads, Play Games calls and opened URLs. Take returns the text gathered so far and empties the
 * buffer, so each check on output sees only what followed the previous Take.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh scene with empty PlayerPrefs. The engine's state is shared, so no
/// test runs beside another.
/// </summary>
public class GameTests
{
	Scene s;
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// Console.SetOut is process-wide and Debug.Log writes through Console, so every line
		// logged during this test lands in output.
		Console.SetOut (output);
		// Cleared before Load, so Start reads 0 for the saved coins and best score; PlayerPrefs is
		// a static dictionary that outlives scenes.
		PlayerPrefs.DeleteAll ();
		Load ();
	}

	void Load ()
	{
		s = Scene.Load ();
		// One frame so each script's Awake and Start run; tests that set PlayerPrefs and then call
		// Load again rely on this to have the values read.
		Engine.Step (0.02f);
	}

	string Take ()
	{
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	void Hit (string message, GameObject other, float relativeSpeed = 0)
	{
		// Sent from the brick's side with contact point (1, 2); the bullet test expects the splash
		// and blast moved to that point.
		Scene.Touch (message, s.brick.gameObject, other, new Vector2 (0, relativeSpeed), new Vector2 (1, 2), new Vector2 (0, -1));
	}

	void Fall ()
	{
		s.brick.transform.position = new Vector3 (0, -6.5f, 0);
		Engine.Step (0.02f);
	}

	[Fact]
	public void BulletHitSplashesByTheSpeedGap ()
	{
		// The brick moves up at 5 while the bullet's relative speed is 8; the test name ties the
		// splash values to the gap between the two.
		s.brickBody.velocity = new Vector2 (0, 5);
		Hit ("OnCollisionEnter2D", s.bullet, 8);
		Assert.True (s.blast.isPlaying);
		Assert.True (s.splash.isPlaying);
		Assert.Equal (242f, s.splash.emissionRate, 3);
		Assert.Equal (0.45f, s.splash.startSpeed, 3);
		Assert.Equal (new Vector3 (1, 2, 0), s.splash.transform.position);
		Assert.Equal (new Vector3 (1, 2, 0), s.blast.transform.position);
		// angularVelocity starts at 0 and AddTorque adds straight to it, so the torque from the
		// hit totals -3.
		Assert.Equal (-3f, s.frameBody.angularVelocity, 3);
	}

	[Fact]
	public void LeavingABulletScoresWithTheSoundUnlessItIsOff ()
	{
		Hit ("OnCollisionExit2D", s.bullet);
		Assert.Equal (1, s.score.point);
		Assert.Contains ("Sound point", Take ());
		s.audioSourceTotal.On = false;
		Hit ("OnCollisionExit2D", s.bullet);
		Assert.Equal (2, s.score.point);
		Assert.DoesNotContain ("Sound", Take ());
	}

	[Fact]
	public void PlayerBumpsTheBrickUpAndItIsPulledBackAboveTheTop ()
	{
		s.brick.Play ();
		s.brick.transform.position = new Vector3 (0, 0, 0);
		Hit ("OnCollisionEnter2D", s.player.gameObject);
		Engine.Step (0.02f);
		Assert.Equal (50f, s.brickBody.velocity.y);
		s.brick.transform.position = new Vector3 (0, 7.2f, 0);
		Engine.Step (0.02f);
		// Two frames above the top take the speed from 50 to 10, a pull of -20 per frame, matching
		// forceComeback in Scene.Load.
		Engine.Step (0.02f);
		Assert.Equal (10f, s.brickBody.velocity.y);
	}

	[Fact]
	public void FallingEndsTheRound ()
	{
		s.brick.Play ();
		// Held at x = 1.5 so that the reset to x = 0 on losing shows.
		s.player.moveX = 0;
		s.player.transform.position = new Vector3 (1.5f, -4, 0);
		s.colorChange.nColor = 5;
		Engine.Step (0.02f);
		s.score.point = 16;
		Fall ();
		Engine.Step (0.02f);
		Assert.Equal (16, PlayerPrefs.GetInt ("ScoreBest"));
		Assert.True (s.brickBody.isKinematic);
		Assert.Equal (new Vector3 (0, 7, 0), s.brick.transform.position);
		Assert.False (s.brick.spriteRenderer.enabled);
		Assert.False (s.brick.GetComponent<BoxCollider2D> ().enabled);
		Assert.True (s.camera.transform.position.y > -2);
		Assert.Equal (0f, s.player.transform.position.x);
		Assert.Equal (215, s.colorChange.rn);
		string text = Take ();
		Assert.Contains ("interstitial loaded", text);
		Assert.DoesNotContain ("ACHIEVEMENT", text);

		// A round of 10 keeps the best of 16 and loads no interstitial.
		s.score.point = 10;
		Fall ();
		Assert.Equal (16, s.scoreBest.pointBest);
		Assert.DoesNotContain ("interstitial", Take ());

		// A best of 20, unlike 16, reports ACHIEVEMENT_POINTS_1_ID.
		s.score.point = 20;
		Fall ();
		Assert.Contains ("ACHIEVEMENT_POINTS_1_ID", Take ());
	}

	[Fact]
	public void PlayHandsTheParkedBrickBackToPhysics ()
	{
		Assert.True (s.brickBody.isKinematic);
		s.brick.Play ();
		Assert.False (s.brickBody.isKinematic);
	}

	[Theory]
	[InlineData (-8f, true, true, 0f)]
	[InlineData (8f, false, true, 0f)]
	[InlineData (8f, true, false, -550f)]
	[InlineData (6.5f, false, false, -550f)]
	public void BulletsAreParkedOrPushedDown (float y, bool kinematic, bool parked, float velocityY)
	{
		Rigidbody2D body = s.bullet.GetComponent<Rigidbody2D> ();
		body.isKinematic = kinematic;
		s.bullet.transform.position = new Vector3 (0, y, 0);
		Engine.Step (0.02f);
		Assert.Equal (parked ? 0 : 1, s.bullet.transform.localScale.x);
		// A parked bullet ends kinematic whatever it started as; an unparked one keeps its
		// setting.
		Assert.Equal (parked || kinematic, body.isKinematic);
		Assert.Equal (velocityY, body.velocity.y);
	}

	[Fact]
	public void BaseReversesThePlayerOnlyOnAWall ()
	{
		Scene.Touch ("OnCollisionEnter2D", s.player.gameObject, s.leftWall, default, default, default);
		Assert.Equal (-2f, s.player.moveX);
		Hit ("OnCollisionEnter2D", s.player.gameObject);
		Assert.Equal (-2f, s.player.moveX);
		float x = s.player.transform.position.x;
		Engine.Step (0.5f);
		// With moveX at -2, a 0.5 s frame moves the player by -1 through Player.Update's moveX ×
		// deltaTime.
		Assert.Equal (x - 1, s.player.transform.position.x, 3);
	}

	[Fact]
	public void CollectedCoinIsBankedAndComesBack ()
	{
		Scene.Overlap ("OnTriggerEnter2D", s.brick.gameObject, s.coin.gameObject);
		Assert.Equal (1, s.coinBank.coin);
		Assert.Equal (1, PlayerPrefs.GetInt ("Coin"));
		Assert.Contains ("Sound coin", Take ());
		// One Engine.Step resumes each coroutine at most once however long the step, so each wait
		// needs a step of its own.
		Engine.Step (0.5f);
		Assert.Equal (0, s.coin.transform.localScale.x);
		Assert.False (s.coin.circleCollider2D.enabled);
		Engine.Step (5.1f);
		Vector3 p = s.coin.transform.position;
		Assert.InRange (p.x, -2.4f, 2.4f);
		Assert.InRange (p.y, -2f, 4f);
		Assert.Equal (0.14f, s.coin.transform.localScale.x);
		Assert.True (s.coin.circleCollider2D.enabled);
	}

	[Fact]
	public void ColourThemeEasesDiscosAndTints ()
	{
		ColorChange c = s.colorChange;
		c.nColor = 2;
		Engine.Step (0.02f);
		// The channels are set straight to 100 so one frame's move shows: red reaches 105, while
		// blue and green reach 95.
		c.ro = c.bo = c.go = 100;
		Engine.Step (0.02f);
		// Red shows 100/255 while ro already reads 105, so the test expects the tint from the
		// values before this frame's change.
		Assert.Equal (100 / 255f, s.brick.spriteRenderer.color.r, 3);
		Assert.Equal ((105, 95, 95), (c.ro, c.bo, c.go));
		c.ScoreBCC ();
		// Compared as Color32, whose conversion clamps and rounds each channel to a byte, so float
		// noise cannot fail the check.
		Assert.Equal (new Color32 (255, 40, 71, 255), (Color32)c.scoreBestText.color);

		c.nColor = 10;
		Engine.Step (0.02f);
		Engine.Step (0.02f);
		// nColor 10 turns disco on within two frames; 11 turns it off, and the test then expects
		// nColor between 5 and 7.
		Assert.True (c.bDisco);
		Assert.Equal (34, c.ro);

		c.nColor = 11;
		Engine.Step (0.02f);
		Assert.False (c.bDisco);
		Assert.InRange (c.nColor, 5, 7);

		// After disco, a channel not a multiple of 5 from 255 settles on 255.
		c.nColor = 2;
		for (int i = 0; i < 60; i++)
			Engine.Step (0.02f);
		Assert.Equal (255, c.ro);
	}

	[Fact]
	public void BackgroundDriftsThenRests ()
	{
		Background b = s.background;
		b.colorFactor = 2;
		Engine.Step (0.02f);
		// colorFactor 2 is used up in one frame, leaving 1; when the red and green factors differ,
		// blue is 1.4 times the larger.
		Assert.Equal (1, b.colorFactor);
		if (b.rFactor != b.gFactor)
			Assert.Equal (Math.Max (b.rFactor, b.gFactor) * 1.4f, b.bFactor, 5);
		Engine.Step (0.02f);
		// 0.5 is the grey red that Scene.Load gives the camera, so the background is that base
		// plus rFactor.
		Assert.Equal (0.5f + b.rFactor, s.camera.backgroundColor.r, 5);
		Engine.Step (0.6f);
		Engine.Step (0.61f);
		Assert.Equal (0, b.colorFactor);
		Color rest = s.camera.backgroundColor;
		Engine.Step (0.02f);
		Assert.Equal (rest, s.camera.backgroundColor);
	}

	[Fact]
	public void BoughtItemUnderTheMagnetSkinsTheBrickAndIsRestored ()
	{
		PlayerPrefs.SetInt ("Item1", 1);
		Load ();
		// With the panel at -1.5, item 1 at local x 1.5 sits over the magnet at x = 0; it is not
		// bought, so the brick keeps its own sprite.
		s.panel.transform.position = new Vector3 (-1.5f, -10, 0);
		Scene.Overlap ("OnTriggerEnter2D", s.magnet.gameObject, s.items[1].gameObject);
		Assert.Equal ("Brick", s.brick.spriteRenderer.sprite.name);
		s.panel.transform.position = new Vector3 (0.1f, -10, 0);
		Scene.Overlap ("OnTriggerEnter2D", s.magnet.gameObject, s.items[0].gameObject);
		Assert.Equal ("Skin1", s.brick.spriteRenderer.sprite.name);
		// The panel's x, 0.1, is saved under PanelPos, and the reload below puts the panel back
		// there.
		Assert.Equal (0.1f, PlayerPrefs.GetFloat ("PanelPos"));

		Load ();
		Assert.Equal (0.1f, s.panel.transform.position.x);
		Assert.True (s.items[0].bBought);
		Assert.Equal ("Skin1", s.items[0].GetComponent<UnityEngine.UI.Image> ().sprite.name);
		Assert.False (s.items[1].bBought);
	}

	[Fact]
	public void BuyingTakesAHundredCoinsAndFliesALabel ()
	{
		Scene.Overlap ("OnTriggerEnter2D", s.magnet.gameObject, s.items[0].gameObject);
		s.items[0].TapToBuy ();
		Assert.False (s.items[0].bBought);

		s.coinBank.coin = 100;
		s.items[0].TapToBuy ();
		Assert.True (s.items[0].bBought);
		// 100 coins less the price of 100 leaves 0, matching CoinBank.CoinMinus, which takes 100,
		// saves Coin and plays the buy sound.
		Assert.Equal (0, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Item1"));
		Assert.Contains ("Sound buy", Take ());
		// Find skips inactive objects and Scene.Load leaves its Label inactive, so this finds a
		// label only because the purchase left an active one.
		GameObject label = GameObject.Find ("Label");
		Engine.Step (0.02f);
		Assert.Equal (600f, label.GetComponent<Rigidbody2D> ().velocity.y);
		label.transform.position = new Vector3 (0, -9, 0);
		Engine.Step (0.02f);
		Assert.Null (GameObject.Find ("Label"));
	}

	[Fact]
	public void ReleasedPanelRecentresTheItem ()
	{
		s.panel.transform.position = new Vector3 (0.1f, -10, 0);
		Scene.Overlap ("OnTriggerEnter2D", s.magnet.gameObject, s.items[0].gameObject);
		s.magnet.TapDownPanel ();
		Assert.False (s.magnet.GetComponent<PointEffector2D> ().enabled);
		Engine.Step (0.02f);
		Assert.Equal (0.1f, s.items[0].transform.position.x);
		s.magnet.TapUpPanel ();
		Assert.True (s.magnet.GetComponent<PointEffector2D> ().enabled);
		for (int i = 0; i < 15; i++)
			Engine.Step (0.02f);
		Assert.Equal (0, s.magnet.scrollRect.decelerationRate);
		Assert.True (s.magnet.bComeback);
		// The 500-frame cap ends the wait if bComeback never clears; the range check below then
		// fails.
		for (int i = 0; i < 500 && s.magnet.bComeback; i++)
			Engine.Step (0.02f);
		float x = s.items[0].transform.position.x;
		Assert.InRange (x, -0.01f, 0.01f);
		Engine.Step (0.02f);
		Assert.Equal (x, s.items[0].transform.position.x);
	}

	[Fact]
	public void MidHidesFalseMidWhileAnItemIsIn ()
	{
		Scene.Overlap ("OnTriggerEnter2D", s.mid.gameObject, s.items[0].gameObject);
		Assert.False (s.mid.falseMid.activeSelf);
		Scene.Overlap ("OnTriggerExit2D", s.mid.gameObject, s.items[0].gameObject);
		Assert.True (s.mid.falseMid.activeSelf);
	}

	[Fact]
	public void PlayGamesReportsTheBestAndAchievementsAndOpensScreens ()
	{
		PlayerPrefs.SetInt ("ScoreBest", 42);
		// Discards the first scene's output so the check below sees only the reload's.
		Take ();
		Load ();
		Assert.Contains ("score 42 reported", Take ());
		s.scoreBest.pointBest = 70;
		s.googlePlayServices.itemCollect = 10;
		// A best of 70 and 10 items collected: the test expects points achievements 1 to 3 and
		// item achievements 1 and 2 reported at 100, and no higher ones.
		s.googlePlayServices.AchievementCheck ();
		string text = Take ();
		foreach (string id in new[] { "POINTS_1", "POINTS_2", "POINTS_3", "ITEMS_1", "ITEMS_2" })
			Assert.Contains ("ACHIEVEMENT_" + id + "_ID at 100", text);
		Assert.DoesNotContain ("POINTS_4", text);
		Assert.DoesNotContain ("ITEMS_3", text);
		s.googlePlayServices.LeaderboardShow ();
		text = Take ();
		Assert.Contains ("Sound button", text);
		Assert.Contains ("leaderboard LEADERBOARD_ID shown", text);
		s.googlePlayServices.AchievementShow ();
		text = Take ();
		Assert.Contains ("achievements shown", text);
		Assert.Contains ("Sound button", text);
	}

	[Fact]
	public void BannerHidesAtStartAndInterstitialShowsOnlyOnceLoaded ()
	{
		string text = Take ();
		Assert.Contains ("Ad: banner hidden", text);
		Assert.DoesNotContain ("banner shown", text);
		s.adMob.ShowBanner ();
		s.adMob.HideBanner ();
		// Carriage returns are stripped so the comparison holds whatever line ending Console uses.
		Assert.Equal ("Ad: banner shown\nAd: banner hidden", Take ().Trim ().Replace ("\r", ""));
		s.adMob.ShowInterstitial ();
		Assert.Equal ("", Take ());
		s.adMob.RequestInterstitial ();
		s.adMob.ShowInterstitial ();
		Assert.EndsWith ("Ad: interstitial shown", Take ().Trim ());
	}

	[Fact]
	public void RateClicksAtOnceAndOpensTheStoreLater ()
	{
		Take ();
		s.rate.RateTap ();
		Assert.Contains ("Sound button", Take ());
		// The store opens only after more than 0.05 s and within 0.11 s of the tap.
		Engine.Step (0.05f);
		Assert.Equal ("", Take ());
		Engine.Step (0.06f);
		Assert.Contains ("Open URL https://play.google.com/store/apps/details?id=", Take ());
	}
}
