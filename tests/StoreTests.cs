/*
 * Checks the coin balance, the store shop, analytics hits and the ad script. CoinsController keeps
 * the balance in memory and writes it to the PlayerPrefs key "coins". The shop builds a Soomla
 * store whose currency balance is checked next to the controller's own balance, and CoinsBuyer
 * buttons buy through Market, whose Pays flag decides whether a purchase is paid. Tracker attaches
 * a GoogleAnalyticsV3 whose hits Hit turns into strings.
 */
using System.Linq;
using AssemblyCSharp;
using Soomla.Store;
using Soomla.Store.Example;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void CoinsAreOneBalanceLoadedSavedAndShown()
	{
		PlayerPrefs.SetInt("coins", 500);
		scenes["Shop"] = () => { Add<CoinsController>("CoinsHolder"); Add<GainCoins>("Gain"); };
		Open("MainMenu", () => { Add<CoinsController>("CoinsHolder"); Label("CoinsAmount"); });
		Assert.Equal("500", Text("CoinsAmount"));
		Application.LoadLevel("Shop");
		Host.Frame(2);
		Assert.Equal(500, PlayerPrefs.GetInt("coins"));
		Click("Gain");
		// Gain adds 1000 to the 500 loaded and saves the result at once.
		Assert.Equal((1500, 1500), (CoinsController.controller.getCoins(), PlayerPrefs.GetInt("coins")));
		PlayerPrefs.SetInt("coins", 0);
		Application.LoadLevel("MainMenu");
		Host.Frame(2);
		// Although the stored value was zeroed, the reloaded menu still shows 1500, so the balance
		// lives on in the controller and is written back.
		Assert.Equal(("1500", 1500), (Text("CoinsAmount"), PlayerPrefs.GetInt("coins")));
		PlayerPrefs.SetInt("coins", 0);
		Object.Destroy(CoinsController.controller.gameObject);
		Host.Frame();
		// Destroying the controller saves its balance again.
		Assert.Equal(1500, PlayerPrefs.GetInt("coins"));
		NoExceptions();
	}

	static void Shop()
	{
		Add<CoinsController>("CoinsHolder");
		Add<ShopWindow>("ShopWindow");
		Add<OpenShopWindow>("Opener");
		foreach (string pack in new[] { "30", "9", "18", "36", "72" }) Add<CoinsBuyer>(pack);
		Add<StartMainMenuAndCloseShopWindow>("Back");
	}

	/// <summary>
	/// Reads ShopWindow's private static isVisible by reflection, so no instance is passed.
	/// </summary>
	static bool WindowOpen { get { return (bool)typeof(ShopWindow).GetField("isVisible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null); } }

	[Fact]
	public void ShopStartsTheStoreAndAnUnpaidPackAddsNoCoins()
	{
		Open("Shop", Shop);
		Assert.True(WindowOpen);
		Assert.Equal("currency_coins", StoreInfo.Currencies.Single().ItemId);
		// The store starts with 4000 in currency and nothing of any pack.
		Assert.Equal(4000, StoreInventory.GetItemBalance("currency_coins"));
		Assert.Equal(0, StoreInventory.GetItemBalance("coins_72000"));
		Click("30");
		Assert.Equal((0, 4000), (CoinsController.controller.getCoins(), StoreInventory.GetItemBalance("currency_coins")));
		// Market pays nothing by default, so the pack logs as unpaid and neither balance moves.
		Assert.Contains("Market: coins_3000 not paid", Host.Log);
		Assert.Throws<VirtualItemNotFoundException>(() => StoreInventory.BuyItem("coins_1"));

		Open("Shop", Shop);
		// Opening the shop again leaves the store balance at 4000 and does not add the starting
		// amount twice.
		Assert.Equal(4000, StoreInventory.GetItemBalance("currency_coins"));
		Click("Back");
		Assert.False(WindowOpen);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		NoExceptions();
	}

	[Fact]
	public void EachPaidPackAddsItsCoins()
	{
		Open("Shop", Shop);
		Market.Pays = true;
		// Each pack adds its amount to both balances, the store's from 4000; for example, "30" and
		// then "9" leave 12000 and 16000.
		int coins = 0, store = 4000;
		foreach (var (pack, amount) in new[] { ("30", 3000), ("9", 9000), ("18", 18000), ("36", 36000), ("72", 72000) })
		{
			Click(pack);
			coins += amount;
			store += amount;
			Assert.Equal((coins, store), (CoinsController.controller.getCoins(), StoreInventory.GetItemBalance("currency_coins")));
		}
		NoExceptions();
	}

	/// <summary>
	/// Adds T and reuses or adds a GoogleAnalyticsV3 on the same object, then sets T's public field
	/// googleAnalytics by reflection; if T has no such field, GetField returns null and SetValue
	/// throws.
	/// </summary>
	static GoogleAnalyticsV3 Tracker<T>() where T : MonoBehaviour
	{
		var tracker = Add<T>("Tracker");
		var ga = tracker.gameObject.GetComponent<GoogleAnalyticsV3>() ?? tracker.gameObject.AddComponent<GoogleAnalyticsV3>();
		typeof(T).GetField("googleAnalytics").SetValue(tracker, ga);
		return ga;
	}

	static string Hit(object hit)
	{
		var e = hit as EventHitBuilder;
		// Event hits become category/action/label/value; any other hit must be an
		// AppViewHitBuilder, or the cast throws, and gives its screen name.
		return e == null ? ((AppViewHitBuilder)hit).screenName : e.category + "/" + e.action + "/" + e.label + "/" + e.value;
	}

	[Fact]
	public void ScreensSendTheirAnalyticsHits()
	{
		GoogleAnalyticsV3 ga = null;
		PlayerPrefs.SetInt("coins", 700);
		Open("MainMenu", () => { Add<CoinsController>("CoinsHolder"); ga = Tracker<AnalyticsTracker>(); });
		Assert.EndsWith(" Main Menu", Hit(ga.hits[0]));
		Assert.Equal(new[] { "CoinsLog/Main Menu enter/Coins gained so far/700" }, ga.hits.Skip(1).Select(Hit));

		PlayerPrefs.SetInt("KickBar", 2);
		Open("PlayerStats", () => ga = Tracker<AnalyticsTrackerForStatisticsScene>());
		// KickBar 2 shows as the kick value, and the other stats read 0.
		Assert.Equal(new[] { "Statistics", "StatisticsEvent/Speed/speed/0", "StatisticsEvent/Kick/kick/2", "StatisticsEvent/Jump/jump/0",
			"StatisticsEvent/Dash/dash/0", "StatisticsEvent/PowerUp/powerup/0" }, ga.hits.Select(Hit));

		GameData.survivalWins = 4;
		GameData.cupProgress = CupProgress.SEMI;
		CupData.gameNumber = 5;
		// A friendly result sends only the screen hit, and the null entry is filtered out by the
		// Where below.
		var modes = new[] { (GameMode.FRIENDLY, null), (GameMode.CUP, "CuplEvent/SEMI/Cup/0"), (GameMode.LEAGUE, "LeagueEvent/Wins=0, game number=5/League/0"),
			(GameMode.SURVIVAL, "SurvivalEvent/Wins=4/Survival/0") };
		foreach (var (mode, hit) in modes)
		{
			GameData.mode = mode;
			Open("GameResult", () => ga = Tracker<AnalyticsTrackerForGameResultScene>());
			Assert.Equal(new[] { "Game result", hit }.Where(h => h != null), ga.hits.Select(Hit));
		}
		NoExceptions();
	}

	[Fact]
	public void InterstitialIsRequestedButWithNoAdNetworkNeverShown()
	{
		Open("MainMenu", () => Add<GoogleMobileAdsDemoScript>("Ads"));
		Host.Frame(2);
		// With no ad network the load fails, so every later attempt to show logs "not ready" and
		// no interstitial is ever shown.
		Assert.Equal(new[] { "interstitialRequest",
			"Ad request YOUR_INTERSTITIAL_AD_UNIT_ID: keywords game, gender Male, birthday 1985-01-01, child-directed False, extras color_bg=9B30FF",
			"HandleInterstitialFailedToLoad event received with message: No ad network: no ad loaded",
			"Interstitial is not ready yet.", "Interstitial is not ready yet.", "Interstitial is not ready yet." }, Host.Log);
	}
}
