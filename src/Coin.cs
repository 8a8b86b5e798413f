/*
 * Runs a collectible coin's cycle. CoinCollect raises bHide, and Update then shrinks the coin to
 * zero and starts a coroutine. The coroutine waits, moves the coin to a random spot and raises
 * bShow, and Update grows the coin back and re-enables its collider. A bullet passing through
 * plays a separate effect without collecting the coin.
 */
using UnityEngine;
using System.Collections;

public class Coin : MonoBehaviour
{
	public float pendulumTime;
	public float moveY;
	public float rotate;
	public float z, timeToShow;
	public float kRotate = 1;
	public bool bHide, bShow, bFly;
	public CoinBank coinBank;
	public ParticleSystem PS, CBP, CBBP;
	public AudioSourceTotal audioSourceTotal;
	public CircleCollider2D circleCollider2D;
	Rigidbody2D rigidbody2D;
	public Transform thisTransform;


	/// <summary>
	/// The coin is credited at once and its collider turned off. The shrink, hide and respawn
	/// follow in Update.
	/// </summary>
	public void CoinCollect(){
		bHide = true;
		circleCollider2D.enabled = false;
		coinBank.CoinPlus ();
		CBP.Play ();
		audioSourceTotal.CoinAudio ();

	}
	void Start ()
	{
		rigidbody2D = GetComponent<Rigidbody2D>();

	}
	IEnumerator WaitSomeSeconds2() {
		PS.loop = false;
		// Integer Random.Range excludes its upper bound, so the wait is a whole number of seconds
		// from 0 to 5.
		yield return new WaitForSeconds(Random.Range(0, 6));
		PS.loop = true;
		PS.Play ();
		bShow = true;
		transform.position = new Vector3 (Random.Range (-2.4f, 2.4f), Random.Range (-2f, 4f), 0);
	}
	void OnTriggerEnter2D(Collider2D coll){

		if (coll.gameObject.tag == "Bullet") {
			CBBP.Play ();
		}
	}

	void Update ()
	{
		if (bHide) {
			// At 0.3 per second, a coin at its full scale of 0.14 vanishes in about 0.47 seconds.
			thisTransform.localScale -= new Vector3 (0.3f,0.3f,0)* Time.deltaTime;
			kRotate = 3;
			if (thisTransform.localScale.x <= 0){
				thisTransform.localScale = new Vector3 (0,0,0);

				StartCoroutine ("WaitSomeSeconds2");
				kRotate = 1;
				bHide = false;
			}
		} else if (bShow) {
			thisTransform.localScale += new Vector3 (0.3f,0.3f,0)* Time.deltaTime;
			// Growth stops at 0.14, and only then can the coin be collected again.
			if (thisTransform.localScale.x >= 0.14f){
				thisTransform.localScale = new Vector3 (0.14f,0.14f,0);
				circleCollider2D.enabled = true;
				bShow = false;
			}

		}
}
}
