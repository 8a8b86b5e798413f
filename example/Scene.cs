/*
 * Builds by hand the objects the game scripts expect, sets each script's public fields to the
 * objects it works with, and delivers collision and trigger messages in place of a physics engine.
 * Load empties Engine.objects first, and every GameObject made here joins that list as soon as it
 * is constructed. No Awake, Start or Update runs until the next Engine.Step, so fields may be set
 * in any order after AddComponent. Touch and Overlap call the named message on both objects at
 * once, outside any frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out the objects that the game's scene holds, with their inspector fields set, in place of
/// the Unity editor.
/// </summary>
public class Scene
{
	public Brick brick;
	public Rigidbody2D brickBody;
	public GameObject bullet, leftWall;
	public Player player;
	public ParticleSystem splash, blast;
	public Rigidbody2D frameBody;
	public Coin coin;
	public CoinBank coinBank;
	public Score score;
	public ScoreBest scoreBest;
	public Camera camera;
	public Background background;
	public MainCamera mainCamera;
	public ColorChange colorChange;
	public AudioSourceTotal audioSourceTotal;
	public AdMob adMob;
	public GooglePlayServices googlePlayServices;
	public Rate rate;
	public Magnet magnet;
	public GameObject panel;
	/// <summary>
	/// Load fills one item per slot, so the array length sets how many shop items exist.
	/// </summary>
	public Item[] items = new Item[2];
	public Mid mid;

	/// <summary>
	/// A fresh scene in place of any other. Its scripts start on the first frame.
	/// </summary>
	public static Scene Load ()
	{
		// Objects left from an earlier Load drop out here; the frame runner then stops updating
		// their scripts and ends their coroutines.
		Engine.objects.Clear ();
		Scene s = new Scene ();

		GameObject audio = new GameObject ("AudioSourceTotal");
		s.audioSourceTotal = audio.AddComponent<AudioSourceTotal> ();
		s.audioSourceTotal.AudioSource = audio.AddComponent<AudioSource> ();
		// The tests look for "Sound " followed by these clip names in the output, so the names
		// matter.
		s.audioSourceTotal.audioButton = new AudioClip { name = "button" };
		s.audioSourceTotal.coinAudio = new AudioClip { name = "coin" };
		s.audioSourceTotal.pointPlus = new AudioClip { name = "point" };
		s.audioSourceTotal.buy = new AudioClip { name = "buy" };
		s.audioSourceTotal.On = true;

		s.score = new GameObject ("Score").AddComponent<Score> ();
		s.score.audioSourceTotal = s.audioSourceTotal;
		s.scoreBest = new GameObject ("ScoreBest").AddComponent<ScoreBest> ();
		s.scoreBest.score = s.score;
		s.coinBank = new GameObject ("CoinBank").AddComponent<CoinBank> ();
		s.coinBank.audioSourceTotal = s.audioSourceTotal;
		s.adMob = new GameObject ("AdMob").AddComponent<AdMob> ();
		s.googlePlayServices = new GameObject ("GooglePlayServices").AddComponent<GooglePlayServices> ();
		s.googlePlayServices.ScoreBest = s.scoreBest;
		s.googlePlayServices.AudioSourceTotal = s.audioSourceTotal;
		s.googlePlayServices.pointsAchievement = new string[5];
		s.googlePlayServices.itemsAchievement = new string[5];
		s.rate = new GameObject ("Rate").AddComponent<Rate> ();
		s.rate.audioSourceTotal = s.audioSourceTotal;

		GameObject cam = new GameObject ("Main Camera");
		// The tests take y = -2 as the camera's resting height and expect it higher after a round
		// ends.
		cam.transform.position = new Vector3 (0, -2, -10);
		s.camera = cam.AddComponent<Camera> ();
		s.camera.backgroundColor = new Color (0.5f, 0.5f, 0.5f, 1);
		s.background = cam.AddComponent<Background> ();
		s.mainCamera = cam.AddComponent<MainCamera> ();

		GameObject playerObject = new GameObject ("Player") { tag = "Player" };
		playerObject.transform.position = new Vector3 (0, -4, 0);
		s.player = playerObject.AddComponent<Player> ();
		s.player.moveX = 2;
		playerObject.AddComponent<Base> ().player = s.player;
		playerObject.AddComponent<BoxCollider2D> ();

		s.bullet = new GameObject ("Bullet") { tag = "Bullet" };
		s.bullet.AddComponent<Bullet> ();
		s.bullet.AddComponent<Rigidbody2D> ();
		s.bullet.AddComponent<CircleCollider2D> ();
		s.leftWall = Wall ("LeftWall", -2.8f);
		GameObject rightWall = Wall ("RightWall", 2.8f);

		GameObject frame = new GameObject ("Frame");
		// The assignment is chained, so Frame.rigidbody2D and s.frameBody hold the same
		// Rigidbody2D.
		s.frameBody = frame.AddComponent<Frame> ().rigidbody2D = frame.AddComponent<Rigidbody2D> ();
		GameObject splash = new GameObject ("SplashParticle");
		s.splash = splash.AddComponent<ParticleSystem> ();
		GameObject blast = new GameObject ("BlastParticle");
		s.blast = blast.AddComponent<ParticleSystem> ();

		GameObject coinObject = new GameObject ("Coin") { tag = "Coin" };
		// The coin test expects the coin to return with this 0.14 scale, somewhere inside x from
		// -2.4 to 2.4 and y from -2 to 4.
		coinObject.transform.position = new Vector3 (1, 1, 0);
		coinObject.transform.localScale = new Vector3 (0.14f, 0.14f, 0);
		s.coin = coinObject.AddComponent<Coin> ();
		s.coin.thisTransform = coinObject.transform;
		s.coin.circleCollider2D = coinObject.AddComponent<CircleCollider2D> ();
		s.coin.PS = coinObject.AddComponent<ParticleSystem> ();
		s.coin.CBP = new GameObject ("CoinBurst").AddComponent<ParticleSystem> ();
		s.coin.CBBP = new GameObject ("CoinBulletBurst").AddComponent<ParticleSystem> ();
		s.coin.coinBank = s.coinBank;
		s.coin.audioSourceTotal = s.audioSourceTotal;

		GameObject brickObject = new GameObject ("Brick");
		// With no parent, local and world position agree; the tests expect the brick back at (0,
		// 7, 0) when a round ends.
		brickObject.transform.localPosition = new Vector3 (0, 7, 0);
		s.brick = brickObject.AddComponent<Brick> ();
		s.brickBody = s.brick.rigidbody2D = brickObject.AddComponent<Rigidbody2D> ();
		// Parked until Brick.Play, which the tests show turning isKinematic off.
		s.brickBody.isKinematic = true;
		s.brick.spriteRenderer = brickObject.AddComponent<SpriteRenderer> ();
		s.brick.spriteRenderer.sprite = new Sprite { name = "Brick" };
		s.brick.spriteRenderer.enabled = false;
		brickObject.AddComponent<BoxCollider2D> ().enabled = false;
		s.brick.background = s.background;
		s.brick.adMob = s.adMob;
		s.brick.googlePlayServices = s.googlePlayServices;
		s.brick.SplashParticle = splash;
		s.brick.BlastParticle = blast;
		// Added to the same objects as the particle systems above, because SplashParticle.Play and
		// BlastParticle.Play fetch the ParticleSystem from their own object.
		s.brick.splashParticle = splash.AddComponent<SplashParticle> ();
		s.brick.blastParticle = blast.AddComponent<BlastParticle> ();
		s.brick.splashParticleSystem = s.splash;
		s.brick.player = s.player;
		s.brick.mainCamera = s.mainCamera;
		s.brick.Score = s.score;
		s.brick.scoreBest = s.scoreBest;
		s.brick.frame = frame.GetComponent<Frame> ();
		// The bump test's numbers fit this value: above the top, the upward speed drops from 50 to
		// 10 over two frames, which is -20 per frame.
		s.brick.forceComeback = -20;

		GameObject color = new GameObject ("ColorChange");
		color.AddComponent<SpriteRenderer> ();
		s.colorChange = color.AddComponent<ColorChange> ();
		s.colorChange.brickSR = s.brick.spriteRenderer;
		s.colorChange.leftSR = s.leftWall.GetComponent<SpriteRenderer> ();
		s.colorChange.rightSR = rightWall.GetComponent<SpriteRenderer> ();
		s.colorChange.particleTrail = new GameObject ("Trail").AddComponent<ParticleSystem> ();
		s.colorChange.particleSplash = s.splash;
		s.colorChange.particleBlast = s.blast;
		s.colorChange.scoreBestText = new GameObject ("ScoreBestText").AddComponent<Text> ();
		s.colorChange.nColor = 1;
		s.brick.colorChange = s.colorChange;

		// The shop: the panel carries the items; the magnet sits at x = 0.
		GameObject label = new GameObject ("Label");
		label.AddComponent<Label> ();
		label.AddComponent<Rigidbody2D> ();
		// Inactive, so Engine.Step runs no script on it and GameObject.Find skips it.
		label.SetActive (false);
		GameObject scrollPanel = new GameObject ("ScrollPanel");
		scrollPanel.AddComponent<RectTransform> ();
		s.panel = new GameObject ("Panel");
		RectTransform panelRT = s.panel.AddComponent<RectTransform> ();
		// The parent is set before the position, so the setter stores the position relative to the
		// scroll panel; that panel sits at the origin, so local y is -10.
		panelRT.parent = scrollPanel.transform;
		panelRT.position = new Vector3 (0, -10, 0);
		for (int i = 0; i < s.items.Length; i++) {
			// Names count from 1; the tests store the purchase of items[0] under the PlayerPrefs
			// key Item1.
			GameObject itemObject = new GameObject ("Item" + (i + 1)) { tag = "Item" };
			itemObject.AddComponent<RectTransform> ().parent = panelRT;
			// Item i sits 1.5·i to the right of the panel. With the panel at x = 0, item 0 is over
			// the magnet; moving the panel to x = -1.5 brings item 1 there.
			itemObject.transform.localPosition = new Vector3 (1.5f * i, 0, 0);
			itemObject.AddComponent<Image> ().sprite = new Sprite { name = "Locked" };
			itemObject.AddComponent<CircleCollider2D> ();
			s.items[i] = itemObject.AddComponent<Item> ();
			s.items[i].Label = label;
			s.items[i].PanelRT = panelRT;
			// The tests expect a bought item under the magnet to give the brick this sprite, such
			// as Skin1 for items[0].
			s.items[i].boughtSprite = new Sprite { name = "Skin" + (i + 1) };
		}
		GameObject magnetObject = new GameObject ("Magnet");
		magnetObject.transform.position = new Vector3 (0, -10, 0);
		magnetObject.AddComponent<CircleCollider2D> ();
		magnetObject.AddComponent<PointEffector2D> ();
		s.magnet = magnetObject.AddComponent<Magnet> ();
		s.magnet.scrollRect = scrollPanel.AddComponent<ScrollRect> ();
		s.magnet.PanelRT = panelRT;
		s.magnet.Brick = brickObject;
		s.magnet.ScrollPanel = scrollPanel;
		s.magnet.Panel = s.panel;
		s.mid = new GameObject ("Mid").AddComponent<Mid> ();
		s.mid.gameObject.AddComponent<BoxCollider2D> ();
		s.mid.Panel = s.panel;
		// A plain object; the Mid test expects it hidden while an item overlaps Mid and shown
		// again when the item leaves.
		s.mid.falseMid = new GameObject ("FalseMid");
		return s;
	}

	/// <summary>
	/// Each wall gets a SpriteRenderer for ColorChange to tint and the tag Wall, on which the tests
	/// expect Base to reverse the player.
	/// </summary>
	static GameObject Wall (string name, float x)
	{
		GameObject wall = new GameObject (name) { tag = "Wall" };
		wall.transform.position = new Vector3 (x, 0, 0);
		wall.AddComponent<SpriteRenderer> ();
		wall.AddComponent<BoxCollider2D> ();
		return wall;
	}

	/// <summary>
	/// What the physics engine delivers when two bodies touch: the message goes to both.
	/// </summary>
	public static void Touch (string message, GameObject a, GameObject b, Vector2 relativeVelocity, Vector2 point, Vector2 normal)
	{
		// Both messages share this one contact array and the same relativeVelocity and normal,
		// with no sign flipped for the second object.
		ContactPoint2D[] contacts = { new ContactPoint2D { point = point, normal = normal } };
		// a is called first, with b as the other object; a's handlers run to the end before b
		// receives anything.
		a.SendMessage (message, new Collision2D { gameObject = b, relativeVelocity = relativeVelocity, contacts = contacts });
		b.SendMessage (message, new Collision2D { gameObject = a, relativeVelocity = relativeVelocity, contacts = contacts });
	}

	/// <summary>
	/// A trigger overlap, delivered to both colliders.
	/// </summary>
	public static void Overlap (string message, GameObject a, GameObject b)
	{
		// Each side gets the other's first Collider2D, enabled or not, so the brick's disabled
		// BoxCollider2D is still passed.
		a.SendMessage (message, b.GetComponent<Collider2D> ());
		b.SendMessage (message, a.GetComponent<Collider2D> ());
	}
}
