/*
 * Drives each game mode through its screens and checks what it pays and where it leads. The
 * constructor registers scene builders in scenes, and each one adds the labels and components a
 * scene needs when Host.LoadScene runs it. Result sets the match score, loads GameResult, runs one
 * frame and returns the coin difference. Continue adds a click on Continue, and CupMatch also
 * checks that play lands on CupDiagram. The tests share static state in GameData, CupData,
 * AchievementsData and PlayerPrefs, and set the parts they rely on before calling these helpers.
 */
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class ModeTests : GameTest
{
	public ModeTests()
	{
		// MainMenu is loaded at once, so its CoinsController is built before any test reads
		// CoinsController.controller.
		scenes["MainMenu"] = () => Add<CoinsController>("CoinsHolder");
		Host.LoadScene("MainMenu");
		// Result looks up PlayerResult, OpponentResult and Award by name, and Continue clicks
		// Continue, so these names must stay in step with the helpers.
		scenes["GameResult"] = () =>
		{
			Label("PlayerResult").AddComponent<SetScoreForResult>();
			Label("OpponentResult").AddComponent<SetScoreForResult>();
			Label("Award").AddComponent<AddCoins>().awardLabel = GameObject.Find("Award");
			Add<HandleContinue>("Continue");
		};
		scenes["Presenter"] = () => Label("Wins").AddComponent<SetSurvivalWinsLabel>();
		// Builds fifteen bracket slots, all starting with the flagUnknown texture, which later
		// tests look for to prove a slot was filled. Slots 1 to 8 get CupFlagSelector, 9 to 12
		// CupFlagSelectorQuater and 13 to 14 CupFlagSelectorSemi, while slot 15 is named "final"
		// and gets none. For example, i = 10 gives "flag10" with CupFlagSelectorQuater.
		scenes["CupDiagram"] = () =>
		{
			for (int i = 1; i <= 15; i++)
			{
				var slot = Add<GUITexture>(i < 15 ? "flag" + i : "final");
				slot.texture = Resources.Load("flagUnknown") as Texture2D;
				if (i < 15) slot.gameObject.AddComponent(i <= 8 ? typeof(CupFlagSelector) : i <= 12 ? typeof(CupFlagSelectorQuater) : typeof(CupFlagSelectorSemi));
			}
			Add<CupModeControler>("Cup");
			// Score0 to Score6 hold the seven cup matches, and the tests find the player's match
			// at Score0, Score4 and Score6 for the three rounds.
			Add<CupScoreManager>("Scores").scoreLabels = Enumerable.Range(0, 7).Select(i => Label("Score" + i)).ToArray();
		};
		scenes["LeagueTable"] = () =>
		{
			// Eight table rows, each labelled by column plus row number, such as "P3"; the league
			// test reads P, W and TeamName1 to check row order.
			for (int i = 1; i <= 8; i++)
				foreach (string column in new[] { "TeamName", "W", "L", "D", "G", "P" }) Label(column + i);
			Add<LeagueController>("League");
			Add<StartPresenter>("Next");
		};
	}

	/// <summary>Plays the result screen of a match that ended so, and returns what it paid.</summary>
	int Result(int player, int opponent)
	{
		// The score is set before the load so the result scene sees it, and coins are sampled
		// before the load so paid counts only what that scene added.
		Score.playerScore = player;
		Score.opponentScore = opponent;
		int coins = CoinsController.controller.getCoins();
		Host.LoadScene("GameResult");
		Host.Frame();
		Assert.Equal((player + "", opponent + ""), (Text("PlayerResult"), Text("OpponentResult")));
		int paid = CoinsController.controller.getCoins() - coins;
		// When coins were paid, Award must read, for example, "+100 coins!" for 100. When nothing
		// was paid, the Award object must be gone: Find returns null and ?. yields null, which
		// matches the expected null.
		Assert.Equal(paid > 0 ? "+" + paid + " coins!" : null, paid > 0 ? Text("Award") : GameObject.Find("Award")?.name);
		return paid;
	}

	/// <summary>Plays the result screen, then continues from it.</summary>
	int Continue(int player, int opponent)
	{
		int paid = Result(player, opponent);
		Click("Continue");
		// A further frame runs before callers check Application.loadedLevelName.
		Host.Frame();
		return paid;
	}

	/// <summary>
	/// Gives the texture name on a slot, which stays "flagUnknown" until filled; a missing slot
	/// makes Find return null and the member access throw.
	/// </summary>
	static string Flag(string slot) { return GameObject.Find(slot).guiTexture.texture.name; }

	[Fact]
	public void EachModePaysByItsRules()
	{
		// Each tuple is mode, cup round, player goals, opponent goals and expected coins. A
		// friendly win, draw and loss pay 100, 50 and 20, and a survival win pays nothing while a
		// loss after three wins pays 360.
		var cases = new (GameMode, CupProgress, int, int, int)[] {
			(GameMode.FRIENDLY, 0, 2, 1, 100), (GameMode.FRIENDLY, 0, 1, 1, 50), (GameMode.FRIENDLY, 0, 0, 1, 20),
			(GameMode.SURVIVAL, 0, 2, 1, 0), (GameMode.SURVIVAL, 0, 1, 1, 360),
			(GameMode.CUP, CupProgress.ELIMINATION, 0, 1, 20), (GameMode.CUP, CupProgress.QUARTER, 1, 1, 50), (GameMode.CUP, CupProgress.SEMI, 0, 3, 120),
			(GameMode.CUP, CupProgress.FINAL, 0, 1, 250), (GameMode.CUP, CupProgress.QUARTER, 1, 0, 0) };
		foreach (var (mode, round, player, opponent, paid) in cases)
		{
			GameData.mode = mode;
			GameData.cupProgress = round;
			// Reset on every pass so each survival row sees three prior wins.
			GameData.survivalWins = 3;
			Assert.Equal(paid, Result(player, opponent));
		}
		NoExceptions();
	}

	[Fact]
	public void LeaguePaysOnlyAfterGame14ByTheTable()
	{
		GameData.mode = GameMode.LEAGUE;
		new TeamGenerator().GenerateTeams();
		// Team 3 is given eight wins and the player seven wins and a draw, so the payout depends
		// on that standing.
		var leader = (TeamData)CupData.teams[3];
		for (int i = 0; i < 8; i++) leader.winsIncrement();
		leader.calculatePoints();
		for (int i = 0; i < 7; i++) CupData.playerTeam.winsIncrement();
		CupData.playerTeam.drawsIncrement();
		CupData.playerTeam.calculatePoints();
		// Game 13 pays nothing even for a 3-0 win; from game 14 the table decides.
		CupData.gameNumber = 13;
		Assert.Equal(0, Result(3, 0));
		CupData.gameNumber = 14;
		Assert.Equal(2000, Result(3, 0));
		// The expected sums are written as table part plus match part: 700 at this standing, plus
		// 100 for a draw or 50 for a loss.
		Assert.Equal(700 + 100, Result(1, 1));
		Assert.Equal(700 + 50, Result(0, 1));
		leader.winsIncrement();
		leader.calculatePoints();
		// Once the leader pulls one more win ahead, the expected table part becomes 800.
		Assert.Equal(800 + 50, Result(3, 0));
		CupData.playerTeam.winsIncrement();
		CupData.playerTeam.winsIncrement();
		CupData.playerTeam.calculatePoints();
		Assert.Equal(2000, Result(0, 1));
	}

	/// <summary>
	/// Kept by RateScene because GameObject.Find cannot see inactive objects, and Thanks starts
	/// inactive.
	/// </summary>
	GameObject thanks;

	/// <summary>
	/// Replaces GameResult with a rate dialog. OnDialogActive gets Continue and Stars, which the
	/// tests expect hidden and shown while the dialog is up. Dismiss and Close share Rate's Later
	/// list, and Tick swaps Question for Thanks. The dialog and Thanks start inactive.
	/// </summary>
	void RateScene()
	{
		var dialog = Make("RateDialog");
		var active = dialog.AddComponent<OnDialogActive>();
		active.objects = new[] { Make("Continue") };
		active.objectsToActivate = new[] { Make("Stars") };
		var rate = Add<RateButton>("Rate");
		rate.dialog = dialog;
		rate.dissmissObjects = new[] { Make("Later") };
		foreach (string name in new[] { "Dismiss", "Close" })
		{
			var x = Add<XClick>(name);
			x.dialog = dialog;
			x.dissmissObjects = rate.dissmissObjects;
		}
		var tick = Add<TickClick>("Tick");
		tick.dialog = dialog;
		tick.tickObjectsToActivate = new[] { thanks = Make("Thanks") };
		tick.tickObjectsToDesactivate = new[] { Make("Question") };
		thanks.SetActive(false);
		Add<RateDialogController>("RateController").dialog = dialog;
		dialog.SetActive(false);
	}

	void ShowRate()
	{
		// A win count of 2 makes the coming load the third win; this relies on Score.playerScore
		// already holding a winning score.
		PlayerPrefs.SetInt("gameswin", 2);
		Host.LoadScene("GameResult");
		Host.Frame(2);
		Assert.True(GameObject.Find("RateDialog") && GameObject.Find("Stars") && !GameObject.Find("Continue"));
	}

	[Fact]
	public void RatePromptComesOnTheThirdWinUntilRated()
	{
		scenes["GameResult"] = RateScene;
		Score.playerScore = 1;
		// With a winning score the prompt shows only on the third load, and the count of 1 left
		// after the fourth load shows that counting starts over.
		foreach (bool shown in new[] { false, false, true, false })
		{
			Host.LoadScene("GameResult");
			Host.Frame();
			Assert.Equal(shown, GameObject.Find("RateDialog") != null);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("gameswin"));
		ShowRate();
		Click("Tick");
		// Tick shows Thanks and hides both Stars and Question.
		Assert.True(thanks.activeSelf && !GameObject.Find("Stars") && !GameObject.Find("Question"));
		ShowRate();
		Click("Close");
		// Close hides the dialog and brings Continue back but keeps Later; Dismiss then removes
		// Later.
		Assert.True(!GameObject.Find("RateDialog") && GameObject.Find("Continue") && !GameObject.Find("Stars") && GameObject.Find("Later"));
		ShowRate();
		Click("Dismiss");
		Assert.Null(GameObject.Find("Later"));
		ShowRate();
		int coins = CoinsController.controller.getCoins();
		Click("Rate");
		// Rating opens the store page, adds 300 coins, sets "rated" to 1 and removes Later as
		// well; after that even a third win shows no prompt.
		Assert.Equal(("market://details?id=com.example.app", coins + 300, 1), (Host.OpenedURL, CoinsController.controller.getCoins(), PlayerPrefs.GetInt("rated")));
		Assert.True(!GameObject.Find("RateDialog") && GameObject.Find("Continue") && !GameObject.Find("Stars") && !GameObject.Find("Later"));
		PlayerPrefs.SetInt("gameswin", 2);
		Host.LoadScene("GameResult");
		Host.Frame();
		Assert.Null(GameObject.Find("RateDialog"));
		NoExceptions();
	}

	[Fact]
	public void ContinuingClearsTheLateGoalFlagsAndGoesOnByMode()
	{
		// All four flags start true, so the later assertion proves that continuing clears them.
		AchievementsData.twenty = AchievementsData.twentyWin = AchievementsData.five = AchievementsData.fiveWin = true;
		GameData.mode = GameMode.FRIENDLY;
		GameData.survivalWins = 2;
		Continue(1, 0);
		// A friendly continue returns to MainMenu and zeroes the player score and survival wins.
		Assert.Equal(("MainMenu", 0, 0), (Application.loadedLevelName, Score.playerScore, GameData.survivalWins));
		Assert.False(AchievementsData.twenty || AchievementsData.twentyWin || AchievementsData.five || AchievementsData.fiveWin);

		GameData.mode = GameMode.LEAGUE;
		new TeamGenerator().GenerateTeams();
		CupData.isStarted = true;
		CupData.gameNumber = 20;
		var opponent = CupData.opponentTeam = (TeamData)CupData.teams[5];
		Continue(3, 1);
		Assert.Equal("LeagueTable", Application.loadedLevelName);
		// The 3-1 win gives the player one win, 3 goals and 2 points, and the opponent one loss
		// and 1 goal; the conceded goal sets hasLostGoal.
		Assert.Equal((1, 3, 2, 1, 1), (CupData.playerTeam.GetWins(), CupData.playerTeam.GetGoals(), CupData.playerTeam.GetPoints(),
			opponent.GetLoses(), opponent.GetGoals()));
		Assert.True(AchievementsData.hasLostGoal);
		NoExceptions();
	}

	[Fact]
	public void SurvivalWinsGoOnUntilTheFirstLossPaysForThem()
	{
		GameData.mode = GameMode.SURVIVAL;
		Continue(2, 0);
		Continue(1, 0);
		// Two survival wins lead to Presenter showing the count; the draw then ends the run,
		// paying 240 for two wins, and continuing clears the count.
		Assert.Equal(("Presenter", 2, "Wins: 2"), (Application.loadedLevelName, GameData.survivalWins, Text("Wins")));
		Assert.Equal(240, Result(1, 1));
		Click("Continue");
		Assert.Equal(("MainMenu", 0), (Application.loadedLevelName, GameData.survivalWins));
	}

	int CupMatch(int player, int opponent)
	{
		int paid = Continue(player, opponent);
		Assert.Equal("CupDiagram", Application.loadedLevelName);
		return paid;
	}

	[Fact]
	public void CupKnocksOutHalfTheTeamsEachRoundUpToThePlayersFinal()
	{
		GameData.mode = GameMode.CUP;
		CharactersData.setChosenPlayerTeamID(2);
		Host.LoadScene("CupDiagram");
		Host.Frame();
		List<TeamData> teams = CupData.teams.Cast<TeamData>().ToList();
		// The cup draws eight distinct teams with the player first, shows their flags in slots 1
		// to 8 in list order, and pits the player against teams[1].
		Assert.Equal(8, teams.Select(t => t.getTeamID()).Distinct().Count());
		Assert.Same(CupData.playerTeam, teams[0]);
		for (int i = 0; i < 8; i++) Assert.Equal(CharactersData.getFlagForTeamID(teams[i].getTeamID()), Flag("flag" + (i + 1)));
		Assert.Equal(teams[1].getTeamID(), CharactersData.getChosenOpponentTeamID());

		CupMatch(2, 1);
		Assert.Equal((CupProgress.QUARTER, 4, "2-1"), (GameData.cupProgress, CupData.teams.Count, Text("Score0")));
		Assert.DoesNotContain(teams[1], CupData.teams.Cast<TeamData>());
		// After the first round, one team from each other pair survives and no played-out match
		// ends level.
		for (int pair = 2; pair < 8; pair += 2) Assert.Single(CupData.teams.Cast<TeamData>(), t => t == teams[pair] || t == teams[pair + 1]);
		for (int i = 0; i < 4; i++) Assert.Equal(CharactersData.getFlagForTeamID(((TeamData)CupData.teams[i]).getTeamID()), Flag("flag" + (i + 9)));
		for (int i = 1; i < 4; i++) Assert.NotEqual(Text("Score" + i).Split('-')[0], Text("Score" + i).Split('-')[1]);
		var opponent = (TeamData)CupData.teams[1];
		// Team ids below 3 use "player" plus the team name plus "0" as the character resource;
		// other ids use "playerDefault1".
		Assert.Equal((opponent.getTeamID(), opponent.getTeamID() < 3 ? "player" + CharactersData.getTeamNameForID(opponent.getTeamID()) + "0" : "playerDefault1"),
			(CharactersData.getChosenOpponentTeamID(), CharactersData.getChoosenOpponentCharacterResourceName()));

		// With isBack set, reloading the diagram does not advance the cup: four teams remain and
		// slots 1 to 8 still show the first-round flags.
		CupData.isBack = true;
		Host.LoadScene("CupDiagram");
		Host.Frame();
		Assert.Equal(4, CupData.teams.Count);
		for (int i = 0; i < 8; i++) Assert.Equal(CharactersData.getFlagForTeamID(teams[i].getTeamID()), Flag("flag" + (i + 1)));
		CupData.isBack = false;

		CupMatch(1, 0);
		Assert.Equal((CupProgress.SEMI, 2, "1-0"), (GameData.cupProgress, CupData.teams.Count, Text("Score4")));
		Assert.Equal((CharactersData.getFlagForTeamID(2), CharactersData.getFlagForTeamID(((TeamData)CupData.teams[1]).getTeamID())), (Flag("flag13"), Flag("flag14")));
		// Winning the semi-final pays 400 and moves the progress to FINAL with the player's flag
		// in the final slot.
		Assert.Equal(400, CupMatch(3, 0));
		Assert.Equal((CupProgress.FINAL, 2, "3-0", "flagUsa"), (GameData.cupProgress, CupData.teams.Count, Text("Score6"), Flag("final")));
		NoExceptions();
	}

	[Fact]
	public void LostCupIsPlayedOutWithTheWinnersFlagsCarriedForward()
	{
		GameData.mode = GameMode.CUP;
		Host.LoadScene("CupDiagram");
		Host.Frame();
		CupMatch(0, 2);
		// A first-round loss jumps the progress to FINAL with all eight teams left in the list.
		Assert.Equal((CupProgress.FINAL, 8, "0-2"), (GameData.cupProgress, CupData.teams.Count, Text("Score0")));
		Assert.True(AchievementsData.hasLostGame && AchievementsData.hasLostGoal);
		// In every played-out match the second team of each pair wins, so slot 9 takes slot 2,
		// slot 10 takes slot 4, and so on up to the final.
		Assert.Equal((Flag("flag2"), Flag("flag4"), Flag("flag8")), (Flag("flag9"), Flag("flag10"), Flag("flag12")));
		Assert.Equal((Flag("flag10"), Flag("flag12"), Flag("flag12")), (Flag("flag13"), Flag("flag14"), Flag("final")));
		for (int i = 1; i < 7; i++)
		{
			Assert.Matches(@"^\d-\d$", Text("Score" + i));
			// The regex guarantees single digits, so comparing characters 0 and 2 means the second
			// side scored more.
			Assert.True(Text("Score" + i)[0] < Text("Score" + i)[2], Text("Score" + i));
		}
		NoExceptions();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void CupLostLaterKeepsTheKnownWinnersAndPlaysOutTheRest(int wins)
	{
		GameData.mode = GameMode.CUP;
		Host.LoadScene("CupDiagram");
		Host.Frame();
		for (int i = 0; i < wins; i++) CupMatch(1, 0);
		// One win fills slots 1 to 12 and two wins fill slots 1 to 14 before the loss; those must
		// not change afterwards.
		int known = wins == 1 ? 12 : 14;
		var flags = Enumerable.Range(1, known).Select(i => Flag("flag" + i)).ToList();
		CupMatch(0, 1);
		Assert.Equal((CupProgress.FINAL, "0-1"), (GameData.cupProgress, Text("Score" + (2 + 2 * wins))));
		Assert.Equal(flags, Enumerable.Range(1, known).Select(i => Flag("flag" + i)));
		if (wins == 1) Assert.Equal((Flag("flag10"), Flag("flag12")), (Flag("flag13"), Flag("flag14")));
		Assert.Equal(Flag("flag14"), Flag("final"));
		Assert.DoesNotContain("flagUnknown", flags.Append(Flag("final")));
		NoExceptions();
	}

	[Fact]
	public void LeaguePlaysEveryTeamTwiceInFourteenRoundsAndShowsTheTableByPoints()
	{
		GameData.mode = GameMode.LEAGUE;
		Host.LoadScene("LeagueTable");
		Host.Frame();
		var teams = CupData.teams.Cast<TeamData>().ToList();
		Assert.Equal((1, 8, teams[7]), (CupData.gameNumber, teams.Distinct().Count(), CupData.opponentTeam));
		// Six records are three matches among the other six teams already played in round one, two
		// records per match.
		Assert.Equal(6, teams.Sum(t => t.GetWins() + t.GetLoses() + t.GetDraws()));
		CupData.isBack = true;
		Host.LoadScene("LeagueTable");
		Host.Frame();
		Assert.Equal((1, 6), (CupData.gameNumber, teams.Sum(t => t.GetWins() + t.GetLoses() + t.GetDraws())));
		Click("Next");
		Assert.Equal("Presenter", Application.loadedLevelName);

		var met = new List<(TeamData, TeamData)>();
		for (int round = 1; round <= 14; round++)
		{
			met.Add((CupData.playerTeam, CupData.opponentTeam));
			// Goals of round % 3 against 1 cycle draw, win, loss: round 1 gives 1-1, round 2 gives
			// 2-1 and round 3 gives 0-1.
			Continue(round % 3, 1);
		}
		Assert.Equal(15, CupData.gameNumber);
		Assert.All(teams, t => Assert.Equal(14, t.GetWins() + t.GetLoses() + t.GetDraws()));
		// Fourteen rounds against seven opponents means each is met exactly twice.
		Assert.All(teams.Skip(1), t => Assert.Equal(2, met.Count(m => m.Item2 == t)));
		var table = teams.OrderByDescending(t => t.GetPoints()).ToList();
		for (int i = 1; i <= 8; i++)
			Assert.Equal((table[i - 1].GetPoints() + "", table[i - 1].GetWins() + ""), (Text("P" + i), Text("W" + i)));
		Assert.Equal(CharactersData.getTeamNameForID(table[0].getTeamID()), Text("TeamName1"));
		NoExceptions();
	}
}
