/*
 * When the statistics screen starts, logs that screen and then sends five analytics events, one
 * per skill. Each event carries the points saved in PlayerPrefs under that skill's bar key.
 */
using UnityEngine;
using GoogleAnalyticsUtils;

public class AnalyticsTrackerForStatisticsScene : MonoBehaviour {
	public GoogleAnalyticsV3 googleAnalytics;

	void Start () {
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("Statistics"));
		
		// GetInt returns 0 when a key has never been saved, so a skill with no saved points
		// reports a value of 0.
		googleAnalytics.LogEvent(new EventHitBuilder()
		                         .SetEventCategory("StatisticsEvent")
		                         .SetEventLabel("speed")
		                         .SetEventAction("Speed")
		                         .SetEventValue(PlayerPrefs.GetInt("SpeedBar", 0)));

		// All five events share the StatisticsEvent category. They differ only in label, action
		// and the PlayerPrefs key they read.
		googleAnalytics.LogEvent(new EventHitBuilder()
		                         .SetEventCategory("StatisticsEvent")
		                         .SetEventLabel("kick")
		                         .SetEventAction("Kick")
		                         .SetEventValue(PlayerPrefs.GetInt("KickBar", 0)));

		googleAnalytics.LogEvent(new EventHitBuilder()
		                         .SetEventCategory("StatisticsEvent")
		                         .SetEventLabel("jump")
		                         .SetEventAction("Jump")
		                         .SetEventValue(PlayerPrefs.GetInt("JumpBar", 0)));
		
		googleAnalytics.LogEvent(new EventHitBuilder()
		                         .SetEventCategory("StatisticsEvent")
		                         .SetEventLabel("dash")
		                         .SetEventAction("Dash")
		                         .SetEventValue(PlayerPrefs.GetInt("DashBar", 0)));
		
		googleAnalytics.LogEvent(new EventHitBuilder()
		                         .SetEventCategory("StatisticsEvent")
		                         .SetEventLabel("powerup")
		                         .SetEventAction("PowerUp")
		                         .SetEventValue(PlayerPrefs.GetInt("PowerUpBar", 0)));
	}
}
