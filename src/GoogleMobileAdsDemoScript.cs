/*
 * Requests an interstitial ad when the object starts, then polls it every frame and shows it
 * whenever the ads SDK reports it loaded, logging a message while it is not. Banner and
 * interstitial objects register the same six event kinds, each routed to a handler that only
 * prints the event name. Both load with a request built by createAdRequest. RequestBanner creates
 * a smart banner at the top, and ShowBanner needs RequestBanner to have run first.
 */
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private GoogleMobileAds.Api.BannerView bannerView;
	private GoogleMobileAds.Api.InterstitialAd interstitial;

	void Start()
	{
		RequestInterstitial();
	}

	void Update()
	{
		// Runs each frame, so Show is called on every frame in which IsLoaded is true.
		ShowInterstitial();
	}

	private void ShowBanner()
	{
		bannerView.Show();
	}

	/// <summary>
	/// Builds a banner, wires its events and starts loading; ShowBanner relies on the bannerView
	/// set here.
	/// </summary>
	private void RequestBanner()
	{
		//"Ad unit ID for Banner Ads"
		var adUnitId = "YOUR_BANNER_AD_UNIT_ID";

		// Create a smart banner at the top of the screen.
		bannerView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);

		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Must run before ShowInterstitial, which dereferences the interstitial field assigned here;
	/// Start guarantees this for Update.
	/// </summary>
	private void RequestInterstitial()
	{
    Debug.Log("interstitialRequest");

		// "Ad unit ID for Interstitial Ads"
		var adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		// Create an interstitial.
		interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}

	// Returns an ad request with custom ad targeting.
	private GoogleMobileAds.Api.AdRequest createAdRequest()
	{
		// Both ad types share this request, so the keyword, the targeting values and the color_bg
		// extra apply to banner and interstitial alike.
		return new GoogleMobileAds.Api.AdRequest.Builder()
			.AddKeyword("game")
			.SetGender(GoogleMobileAds.Api.Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}

	/// <summary>
	/// Polls the load state directly, since HandleInterstitialLoaded only logs.
	/// </summary>
	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}

	#region Banner callback handlers

	/// <summary>
	/// Handlers only log through print and change no state, so ad events never affect game flow
	/// here.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
			print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
			print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
			print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
			print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
			print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
			print("HandleAdLeftApplication event received");
	}

	#endregion

	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
			print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
			print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
			print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
			print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
			print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
			print("HandleInterstitialLeftApplication event received");
	}

	#endregion
}
