/*
 * Holds references to a bullet, the player and the player's transform; its Start and Update
 * methods do nothing.
 */
using UnityEngine;

public class BulletSpawn : MonoBehaviour
{
	public GameObject Bullet, Player;
	public Transform PlayerTransform;
	void Start ()
	{

	}

	void Update ()
	{
		
	}
}
