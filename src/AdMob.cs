using UnityEngine;
using GoogleMobileAds.Api;
public class AdMob : MonoBehaviour {


	private InterstitialAd interstitial;
	private BannerView bannerView;

	void Start () {
		RequestBanner ();
		bannerView.Hide ();
		interstitial = new InterstitialAd( "ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
	}

	public void ShowInterstitial(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}

	}
	public void ShowBanner(){
		bannerView.Show ();
	}
	public void HideBanner(){
		bannerView.Hide ();
	}
	private void RequestBanner()
	{
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		#elif UNITY_IOS
		string adUnitId = "ca-app-pub-3940256099942544/2934735716";
		#endif

		bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ()
			.AddTestDevice ("TEST_DEVICE_ID")
			.Build ();
		// Load the banner with the request.
		bannerView.LoadAd (request);
	}

	public void RequestInterstitial()
	{
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
		#elif UNITY_IOS
		string adUnitId = "ca-app-pub-3940256099942544/4411468910";
		#endif

		interstitial.Destroy ();
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice ("TEST_DEVICE_ID")
			.Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}
}
