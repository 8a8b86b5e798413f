using UnityEngine;

public class CoinBank : MonoBehaviour
{
	public int coin;
	public AudioSourceTotal audioSourceTotal;

	void Start ()
	{
		coin = PlayerPrefs.GetInt ("Coin");
	}
	public void CoinPlus ()
	{
		coin++;
		PlayerPrefs.SetInt ("Coin", coin);
	}
	/// <summary>
	/// Takes one item's price, the 100 that Item.TapToBuy asks for.
	/// </summary>
	public void CoinMinus ()
	{
		coin -= 100;
		PlayerPrefs.SetInt ("Coin", coin);
		audioSourceTotal.BuyAudio ();
	}
}
