/*
 * Plays one scripted round and prints the final score, best score and coin count. Positions,
 * velocities and collisions are set by hand between calls to Engine.Step, because the stubs
 * simulate no physics.
 */
using UnityEngine;

/// <summary>
/// The start: loads the scene, runs the frames and plays one round as a player would.
/// </summary>
public static class Program
{
	const float Frame = 0.02f;

	public static void Main ()
	{
		Scene s = Scene.Load ();
		// One 0.02 s frame before play, so each script's Start has already run, such as CoinBank
		// reading its saved coins.
		Engine.Step (Frame);

		Debug.Log ("-- Play");
		s.brick.Play ();
		s.brick.spriteRenderer.enabled = true;
		s.brick.GetComponent<BoxCollider2D> ().enabled = true;
		s.brick.transform.position = new Vector3 (0, 3, 0);
		s.brickBody.velocity = new Vector2 (0, -5);
		for (int i = 0; i < 3; i++) {
			Scene.Touch ("OnCollisionEnter2D", s.brick.gameObject, s.bullet, new Vector2 (0, 8), new Vector2 (0, 2.5f), new Vector2 (0, -1));
			Engine.Step (Frame);
			Scene.Touch ("OnCollisionExit2D", s.brick.gameObject, s.bullet, new Vector2 (0, 8), new Vector2 (0, 2.5f), new Vector2 (0, -1));
			Engine.Step (Frame);
		}
		Scene.Overlap ("OnTriggerEnter2D", s.brick.gameObject, s.coin.gameObject);
		for (int i = 0; i < 50; i++)
			Engine.Step (Frame);
		Debug.Log ("-- The brick falls");
		// y = -6.5 is where the tests also drop the brick to end a round.
		s.brick.transform.position = new Vector3 (0, -6.5f, 0);
		for (int i = 0; i < 50; i++)
			Engine.Step (Frame);

		Debug.Log ("-- Shop");
		Scene.Overlap ("OnTriggerEnter2D", s.magnet.gameObject, s.items[0].gameObject);
		s.items[0].TapToBuy ();
		for (int i = 0; i < 50; i++)
			Engine.Step (Frame);

		Debug.Log ("Score " + s.score.point + ", best " + s.scoreBest.pointBest + ", coins " + s.coinBank.coin);
	}
}
