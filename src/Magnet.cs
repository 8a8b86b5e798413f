/*
 * Snaps the shop's scroll panel so that an item sits at x 0. Start restores the saved panel x.
 * Pressing the panel disables the point effector and stops any snap. Releasing it re-enables the
 * effector and fades out scroll deceleration, after which Update slides the panel until the last
 * item to enter the trigger is centered. When a bought item enters, its sprite becomes the brick's
 * sprite and the panel position is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Magnet : MonoBehaviour
{
	public ScrollRect scrollRect;
	public RectTransform PanelRT;
	public float panelX;
	public GameObject Brick;
	public GameObject collItem;
	public GameObject ScrollPanel;
	public GameObject ItemAll;
	public GameObject Panel;

	public bool bComeback;
	public bool bSnuffOutDR;

	public float moveComeback;
	public float x;
	public void Start(){

		Panel.GetComponent<RectTransform>().position = new Vector3(PlayerPrefs.GetFloat ("PanelPos"), Panel.GetComponent<RectTransform>().position.y, Panel.GetComponent<RectTransform>().position.z);
		panelX = PlayerPrefs.GetFloat ("PanelPos");
	}

	public void TapDownPanel(){
		bComeback = false;
		scrollRect.decelerationRate = 0.2f;
		GetComponent<PointEffector2D>().enabled = false;
		moveComeback = 0;

	}
	public void TapUpPanel(){
		GetComponent<PointEffector2D>().enabled = true;
		bSnuffOutDR = true;
	}
	void OnTriggerEnter2D(Collider2D coll){
		
		if (coll.gameObject.tag == "Item") {
			collItem = coll.gameObject;
			collItem.GetComponent<Image> ().raycastTarget = true;
			x = ScrollPanel.GetComponent<RectTransform> ().position.x;
			bComeback = false;
			// Only a bought item changes the brick's sprite and updates the saved panel position.
			if (collItem.GetComponent<Item> ().bBought) {
				
				Brick.GetComponent<SpriteRenderer> ().sprite = coll.GetComponent<Image> ().sprite;
				PlayerPrefs.SetFloat ("PanelPos", Panel.GetComponent<RectTransform> ().position.x);
				panelX = PlayerPrefs.GetFloat ("PanelPos");
				
			}
		}
	}
	void OnTriggerExit2D(Collider2D coll){
		if (coll.gameObject.tag == "Item") {
			collItem.GetComponent<Image> ().raycastTarget = false;
		}
	}
	void Update ()
	{
		if (bSnuffOutDR) {
			// Falling from 0.2 at 0.5 per second, the rate reaches 0.06 after about 0.28 seconds;
			// scrolling then stops and the snap begins.
			scrollRect.decelerationRate -= 0.5f * Time.deltaTime;
			if (scrollRect.decelerationRate <= 0.06f) {
				bSnuffOutDR = false;
				bComeback = true;
				scrollRect.decelerationRate = 0;
			}
		}
		if (bComeback) {
			// collItem must already be set by an item entering the trigger. The snap ends once
			// that item is within 0.01 of x 0.
			if (collItem.transform.position.x <= 0.01f) {
				if (collItem.transform.position.x >= -0.01f) {

					bComeback = false;
				}
			}
			// moveComeback is an accumulated velocity. It is clamped to ±5 before each move and
			// then changed by 2.5 per second toward the side that brings the item to 0.
			moveComeback = Mathf.Clamp (moveComeback, -5, 5);
			PanelRT.transform.Translate (new Vector3(moveComeback, 0, 0) *Time.deltaTime);
			if (collItem.transform.position.x < 0) {
				moveComeback += 2.5f * Time.deltaTime;
			} else if (collItem.transform.position.x > 0) {
				moveComeback -= 2.5f * Time.deltaTime;
			}
		}
	}
}
