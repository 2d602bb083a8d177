/*
 * Menu tests open a small scene holding only the buttons or labels under test, click or wait, and
 * then check the loaded scene, the game-mode statics or the label text. A scene a click leads to
 * stays empty unless the test fills it in scenes first. Each loop case reopens its scene, so
 * objects from the previous case are gone.
 */
using System;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void EachButtonLoadsItsSceneOnAClickOnly()
	{
		// Each pair is a button component and the scene its click must load.
		var buttons = new (Type, string)[] { (typeof(StartAchievements), "Achievements"), (typeof(StartChoosePower), "ChoosePower"),
			(typeof(StartChooseTeam), "TeamChoose"), (typeof(StartDevelop), "DevelopPhysics"), (typeof(StartFriendlyChoosePlayer), "FriendlyPlayerChoose"),
			(typeof(StartFriendlyTeamChoose), "FriendlyTeamChoose"), (typeof(StartMatch), "Game"), (typeof(StartPlayerChoose), "PlayerChoose"),
			(typeof(StartSettings), "Settings") };
		foreach (var (script, scene) in buttons)
		{
			Open("MainMenu", () => Make("Button").AddComponent(script));
			// An extra frame with no click must leave the scene unchanged, so a button that loads
			// on its own would fail here.
			Host.Frame();
			Assert.Equal("MainMenu", Application.loadedLevelName);
			Click("Button");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		NoExceptions();
	}

	[Fact]
	public void ShopAndTeamChoiceReturnToTheSceneTheyWereOpenedFrom()
	{
		// Shop and TeamChoose get their back buttons before PlayerChoose opens, because the clicks
		// load those scenes and run their builders.
		scenes["Shop"] = () => Add<GoBackFromShop>("Back");
		scenes["TeamChoose"] = () => Add<GoBackFromTeamChoose>("Back");
		Open("PlayerChoose", () => { Add<StartShop>("Shop"); Add<StartTeamChoose>("Teams"); });
		Click("Shop");
		Assert.Equal("Shop", Application.loadedLevelName);
		Host.Frame();
		Click("Back");
		Assert.Equal("PlayerChoose", Application.loadedLevelName);
		Host.Frame();
		Click("Teams");
		Assert.Equal("TeamChoose", Application.loadedLevelName);
		Host.Frame();
		Click("Back");
		Assert.Equal("PlayerChoose", Application.loadedLevelName);
	}

	[Fact]
	public void BackFromPresenterGoesToTheModesOverview()
	{
		foreach (var (mode, scene) in new[] { (GameMode.CUP, "CupDiagram"), (GameMode.LEAGUE, "LeagueTable"), (GameMode.FRIENDLY, "PlayerChoose") })
		{
			GameData.mode = mode;
			// isBack is cleared each round, so the check below sees only what Back sets: true for
			// cup and league, false for friendly.
			CupData.isBack = false;
			Open("Presenter", () => Add<GoBackFromPresenter>("Back"));
			Click("Back");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Equal(mode != GameMode.FRIENDLY, CupData.isBack);
		}
	}

	[Fact]
	public void MainMenuFromTheGameEndsTheMatchFirst()
	{
		// Leaving a match for the main menu unpauses, zeroes the score and resets the GameTimer
		// pref to 90. A new match then starts its power countdown at "29".
		Open("Game", () => { MatchTests.GameScene(); Add<StartMainMenu>("Menu"); });
		Seconds(2);
		Score.AddPlayerPoint();
		PauseGame.paused = true;
		Click("Menu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(PauseGame.paused);
		Assert.Equal(0, Score.playerScore);
		Assert.Equal(90f, PlayerPrefs.GetFloat("GameTimer"));
		Open("Game", MatchTests.GameScene);
		Assert.Equal("29", Text("PlayerPowerTime"));

		// From Settings, the same button leaves the pause flag as it was.
		Open("Settings", () => Add<StartMainMenu>("Menu"));
		PauseGame.paused = true;
		Click("Menu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(PauseGame.paused);
		NoExceptions();
	}

	[Fact]
	public void ModeButtonsSetTheMode()
	{
		Open("MainMenu", () => { Add<StartFriendly>("Friendly"); Add<SetGameMode>("Survival"); });
		// Clicking Survival sets SURVIVAL; Friendly sets FRIENDLY and also loads
		// FriendlyTeamChoose.
		Click("Survival");
		Assert.Equal(GameMode.SURVIVAL, GameData.mode);
		Click("Friendly");
		Assert.Equal(GameMode.FRIENDLY, GameData.mode);
		Assert.Equal("FriendlyTeamChoose", Application.loadedLevelName);

		// Stale cup state is set first, so the cup button can be seen resetting it: progress back
		// to ELIMINATION and both cup scores to 0.
		CupScoreManager.playerScore = 3;
		GameData.cupProgress = CupProgress.SEMI;
		// Both objects carry StartCupMenu, so only the object's name tells cup from league; both
		// lead to TeamChoose.
		Open("MainMenu", () => { Add<StartCupMenu>("CupButton"); Add<StartCupMenu>("LeagueButton"); });
		Click("CupButton");
		Assert.Equal((GameMode.CUP, CupProgress.ELIMINATION, 0, 0), (GameData.mode, GameData.cupProgress, CupScoreManager.playerScore, CupScoreManager.opponentScore));
		Assert.Equal("TeamChoose", Application.loadedLevelName);
		Open("MainMenu", () => Add<StartCupMenu>("LeagueButton"));
		Click("LeagueButton");
		Assert.Equal(GameMode.LEAGUE, GameData.mode);
		Assert.Equal("TeamChoose", Application.loadedLevelName);
	}

	[Fact]
	public void StartButtonGoesToEachModesNextScreenButNotWhileGrey()
	{
		foreach (var (mode, scene) in new[] { (GameMode.CUP, "CupDiagram"), (GameMode.LEAGUE, "LeagueTable"), (GameMode.SURVIVAL, "Presenter") })
		{
			GameData.mode = mode;
			Open("PlayerChoose", () => Add<SpriteRenderer>("Start").gameObject.AddComponent<StartPresenterOrCupDiagramOrLeagueTable>());
			// With the grey start sprite a click does nothing. With button_start, the click loads
			// CupDiagram, LeagueTable or Presenter depending on the mode.
			GameObject.Find("Start").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("button_start_grey");
			Click("Start");
			Assert.Equal("PlayerChoose", Application.loadedLevelName);
			GameObject.Find("Start").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("button_start");
			Click("Start");
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void PresenterEndsACupAtTheFinalAndALeaguePastGame14()
	{
		// A semi-final cup and league game 14 go on to Presenter, while a final cup and league
		// game 15 end at MainMenu. isStarted stays set only when Presenter loads, and isBack is
		// cleared in every case.
		var cases = new[] { (GameMode.CUP, CupProgress.SEMI, 0, "Presenter"), (GameMode.CUP, CupProgress.FINAL, 0, "MainMenu"),
			(GameMode.LEAGUE, CupProgress.ELIMINATION, 14, "Presenter"), (GameMode.LEAGUE, CupProgress.ELIMINATION, 15, "MainMenu") };
		foreach (var (mode, round, game, scene) in cases)
		{
			GameData.mode = mode;
			GameData.cupProgress = round;
			CupData.gameNumber = game;
			CupData.isStarted = CupData.isBack = true;
			Open("CupDiagram", () => Add<StartPresenter>("Play"));
			Click("Play");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Equal(scene == "Presenter", CupData.isStarted);
			Assert.False(CupData.isBack);
		}
	}

	[Fact]
	public void TitlesShowTheMode()
	{
		// Each case gives the mode and cup round, the Presenter's mode and cup titles, and the
		// CupDiagram round title.
		var cases = new[] { (GameMode.FRIENDLY, CupProgress.ELIMINATION, "FRIENDLY MATCH", "LEAGUE", ""),
			(GameMode.LEAGUE, CupProgress.ELIMINATION, "LEAGUE", "LEAGUE", ""), (GameMode.SURVIVAL, CupProgress.ELIMINATION, "SURVIVAL", "LEAGUE", "SURVIVAL"),
			(GameMode.CUP, CupProgress.ELIMINATION, "CUP", "CUP", "ELIMINATION"), (GameMode.CUP, CupProgress.QUARTER, "CUP", "CUP", "QUATER FINAL"),
			(GameMode.CUP, CupProgress.SEMI, "CUP", "CUP", "SEMI FINAL"), (GameMode.CUP, CupProgress.FINAL, "CUP", "CUP", "FINAL") };
		foreach (var (mode, round, modeTitle, cupTitle, roundTitle) in cases)
		{
			GameData.mode = mode;
			GameData.cupProgress = round;
			GameData.survivalWins = 2;
			Open("Presenter", () => { Label("Label").AddComponent<ModeTitleSetter>(); Label("Cup").AddComponent<CupMenuTitleSetter>(); Label("Wins").AddComponent<SetSurvivalWinsLabel>(); });
			Assert.Equal(modeTitle, Text("Label"));
			Assert.Equal(cupTitle, Text("Cup"));
			// survivalWins 2 shows as "Wins: 2" only in survival; in other modes Find gets null,
			// so the wins label is inactive or removed.
			Assert.Equal(mode == GameMode.SURVIVAL, GameObject.Find("Wins") != null);
			if (mode == GameMode.SURVIVAL) Assert.Equal("Wins: 2", Text("Wins"));
			Open("CupDiagram", () => Label("Label").AddComponent<TitleHandler>());
			Assert.Equal(roundTitle, Text("Label"));
		}
	}

	[Fact]
	public void SettingsFlipAndAreKeptWhenTheScreenIsOpenedAgain()
	{
		Action settings = () =>
		{
			foreach (string name in new[] { "MusicButton", "SoundButton", "AlertsButton" })
				Add<GUITexture>(name).gameObject.AddComponent<OnOffTextureSwitcher>();
		};
		Func<string, string> texture = name => GameObject.Find(name).guiTexture.texture.name;
		Open("Settings", settings);
		// The three switches start on. Two clicks turn music and sound off, and reopening the
		// scene shows the same states read back from PlayerPrefs (0, 0, 1).
		Assert.Equal(("music_on", "sounds_on", "Alerts_on"), (texture("MusicButton"), texture("SoundButton"), texture("AlertsButton")));
		Click("MusicButton");
		Click("SoundButton");
		Assert.Equal(("music_off", "sounds_off"), (texture("MusicButton"), texture("SoundButton")));
		Open("Settings", settings);
		Assert.Equal(("music_off", "sounds_off", "Alerts_on"), (texture("MusicButton"), texture("SoundButton"), texture("AlertsButton")));
		Assert.Equal((0, 0, 1), (PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("Alerts")));
		Click("MusicButton");
		Assert.Equal("music_on", texture("MusicButton"));
	}

	[Fact]
	public void TuningButtonsChangeThePhysicsAndTheLabelsShowIt()
	{
		// Each row holds a tuning button, its label component, the PlayerMovementData value and
		// its step. The same button type goes on both Plus and Minus, which differ only by object
		// name.
		var tuning = new (Type button, Type label, Func<float> value, float step)[] {
			(typeof(DevelopBall), typeof(BallMassController), () => PlayerMovementData.ballMass, 0.01f),
			(typeof(DevelopHead), typeof(headController), () => PlayerMovementData.headMultiplier, 0.05f),
			(typeof(DevelopHeadRadius), typeof(HeadRadiusController), () => PlayerMovementData.headRadius, 0.01f),
			(typeof(DevelopJump), typeof(jumpControler), () => PlayerMovementData.jumpForce, 1f),
			(typeof(DevelopKick), typeof(kickControler), () => PlayerMovementData.kickPower, 1f),
			(typeof(DevelopKickRadius), typeof(KickRadiusController), () => PlayerMovementData.kickRadius, 0.01f),
			(typeof(DevelopKickUp), typeof(KickUpController), () => PlayerMovementData.kickUpMultiplier, 0.05f),
			(typeof(DevelopPlayer), typeof(PlayerMassController), () => PlayerMovementData.playerMass, 0.01f),
			(typeof(DevelopSpeed), typeof(speedControler), () => PlayerMovementData.movementSpeed, 1f) };
		foreach (var (button, label, value, step) in tuning)
		{
			Open("DevelopPhysics", () =>
			{
				Make("Plus").AddComponent(button);
				Make("Minus").AddComponent(button);
				GameObject text = Add<GUIText>("Value").gameObject;
				text.AddComponent(label);
			});
			// Two Plus clicks and one Minus from v leave v + 2s − s = v + s. After a frame, the
			// label shows the value as "" + value() formats it.
			float before = value();
			Click("Plus");
			Click("Plus");
			Click("Minus");
			Assert.Equal(before + step, value(), 4);
			Host.Frame();
			Assert.Equal("" + value(), GameObject.Find("Value").guiText.text);
		}

		// The stored radii are applied to the head and kick colliders within the Game scene's
		// first frame.
		PlayerMovementData.headRadius = 1.5f;
		PlayerMovementData.kickRadius = 3.5f;
		Open("Game", () => { Add<CircleCollider2D>("head").gameObject.AddComponent<HeadRadiusSetter>(); Add<CircleCollider2D>("kick").gameObject.AddComponent<KickRadiusSetter>(); });
		Assert.Equal(1.5f, GameObject.Find("head").GetComponent<CircleCollider2D>().radius);
		Assert.Equal(3.5f, GameObject.Find("kick").GetComponent<CircleCollider2D>().radius);
		NoExceptions();
	}
}
