/*
 * When the game result screen starts, logs that screen to Google Analytics and then sends one
 * event for the finished mode. The event carries the cup stage, the league wins and game number,
 * or the survival wins, all read from static game data.
 */
using UnityEngine;
using GoogleAnalyticsUtils;
using AssemblyCSharp;

public class AnalyticsTrackerForGameResultScene : MonoBehaviour {
	public GoogleAnalyticsV3 googleAnalytics;

	void Start () {
		googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("Game result"));

		// Any other mode value sends only the screen hit.
		switch (GameData.mode)
		{
		case GameMode.CUP:
			googleAnalytics.LogEvent(new EventHitBuilder()
			                         .SetEventCategory("CuplEvent")
			                         .SetEventLabel("Cup")
			                         .SetEventAction(GameData.cupProgress.ToString()));
			break;
		case GameMode.LEAGUE:
			// League progress comes from CupData, not GameData.
			googleAnalytics.LogEvent(new EventHitBuilder()
			                         .SetEventCategory("LeagueEvent")
			                         .SetEventLabel("League")
			                         .SetEventAction("Wins="+CupData.playerTeam.GetWins()+", game number="+CupData.gameNumber));
			break;
		case GameMode.SURVIVAL:
			googleAnalytics.LogEvent (new EventHitBuilder ()
			                          .SetEventCategory ("SurvivalEvent")
			                          .SetEventLabel ("Survival")
			                          .SetEventAction ("Wins=" + GameData.survivalWins));
			break;
		}
	}
}
