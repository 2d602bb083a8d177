/*
 * On start, logs a main-menu screen view and a CoinsLog event to Google Analytics whose value is
 * the current coin balance. The balance comes from the "CoinsHolder" object's CoinsController.
 */
using UnityEngine;

[RequireComponent(typeof(GoogleAnalyticsV3))]

public class AnalyticsTracker : MonoBehaviour {

	public GoogleAnalyticsV3 googleAnalytics;

	void Start() {
		
		googleAnalytics.LogScreen(new AppViewHitBuilder()   .SetScreenName("Head Soccer Main Menu"));
		googleAnalytics.LogEvent(new EventHitBuilder()      .SetEventCategory("CoinsLog")
		                         .SetEventAction("Main Menu enter")
		                         .SetEventLabel("Coins gained so far")
		                         .SetEventValue(GameObject.Find("CoinsHolder").GetComponent<CoinsController>().getCoins()));

		
	}



	}
