/*
 * Hides falseMid while an object tagged Item overlaps this trigger and shows it again when that
 * object leaves.
 */
using UnityEngine;

public class Mid : MonoBehaviour
{
	public GameObject Panel;
	public GameObject falseMid;
	public GameObject Focus;

	void Start ()
	{
	
	}
		void OnTriggerEnter2D(Collider2D coll){
			
			if (coll.gameObject.tag == "Item") {
				falseMid.SetActive (false);
			}
		}
		void OnTriggerExit2D(Collider2D coll){
			
			if (coll.gameObject.tag == "Item") {
				falseMid.SetActive (true);
			}
		}
	void Update ()
	{



	}

}
