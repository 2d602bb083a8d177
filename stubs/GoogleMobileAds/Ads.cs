// Stand-in for the Google Mobile Ads plug-in (not its code), an ad service: no ad network is
// reached, so no ad ever loads. The ad classes listen through the first commit's IAdListener, and
// one stand-in client implements both client interfaces of src/GoogleMobileAds/Common/AdClients.cs.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		/// <summary>
		/// In this stub every call returns a new size with no width or height. In the plug-in,
		/// SmartBanner is a single shared size that spans the screen width.
		/// </summary>
		public static AdSize SmartBanner { get { return new AdSize(); } }
	}

	public class AdRequest
	{
		public readonly List<string> Keywords = new List<string>();
		public Gender Gender;
		public DateTime? Birthday;
		public bool? TagForChildDirectedTreatment;
		public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
			public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
			public Builder SetBirthday(DateTime birthday) { request.Birthday = birthday; return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { request.TagForChildDirectedTreatment = tag; return this; }
			public Builder AddExtra(string key, string value) { request.Extras[key] = value; return this; }
			/// <summary>
			/// Build returns the builder's one request, so builder calls made afterwards still
			/// change it. The plug-in builds a new request on each call.
			/// </summary>
			public AdRequest Build() { return request; }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public abstract class AdEvents : IAdListener
	{
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		void Fire(EventHandler<EventArgs> handler) { if (handler != null) handler(this, EventArgs.Empty); }

		void IAdListener.FireAdLoaded() { Fire(AdLoaded); }
		void IAdListener.FireAdFailedToLoad(string message) { if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message }); }
		void IAdListener.FireAdOpened() { Fire(AdOpened); }
		void IAdListener.FireAdClosing() { Fire(AdClosing); }
		void IAdListener.FireAdClosed() { Fire(AdClosed); }
		void IAdListener.FireAdLeftApplication() { Fire(AdLeftApplication); }
	}

	public class BannerView : AdEvents
	{
		readonly IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new StandInAdClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
	}

	public class InterstitialAd : AdEvents
	{
		readonly IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = new StandInAdClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowInterstitial(); }
	}
}

namespace GoogleMobileAds.Common
{
	/// <summary>The stand-in client: it logs each request and, with no ad network, fails to load it.</summary>
	internal class StandInAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		readonly IAdListener listener;
		string adUnitId;

		public StandInAdClient(IAdListener listener) { this.listener = listener; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			var extras = new List<string>();
			foreach (KeyValuePair<string, string> e in request.Extras) extras.Add(e.Key + "=" + e.Value);
			UnityEngine.Debug.Log("Ad request " + adUnitId + ": keywords " + string.Join(",", request.Keywords) + ", gender " + request.Gender
				+ ", birthday " + (request.Birthday.HasValue ? request.Birthday.Value.ToString("yyyy-MM-dd") : "none")
				+ ", child-directed " + request.TagForChildDirectedTreatment + ", extras " + string.Join(",", extras));
			listener.FireAdFailedToLoad("No ad network: no ad loaded");
		}

		/// <summary>
		/// IsLoaded here always gives false, and the show and destroy calls do nothing. In the
		/// plug-in they report a loaded ad and show or free it on the device.
		/// </summary>
		public bool IsLoaded() { return false; }
		public void ShowBannerView() { }
		public void HideBannerView() { }
		public void DestroyBannerView() { }
		public void ShowInterstitial() { }
		public void DestroyInterstitial() { }
	}
}
