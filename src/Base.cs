/*
 * Reverses the player's horizontal direction by negating moveX whenever this object hits an object
 * tagged Wall.
 */
using UnityEngine;

public class Base : MonoBehaviour
{

	public Player player;
	void Start ()
	{

	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		
		if(coll.gameObject.tag  == "Wall")
			player.moveX *= -1;
	}
	void Update ()
	{
	
	}
}
