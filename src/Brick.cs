/*
 * Drives the brick through a round. When a bullet hits it, it plays splash and blast effects
 * scaled by the impact speed and spins the frame. Each bullet that separates from it adds a point,
 * and touching a coin collects that coin. Above y 7.1 it is pushed by forceComeback. Falling below
 * y -6 ends the round: the brick is made kinematic, hidden and moved back to the top. The player,
 * camera, color changer, best score and achievements are then notified, and an interstitial is
 * requested if the score reached 15.
 */
using UnityEngine;


public class Brick : MonoBehaviour
{
		public Background background;
		public SpriteRenderer spriteRenderer;
		public AdMob adMob;
		public GooglePlayServices googlePlayServices;
		public GameObject SplashParticle;
		public GameObject BlastParticle;
		public GameObject Op;
		public SplashParticle splashParticle;
		public BlastParticle blastParticle;
		public ParticleSystem splashParticleSystem;
		public Player player;
		public MainCamera mainCamera;
		public Score Score;
		public BrickParticle brickParticle;
		public ScoreBest scoreBest;
		public Rigidbody2D rigidbody2D;
		public Frame frame;
		public short a = 10;
		public float forceComeback;
		public ColorChange colorChange;
		public float speed, speedB, speedC;
		public Transform splashParticleTransform, blastParticleTransform;
		public Vector3 contactPoint, contactNormal;
		public Quaternion rot;
		void Start ()
		{
			splashParticleTransform = this.SplashParticle.GetComponent<Transform> ();
			blastParticleTransform = this.BlastParticle.GetComponent<Transform> ();
		}
		void OnTriggerEnter2D (Collider2D  coll ){
			if (coll.gameObject.tag == "Coin") {
				coll.GetComponent<Coin> ().CoinCollect ();
			}
		}
		void OnCollisionExit2D (Collision2D coll){		
			if (coll.gameObject.tag == "Bullet") {
				this.Score.ScorePlus ();
				}
		}

		void OnCollisionEnter2D (Collision2D coll)
		{
						if (coll.gameObject.tag == "Bullet") {
				blastParticle.Play ();
				speed = coll.relativeVelocity.magnitude;//магнитуда
				speedB = rigidbody2D.velocity.magnitude;
				// speedC is the absolute gap between the brick's own speed and the relative impact
				// speed; for example, a brick speed of 3 and a relative speed of 8 give 5.
				speedC = speedB - speed;
				if (speedC < 0)
					speedC *= -1;
								frame.rigidbody2D.AddTorque (-speedC);

								foreach (ContactPoint2D point in coll.contacts) {

					contactPoint = point.point;
					contactNormal = point.normal;
					// With speedC at 5, emission is 200 + 5 × 14 = 270 and the start speed is
					// 0.75.
					splashParticleSystem.emissionRate = 200f + speedC*14;
					splashParticleSystem.startSpeed = 0.15f * speedC; 
					splashParticleTransform.position = new Vector3 (contactPoint.x,contactPoint.y,0);
					blastParticleTransform.position = new Vector3 (contactPoint.x,contactPoint.y,0);
					// The splash is aimed against the contact normal, away from the surface that
					// was hit.
					splashParticleTransform.rotation = Quaternion.LookRotation(point.normal*-1.5f);
								
					splashParticle.Play ();
								}
			
			}
			
						if (coll.gameObject.tag == "Player") {
								rigidbody2D.AddForce (new Vector2 (0, 50));
						}
		}


		public void Play ()
		{
				// Makes the brick dynamic again so it falls, undoing the kinematic state set when
				// a round ends.
				rigidbody2D.isKinematic = false;
		}

		void Update ()
		{
		if (this.transform.position.y > 7.1f) {
			rigidbody2D.AddForce(new Vector2(0, forceComeback));
		} else if (this.transform.position.y < -6) {
			colorChange.bDisco = false;
			scoreBest.ScoreBestCheck ();
				// Making the brick kinematic keeps it from falling again after it is moved back
				// up.
				rigidbody2D.isKinematic = true;
				this.transform.localPosition = new Vector3 (0, 7, 0);
				this.transform.eulerAngles = new Vector3 (0, 0, 0);
				mainCamera.boolUp = true;
				player.Lost ();
				splashParticleSystem.emissionRate = 0;
				colorChange.nColor = 1;
			googlePlayServices.AchievementCheck ();
				GetComponent<SpriteRenderer> ().enabled = false;
				GetComponent<BoxCollider2D> ().enabled = false;
				// Restores the normal time scale for whatever follows the end of the round.
				Time.timeScale = 1f;
			if (Score.point >= 15) {
				adMob.RequestInterstitial ();
			}
		}
		}
}
