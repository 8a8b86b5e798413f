/*
 * Represents a shop item on a scrolling panel, with its bought state stored in PlayerPrefs under
 * the object's own name. TapToBuy succeeds only when the item is unbought, the Magnet overlaps it
 * and the bank holds at least 100 coins. A purchase swaps in the bought sprite and tint, spawns a
 * Label, spends coins and saves the flag. Tapping an unbought item always nudges the panel
 * briefly, along positive x with k set to 1 after a purchase and negative x with k set to -1
 * otherwise, then hands the panel back to the magnet.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Item : MonoBehaviour {
	public GameObject Label;
	public Magnet magnet;
	public RectTransform PanelRT;

	public Sprite boughtSprite;

	public bool bBought;
	public bool bCanBuy;
	public bool bMove;

	public int b;
	public int k;

	public float move;
	public float newX;

	CoinBank coinBank;
	Image image;

	void Start () {
		coinBank = GameObject.Find("CoinBank").GetComponent<CoinBank> ();
		magnet = GameObject.Find ("Magnet").GetComponent<Magnet> ();
		// Any nonzero stored value counts as bought, and a missing key reads as 0.
		b = PlayerPrefs.GetInt (name);
		if (b != 0) {
			bBought = true;
			//цвет
			GetComponent<Image>().color = new Color32(215,15,83,255);
			GetComponent<Image> ().sprite = boughtSprite;
		}

	}

	IEnumerator waitTime(){
		print ("9999");
		bMove = true;
		yield return new WaitForSeconds(0.1f);
		GetComponent<CircleCollider2D> ().enabled = true;
		bMove = false;
		magnet.bComeback = true;
		// Resetting move makes the next nudge start from rest.
		move = 0;
	}
	IEnumerator waitTime2(){
		print ("9999");
		bMove = true;
		yield return new WaitForSeconds(0.05f);
		GetComponent<CircleCollider2D> ().enabled = true;
		bMove = false;
		magnet.bComeback = true;
		move = 0;
	}
	public void TapToBuy(){
		print ("6");
		magnet.moveComeback = 0;
		// bCanBuy is true only while the Magnet's trigger overlaps this item.
		if (!bBought && bCanBuy && coinBank.coin >= 100) {
			k = 1;
			magnet.moveComeback = 0;
			StartCoroutine (waitTime ());
			image = GetComponent<Image> ();
			image.sprite = boughtSprite;
			bBought = true;
			Instantiate (Label, new Vector3 (transform.position.x, transform.position.y, 1), Quaternion.identity);

			coinBank.CoinMinus ();
			PlayerPrefs.SetInt (name, 1);
			image.color = new Color32(215,15,83,255);
			magnet.bComeback = true;

		}else if(!bBought){
			k = -1;
			magnet.bComeback = true;
			StartCoroutine(waitTime2());
		}
	}
	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.name == "Magnet") {
			bCanBuy = true;
		}
	}
	void OnTriggerExit2D (Collider2D coll) {
		if (coll.gameObject.name == "Magnet")
			bCanBuy = false;
	}
		
	void Update () {
	
		if (bMove) {
			
			move += 2;
			// move reaches its cap of 5 on the third frame (2, then 4, then 5), so the panel moves
			// at no more than 5 units per second in the direction of k.
			move = Mathf.Clamp (move, 0, 5);
			PanelRT.transform.Translate (new Vector3(move*k, 0, 0) *Time.deltaTime);
			
		}
		
	}
}
