// A plain stand-in for Google Mobile Ads (AdMob), not the real service: no ad is fetched or shown.
// Loading, showing and hiding each write a line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice (string deviceId)
			{
				return this;
			}

			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		string adUnitId;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) { Debug.Log ("Ad: banner loaded " + adUnitId); }
		public void Show () { Debug.Log ("Ad: banner shown"); }
		public void Hide () { Debug.Log ("Ad: banner hidden"); }
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Debug.Log ("Ad: interstitial loaded " + adUnitId);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Debug.Log ("Ad: interstitial shown");
		}

		public void Destroy ()
		{
			loaded = false;
		}
	}
}
