/*
 * Match-scene tests. GameScene builds a full Game scene from plain objects, and Side adds one
 * player or opponent with the children that the scripts and tests look up by name. Each test
 * drives the scene through Match, Touch, Contact and key presses, then checks velocities, scales,
 * labels, scores and static flags. Expected velocities are written as the arithmetic itself, so
 * each one can be traced by hand. Statics a test sets stay set until the next test's constructor
 * resets them.
 */
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	/// <summary>The Game scene: both sides with their children, ball, goals, timer, score, sound and the touch buttons.</summary>
	internal static void GameScene()
	{
		// The ground sits on layer 8, the one selected by the 1 << 8 masks (value 256) given to
		// the movement and win/lose components below.
		var ground = Make("Ground");
		ground.layer = 8;
		ground.AddComponent<BoxCollider2D>().size = new Vector2(60, 1);
		// Four named backgrounds; the goal test records the chosen sprite's name and expects the
		// same one after the scene reloads.
		Make("Stadium").AddComponent<SpriteRenderer>().gameObject.AddComponent<StadiumRandomizer>().backgrounds =
			new[] { new Sprite { name = "s0" }, new Sprite { name = "s1" }, new Sprite { name = "s2" }, new Sprite { name = "s3" } };
		Add<Score>("Score");
		Label("PlayerScore");
		Label("OpponentScore");
		Side("playerSprite", "Player", -5);
		Side("Opponent", "Opponent", 5);
		var sound = Add<SoundController>("SoundController");
		// Two sources, because the sound test expects a sound started while the first is busy to
		// play on the second.
		sound.audioSources = new[] { sound.gameObject.AddComponent<AudioSource>(), sound.gameObject.AddComponent<AudioSource>() };
		sound.kickSound = new AudioClip { name = "kick" };
		sound.applauseSound = new AudioClip { name = "applause", length = 3 };
		sound.whistleSound = new AudioClip { name = "whistle" };
		var ball = Make("Ball", "Ball");
		// The ball starts 5 units up, midway between the sides at x -5 and 5.
		ball.transform.position = new Vector3(0, 5, 0);
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<CircleCollider2D>();
		ball.AddComponent<BallMovement>().GoalLabel = Make("GoalLabel");
		// The goals sit at x -20 and 20; tests score by firing contacts, not by moving the ball
		// there.
		Add<BoxCollider2D>("PlayerGoal", "PlayerGoal").transform.position = new Vector3(-20, 0, 0);
		Add<BoxCollider2D>("OppGoal", "OppGoal").transform.position = new Vector3(20, 0, 0);
		// The timer writes whole seconds left to its own label; the timer test expects "89" 0.1 s
		// in.
		var timer = Label("GameTimer", "GameTimer").AddComponent<GameTimer>();
		timer.roundTime = 90;
		// The draw label starts hidden; the cup draw test expects it shown when a cup match ends
		// level.
		timer.drawLabel = Add<Dissmis>("DrawLabel").gameObject;
		timer.drawLabel.SetActive(false);
		// The five touch buttons sit on a row at y 0.1 with x 0.1, 0.3, 0.5, 0.7 and 0.9, each
		// with an 80-pixel inset centred on its position; Touch presses one by turning that
		// position into pixels.
		string[] buttons = { "LeftMove", "RightMove", "JumpMove", "KickMove", "SuperMove" };
		for (int i = 0; i < buttons.Length; i++)
		{
			var button = Add<GUITexture>(buttons[i], buttons[i]);
			button.transform.position = new Vector3(0.1f + 0.2f * i, 0.1f, 0);
			button.pixelInset = new Rect(-40, -40, 80, 80);
			button.gameObject.AddComponent<TouchButtonLogic>();
		}
		// Both countdowns use the same component; a fresh match is expected to show "29" in each.
		Label("PlayerPowerTime", "PlayerPowerTime").AddComponent<SuperPowerTimeCounter>();
		Label("OpponentPowerTime", "OpponentPowerTime").AddComponent<SuperPowerTimeCounter>();
		Add<GUITexture>("PowerIcon").gameObject.AddComponent<SetPowerIcon>();
		// The pause dialog holds Resume and Restart as children and starts inactive, so
		// GameObject.Find sees neither until Pause shows it.
		var dialog = Make("PauseDialog");
		Add<PauseGame>("Pause").pauseDialog = dialog;
		Make("Resume", "Untagged", dialog).AddComponent<ResumeMatch>().pauseDialog = dialog;
		Make("Restart", "Untagged", dialog).AddComponent<RestartMatch>().gameTimer = timer.gameObject;
		dialog.SetActive(false);
		Add<CircleCollider2D>("BackKicker").gameObject.AddComponent<BackKickerScript>();
	}

	/// <summary>
	/// Builds one side at height 1 and the given x. The tag picks the branch: the Opponent tag gets
	/// OpponentMovement and two OpponentBallKicker checks sharing the head, and any other tag gets
	/// PlayerMovement and two BallKicker checks. Both branches use the same child names that the
	/// tests look up.
	/// </summary>
	static void Side(string name, string tag, float x)
	{
		bool opponent = tag == "Opponent";
		GameObject body = Make(name, tag);
		body.transform.position = new Vector3(x, 1, 0);
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<CircleCollider2D>();
		// The Animator sits on sprites/legs, where the tests read IsMoving.
		Make("legs", "Untagged", Make("sprites", "Untagged", body)).AddComponent<Animator>();
		// One unit below the body; this is the point handed to the movement component as
		// groundCheck.
		Make("GroundCheck", "Untagged", body).transform.localPosition = new Vector3(0, -1, 0);
		GameObject head = Make("head", "Untagged", body);
		// The ice block and the slow marker start hidden; freeze and slowdown casts are expected
		// to show them.
		GameObject iceBlock = Make("iceBlock", "Untagged", body), slow = Make("slow", "Untagged", body);
		iceBlock.SetActive(false);
		slow.SetActive(false);
		// The tear spawner holds both tear prefabs and starts inactive; conceding a goal is
		// expected to switch it on.
		var tears = Make("Tears", "Untagged", body).AddComponent<SpawnTears>();
		tears.leftTear = Tear("LeftTear");
		tears.rightTear = Tear("RightTear");
		tears.gameObject.SetActive(false);
		var action = body.AddComponent<WinOrLooseAction>();
		action.whatIsGround = 1 << 8;
		action.tearsSpawner = tears.gameObject;
		action.isOpponent = opponent;
		if (opponent)
		{
			var om = body.AddComponent<OpponentMovement>();
			// FindChild searches direct children only, so GroundCheck must stay a direct child of
			// the body.
			om.groundCheck = body.transform.FindChild("GroundCheck");
			om.whatIsGround = 1 << 8;
			om.head = head;
			om.iceBlock = iceBlock;
			om.slow = slow;
			Make("KickCheck", "KickCheckOpponent", body).AddComponent<CircleCollider2D>().gameObject.AddComponent<OpponentBallKicker>().head = head;
			Make("HeadKickCheck", "HeadOpponent", body).AddComponent<CircleCollider2D>().gameObject.AddComponent<OpponentBallKicker>().head = head;
		}
		else
		{
			var pm = body.AddComponent<PlayerMovement>();
			pm.groundCheck = body.transform.FindChild("GroundCheck");
			pm.whatIsGround = 1 << 8;
			pm.head = head;
			pm.iceBlock = iceBlock;
			pm.slow = slow;
			Make("KickCheck", "KickCheck", body).AddComponent<CircleCollider2D>().gameObject.AddComponent<BallKicker>();
			Make("HeadCheck", "Head", body).AddComponent<CircleCollider2D>().gameObject.AddComponent<BallKicker>();
		}
	}

	/// <summary>
	/// Tear templates come from Host.Prefab; their instances appear in Host.objects as
	/// "LeftTear(Clone)", which the loser test counts.
	/// </summary>
	static GameObject Tear(string name)
	{
		GameObject tear = Host.Prefab(name);
		tear.AddComponent<Rigidbody2D>();
		tear.AddComponent<CircleCollider2D>();
		tear.AddComponent<TearPhysics>();
		return tear;
	}

	/// <summary>
	/// Sets the player's stats from CharactersData.GetStats(true, 0) before the scene loads, then
	/// plays for the given time, 0.5 s by default.
	/// </summary>
	void Match(float seconds = 0.5f)
	{
		PlayerMovementData.playerCharacterStats = CharactersData.GetStats(true, 0);
		Open("Game", GameScene);
		Seconds(seconds);
	}

	static GameObject Find(string name) { return GameObject.Find(name); }

	static Rigidbody2D Body(string name) { return Find(name).rigidbody2D; }

	/// <summary>
	/// Turns the button's position, a fraction of the screen, into pixels, sends one touch with the
	/// given phase and runs one frame. For example, RightMove at (0.3, 0.1) on a 1000×500 screen
	/// becomes (300, 50).
	/// </summary>
	static void Touch(string button, TouchPhase phase = TouchPhase.Began)
	{
		Vector3 p = Find(button).transform.position;
		Host.Touch(new Touch { position = new Vector2(p.x * Screen.width, p.y * Screen.height), phase = phase });
		Host.Frame();
	}

	static void Contact(string a, string b, params string[] phases) { Contact(Find(a), Find(b), phases); }

	/// <summary>
	/// Fires the phases for the pair in the order given, all before the next frame.
	/// </summary>
	static void Contact(GameObject a, GameObject b, params string[] phases)
	{
		foreach (string phase in phases) Host.Trigger(a, b, phase);
	}

	static Transform Child(string body, string child) { return Find(body).transform.FindChild(child); }

	[Fact]
	public void ChosenPowerIsCastableWhenItsCountdownEnds()
	{
		Open("ChoosePower", () =>
		{
			foreach (string power in new[] { "Enlarge", "Belittle", "Freeze", "SlowDown" })
				Add<SetPower>(power).tick = Make(power + "Tick");
		});
		Click("Belittle");
		Assert.Equal(Superpower.BELITTLE, PowerData.supepower);
		Assert.True(Find("BelittleTick").activeSelf);
		// GameObject.Find misses inactive objects, so these nulls mean the ticks of the powers not
		// chosen are off or gone.
		Assert.Null(Find("EnlargeTick"));
		Assert.Null(Find("SlowDownTick"));

		PlayerPrefs.SetFloat("GameTimer", 90);
		// A 90 s round. 0.1 s in, the power countdown reads "29" and the icon is the grey one.
		Match(0.1f);
		Assert.Equal("29", Text("PlayerPowerTime"));
		Assert.Equal("ikona_min_grey", Find("PowerIcon").guiTexture.texture.name);
		// While paused, the countdown holds at "29" for 5 s. Another 30 unpaused seconds, about
		// 30.1 s of play in all, end it with an empty label and the coloured icon.
		PauseGame.paused = true;
		Seconds(5);
		Assert.Equal("29", Text("PlayerPowerTime"));
		PauseGame.paused = false;
		Seconds(30);
		Assert.True(PlayerMovementData.canCast);
		Assert.Equal("", Text("PlayerPowerTime"));
		Assert.Equal("ikona_min", Find("PowerIcon").guiTexture.texture.name);
		// Casting clears canCast and restarts the countdown at "29".
		Touch("SuperMove");
		Host.Frame();
		Assert.False(PlayerMovementData.canCast);
		Assert.Equal("29", Text("PlayerPowerTime"));
		Assert.Equal("ikona_min_grey", Find("PowerIcon").guiTexture.texture.name);
		NoExceptions();
	}

	[Fact]
	public void PowerCountdownResumesAfterAGoalAndStartsFullInAFreshMatch()
	{
		PlayerPrefs.SetFloat("GameTimer", 90);
		// The countdown runs for 10 s before the goal. Still reading "19" after the roughly 3 s
		// goal pause and the reload shows that it neither ran during the pause nor restarted on
		// reload.
		Match(10);
		Contact("Ball", "OppGoal", "Enter");
		Seconds(3.1f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal("19", Text("PlayerPowerTime"));
		Assert.Equal("1", Text("PlayerScore"));
		// Restart, unlike the goal reload, starts both countdowns again from "29".
		Click("Pause");
		Click("Restart");
		Host.Frame();
		Assert.Equal(("29", "29"), (Text("PlayerPowerTime"), Text("OpponentPowerTime")));
	}

	[Fact]
	public void TouchButtonsMoveJumpKickAndCast()
	{
		// JumpBar 3 is saved before the stats scene opens with a BuySkill tagged JumpBar. The jump
		// expected below is (5500 + 600 + 300) × 0.02 / 10 = 12.8.
		PlayerPrefs.SetInt("JumpBar", 3);
		Open("PlayerStats", () => Add<BuySkill>("BuyJump", "JumpBar"));
		Match();
		Rigidbody2D player = Body("playerSprite"), ball = Body("Ball");
		// A Began touch gives 1.1, and a Stationary touch on the next frame adds another 1.1 for
		// 2.2. A frame with no touch clears IsMoving.
		Touch("RightMove");
		Assert.Equal(1.1f, player.velocity.x, 3);
		Assert.True(Child("playerSprite", "sprites").FindChild("legs").GetComponent<Animator>().GetBool("IsMoving"));
		Touch("RightMove", TouchPhase.Stationary);
		Assert.Equal(2.2f, player.velocity.x, 3);
		Host.Frame();
		Assert.False(PlayerMovement.animator.GetBool("IsMoving"));
		Touch("JumpMove");
		Assert.Equal((5500 + 600 + 300) * 0.02f / 10, player.velocity.y, 3);

		// With no ball in the kick check, the kick leaves the ball still. After Enter and Stay,
		// the ball gets 1950 × 0.02 / 1.54 ≈ 25.325.
		Touch("KickMove");
		Assert.Equal(0f, ball.velocity.x);
		Contact(Child("playerSprite", "KickCheck").gameObject, Find("Ball"), "Enter", "Stay");
		Touch("KickMove");
		Assert.Equal(1950 * 0.02f / 1.54f, ball.velocity.x, 3);
		Assert.True(PlayerMovement.animator.GetBool("DidKick"));
		Assert.Contains(Find("SoundController").AudioSources().SelectMany(s => s.played), c => c.name == "kick");
		NoExceptions();
	}

	[Fact]
	public void SecondTapWithinTapTimeSprintsAndFrozenOrPausedPlayerIgnoresTouches()
	{
		Match();
		Rigidbody2D player = Body("playerSprite");
		// The second LeftMove comes 6 frames after the first, and the expected -23.1 is the first
		// tap's -1.1 plus a -22 sprint. The third tap, 11 frames later, adds only -1.1, for -24.2.
		Touch("LeftMove");
		Host.Frame(5);
		Touch("LeftMove");
		Assert.Equal(-1.1f - 22f, player.velocity.x, 3);
		Host.Frame(10);
		Touch("LeftMove");
		Assert.Equal(-1.1f - 22f - 1.1f, player.velocity.x, 3);

		// A touch while paused, and one while the player is under a cast freeze, both leave the
		// player still.
		player.velocity = Vector2.zero;
		PauseGame.paused = true;
		Touch("RightMove");
		PauseGame.paused = false;
		PowerData.supepower = Superpower.FREEZE;
		PlayerMovement.isCasted = true;
		Touch("RightMove");
		Assert.Equal(0f, player.velocity.x);
	}

	[Fact]
	public void GroundKickLiftsTheBallAndAHeaderHitsItAtTheHeadMultiplier()
	{
		Match();
		Rigidbody2D ball = Body("Ball");
		Contact(Child("playerSprite", "KickCheck").gameObject, Find("Ball"), "Enter", "Stay");
		// Space on the ground kicks the ball to (1850, 925) × 0.02 / 1.54 ≈ (24.026, 12.013) and
		// clears canKick.
		Host.Key(KeyCode.Space);
		Host.Frame();
		Assert.Equal((1850 * 0.02f / 1.54f, 925 * 0.02f / 1.54f), (ball.velocity.x, ball.velocity.y));
		Assert.False(BallKicker.canKick);

		ball.velocity = Vector2.zero;
		Contact(Child("playerSprite", "KickCheck").gameObject, Find("Ball"), "Stay");
		// Lifting the player off the ground clears grounded; with the ball out of the kick check,
		// Space then moves nothing.
		Find("playerSprite").transform.position = new Vector3(-5, 10, 0);
		Host.Frame();
		Assert.False(PlayerMovement.grounded);
		Contact(Child("playerSprite", "KickCheck").gameObject, Find("Ball"), "Exit");
		Host.Key(KeyCode.Space);
		Host.Frame();
		Assert.Equal(0f, ball.velocity.x);
		// A header scales the kick by 0.9, giving 1950 × 0.9 × 0.02 / 1.54 ≈ 22.792 with no lift.
		// In the air, RightMove gives 550 × 0.3 × 0.02 / 10 = 0.33.
		Contact(Child("playerSprite", "HeadCheck").gameObject, Find("Ball"), "Enter", "Stay");
		Touch("KickMove");
		Assert.Equal((1950 * 0.9f * 0.02f / 1.54f, 0f), (ball.velocity.x, ball.velocity.y), new Near());
		Touch("RightMove");
		Assert.Equal(550 * 0.3f * 0.02f / 10, Body("playerSprite").velocity.x, 3);
	}

	[Fact]
	public void PlayerMovementPushesOnlyWhileGroundedAtFullForce()
	{
		Match();
		var pm = Find("playerSprite").GetComponent<PlayerMovement>();
		// MoveRight on the ground gives 1. In the air, MoveLeft brings it to 0.7, which matches 1
		// less an airborne push of 0.3.
		pm.MoveRight();
		Host.Frame();
		Assert.Equal(1f, Body("playerSprite").velocity.x, 3);
		Find("playerSprite").transform.position = new Vector3(-5, 10, 0);
		Host.Frame();
		pm.MoveLeft();
		Host.Frame();
		Assert.Equal(0.7f, Body("playerSprite").velocity.x, 3);
	}

	[Fact]
	public void OpponentChasesTheBallJumpsForHighBallsAndKicksItTowardsThePlayerGoal()
	{
		Match();
		Rigidbody2D opponent = Body("Opponent"), ball = Body("Ball");
		// With the ball at x 8, right of the opponent's start at 5, the opponent should move
		// right. Its velocity is zeroed first, so only the next frame's push is measured.
		Find("Ball").transform.position = new Vector3(8, 1, 0);
		Host.Frame();
		opponent.velocity = Vector2.zero;
		Host.Frame();
		Assert.True(opponent.velocity.x > 0);
		Assert.True(Child("Opponent", "sprites").FindChild("legs").GetComponent<Animator>().GetBool("IsMoving"));

		// A high ball makes the opponent jump within a second.
		Find("Ball").transform.position = new Vector3(0, 10, 0);
		Seconds(1);
		Assert.True(opponent.velocity.y > 0);

		Find("Ball").transform.position = new Vector3(7, 1, 0);
		ball.velocity = Vector2.zero;
		GameObject kick = Child("Opponent", "KickCheck").gameObject;
		Contact(kick, Find("Ball"), "Enter", "Stay");
		Assert.True(OpponentBallKicker.ballInRange && OpponentBallKicker.canKick);
		Host.Frame();
		// up = √(2 × 9.81 × 7) ≈ 11.719 and the time 2 × up / 9.81 ≈ 2.389 s, so x = -25 / 2.389 ≈
		// -10.464. y adds a lift of 1850 × 0.66 × 0.02 / 1.54 ≈ 15.857, for ≈ 27.576.
		float up = Mathf.Sqrt(2 * 9.81f * 7), lift = 1850 * 0.66f * 0.02f / 1.54f;
		Assert.Equal((-25 / (2 * up / 9.81f), up + lift), (ball.velocity.x, ball.velocity.y), new Near());
		Assert.False(OpponentBallKicker.canKick);
		OpponentMovement.grounded = false;
		Contact(kick, Find("Ball"), "Exit");
		Assert.False(OpponentBallKicker.ballInRange);

		// Entering OppGoal with the kick check sets isMyGoalHit, and leaving it clears the flag.
		Contact(kick, Find("OppGoal"), "Enter");
		Assert.True(OpponentBallKicker.isMyGoalHit);
		Contact(kick, Find("OppGoal"), "Exit");
		Assert.False(OpponentBallKicker.isMyGoalHit);
		NoExceptions();
	}

	[Fact]
	public void FrozenOpponentDoesNothingUntilThePowerTimeEnds()
	{
		Match();
		PowerData.supepower = Superpower.FREEZE;
		PlayerMovementData.canCast = true;
		Find("Ball").transform.position = new Vector3(8, 1, 0);
		// Freeze shrinks the opponent to 0.65 on the touch frame and shows the ice block on the
		// next frame. The opponent stays still through 5.7 s, and by 6.1 s it is back to scale 1,
		// unfrozen and moving toward the ball at x 8.
		Touch("SuperMove");
		Assert.Equal(0.65f, Find("Opponent").transform.localScale.x, 4);
		Host.Frame();
		Assert.True(Child("Opponent", "iceBlock").gameObject.activeSelf);
		Body("Opponent").velocity = Vector2.zero;
		Seconds(5.7f);
		Assert.Equal(0f, Body("Opponent").velocity.x);
		Seconds(0.4f);
		Assert.Equal(1f, Find("Opponent").transform.localScale.x, 4);
		Assert.False(Child("Opponent", "iceBlock").gameObject.activeSelf);
		Assert.True(Body("Opponent").velocity.x > 0);
	}

	[Fact]
	public void EachPowerIsCastAndRestoredExactlyAndASecondCastLastsAsLong()
	{
		Match();
		Transform player = Find("playerSprite").transform, opponent = Find("Opponent").transform;
		var casts = new (Superpower, System.Func<bool>)[] {
			(Superpower.ENLARGE, () => player.localScale.x == 2 && PlayerMovementData.enlargeMovementMultiplier == 4),
			(Superpower.BELITTLE, () => opponent.localScale.x == 0.5f),
			(Superpower.SLOWDOWN, () => Body("Opponent").mass == 15 && Child("Opponent", "slow").gameObject.activeSelf) };
		// Each power is cast twice, and the second cast is checked against the same absolute
		// values as the first (scale 2, not 4), so a cast must be fully undone before the next
		// one. The checks come at 5.8 s and, once restored, at 6.2 s.
		foreach (var (power, casted) in casts)
			for (int cast = 0; cast < 2; cast++)
			{
				PowerData.supepower = power;
				PlayerMovementData.canCast = true;
				Touch("SuperMove");
				Seconds(5.8f);
				Assert.True(casted());
				Seconds(0.4f);
				Assert.Equal((1f, 1f, 1, 10f, false), (player.localScale.x, opponent.localScale.x, PlayerMovementData.enlargeMovementMultiplier,
					Body("Opponent").mass, Child("Opponent", "slow").gameObject.activeSelf));
			}
	}

	[Fact]
	public void OpponentCastsOnThePlayerAndThePlayerIsRestored()
	{
		Match();
		Transform player = Find("playerSprite").transform;
		foreach (var power in new[] { Superpower.FREEZE, Superpower.BELITTLE, Superpower.SLOWDOWN })
		{
			PowerData.supepower = power;
			OpponentMovement.canCast = true;
			// Ten frames after canCast is set, the opponent has cast on the player: scale 0.65 for
			// freeze, 0.5 for belittle, mass 15 for slowdown. By 6.1 s later, scale is 1, mass is
			// 10 and both markers are hidden.
			Host.Frame(10);
			Assert.False(OpponentMovement.canCast);
			Assert.True(PlayerMovement.isCasted);
			Assert.Equal(power == Superpower.FREEZE ? 0.65f : power == Superpower.BELITTLE ? 0.5f : 1f, player.localScale.x, 4);
			Assert.Equal(power == Superpower.SLOWDOWN ? 15f : 10f, Body("playerSprite").mass);
			Seconds(6.1f);
			Assert.False(PlayerMovement.isCasted);
			Assert.Equal((1f, 10f, false, false), (player.localScale.x, Body("playerSprite").mass,
				Child("playerSprite", "iceBlock").gameObject.activeSelf, Child("playerSprite", "slow").gameObject.activeSelf), new Near());
		}
	}

	[Fact]
	public void GoalCountsOnceReactsAndReloadsTheMatchKeepingTheScore()
	{
		Match();
		string stadium = SpriteName("Stadium");
		// Two goals in the same frame count once: the first one, giving 1–0.
		Contact("Ball", "OppGoal", "Enter");
		Contact("Ball", "PlayerGoal", "Enter");
		Host.Frame();
		Assert.Equal((1, 0), (Score.playerScore, Score.opponentScore));
		Assert.Equal("1", Text("PlayerScore"));
		Assert.True(Find("GoalLabel").activeSelf);
		Assert.True(PauseGame.paused);
		Assert.False(Find("playerSprite").GetComponent<PlayerMovement>().enabled || Find("Opponent").GetComponent<OpponentMovement>().enabled);
		Assert.True(Find("playerSprite").GetComponent<WinOrLooseAction>().win);
		Assert.True(Child("Opponent", "Tears").gameObject.activeSelf);
		Assert.Contains(Find("SoundController").AudioSources().SelectMany(s => s.played), c => c.name == "applause");
		// The goal label is still up at 2.9 s. By 3.1 s play is unpaused and the label is no
		// longer found, and after one more frame the reloaded scene keeps the score and the
		// stadium.
		Seconds(2.9f);
		Assert.True(Find("GoalLabel").activeSelf);
		Seconds(0.2f);
		Assert.False(PauseGame.paused);
		Assert.Null(Find("GoalLabel"));
		Host.Frame();
		Assert.Equal(("1", "0", 1), (Text("PlayerScore"), Text("OpponentScore"), Score.hasPlayerScored));
		Assert.Equal(stadium, SpriteName("Stadium"));
		// The kick-off after the player's goal sends the ball right at 200 × 0.02 / 1.54 ≈ 2.597;
		// after the opponent's goal below, it goes left.
		Assert.Equal(200 * 0.02f / 1.54f, Body("Ball").velocity.x, 3);

		Contact("Ball", "PlayerGoal", "Enter");
		Seconds(3.2f);
		Assert.Equal(("1", "1"), (Text("PlayerScore"), Text("OpponentScore")));
		Assert.True(Body("Ball").velocity.x < 0);
		NoExceptions();
	}

	[Fact]
	public void LateGoalsSetTheAchievementFlags()
	{
		Match();
		var timer = Find("GameTimer").GetComponent<GameTimer>();
		// With 12 s left, a player goal sets twenty, twentyWin, fifteen and fifteenWin, and the
		// equaliser clears only the two Win flags.
		timer.setTimeLeft(12);
		Score.AddPlayerPoint();
		Assert.Equal((true, true, true, true, false, false), (AchievementsData.twenty, AchievementsData.twentyWin, AchievementsData.fifteen,
			AchievementsData.fifteenWin, AchievementsData.ten, AchievementsData.revenge));
		Score.AddOpponentPoint();
		Assert.Equal((true, false, false), (AchievementsData.twenty, AchievementsData.twentyWin, AchievementsData.fifteenWin));
		// With 4 s left, the score goes from 1–1 to 1–2 and then 2–2. This sets five and revenge,
		// while fiveWin stays false with the score level.
		timer.setTimeLeft(4);
		Score.AddOpponentPoint();
		Score.AddPlayerPoint();
		Assert.Equal((true, true, false), (AchievementsData.five, AchievementsData.revenge, AchievementsData.fiveWin));
	}

	[Fact]
	public void BodiesAndTheBackKickerPushTheBall()
	{
		Match();
		Rigidbody2D ball = Body("Ball");
		// The player's body pushes the ball +x by 100 × 0.02 / 1.54 ≈ 1.299, and the opponent's
		// brings x back to 0. The back kicker lifts it by 2000 × 0.02 / 1.54 ≈ 25.974.
		Contact("Ball", "playerSprite", "Enter");
		Assert.Equal(100 * 0.02f / 1.54f, ball.velocity.x, 3);
		Contact("Ball", "Opponent", "Enter");
		Assert.Equal(0f, ball.velocity.x, 3);
		Contact("BackKicker", "Ball", "Enter");
		Assert.Equal(2000 * 0.02f / 1.54f, ball.velocity.y, 3);
	}

	[Fact]
	public void TimerCountsDownPausesAndEndsInTheResult()
	{
		Match(0.1f);
		// 0.1 s in, the label reads "89", and 10 s later "79"; 5 s of pause leave it at "79".
		Assert.Equal("89", Text("GameTimer"));
		Seconds(10);
		Assert.Equal("79", Text("GameTimer"));
		Click("Pause");
		Assert.True(PauseGame.paused && Find("PauseDialog").activeSelf);
		Seconds(5);
		Assert.Equal("79", Text("GameTimer"));
		Click("Resume");
		Assert.False(PauseGame.paused || Find("PauseDialog"));
		Score.AddPlayerPoint();
		// Half a second left runs out within 0.52 s: the label shows "0", the opponent stops and
		// the leading player wins. GameResult loads between 1.9 and 2.1 s later, with the
		// GameTimer pref back at 90.
		Find("GameTimer").GetComponent<GameTimer>().setTimeLeft(0.5f);
		Seconds(0.52f);
		Assert.Equal("0", Text("GameTimer"));
		Assert.False(Find("Opponent").GetComponent<OpponentMovement>().enabled);
		Assert.True(Find("playerSprite").GetComponent<WinOrLooseAction>().win);
		Seconds(1.9f);
		Assert.Equal("Game", Application.loadedLevelName);
		Seconds(0.2f);
		Assert.Equal("GameResult", Application.loadedLevelName);
		Assert.Equal(90f, PlayerPrefs.GetFloat("GameTimer"));
	}

	[Fact]
	public void CupDrawGetsThirtyMoreSecondsWithTheDrawLabelForASecondAndAHalf()
	{
		// A 1 s cup match is level at 0–0 after 1.1 s. The draw adds 30 s (label "29") and shows
		// the draw label, which goes between 1.4 and 1.6 s later without leaving the Game scene.
		GameData.mode = GameMode.CUP;
		PlayerPrefs.SetFloat("GameTimer", 1);
		Match(1.1f);
		Assert.Equal("29", Text("GameTimer"));
		Assert.True(Find("DrawLabel").activeSelf);
		Seconds(1.4f);
		Assert.True(Find("DrawLabel"));
		Seconds(0.2f);
		Assert.Null(Find("DrawLabel"));
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void RestartClearsTheScoreAndStartsFromNinetySeconds()
	{
		// Restart clears the opponent's goal and the 20 s already played: "0", "89", unpaused.
		Match(20);
		Score.AddOpponentPoint();
		Click("Pause");
		Click("Restart");
		Host.Frame();
		Assert.Equal(("0", "89", false), (Text("OpponentScore"), Text("GameTimer"), PauseGame.paused));
	}

	[Fact]
	public void WinnerJumpsOnLandingAndLoserCriesTearsThatFallAway()
	{
		Match();
		// Both sides win with opponent movement off: the player jumps at 6 and the opponent at 3.
		// Once off the ground, the player's 6 is not added to again.
		Find("Opponent").GetComponent<OpponentMovement>().enabled = false;
		Body("Opponent").velocity = Body("playerSprite").velocity = Vector2.zero;
		Find("playerSprite").GetComponent<WinOrLooseAction>().win = true;
		Find("Opponent").GetComponent<WinOrLooseAction>().win = true;
		Host.Frame();
		Assert.Equal((6f, 3f), (Body("playerSprite").velocity.y, Body("Opponent").velocity.y), new Near());
		Find("playerSprite").transform.position = new Vector3(-5, 10, 0);
		Host.Frame();
		Assert.Equal(6f, Body("playerSprite").velocity.y, 3);

		// The lose flag is cleared within one frame. 1 s later there are three left tears, the
		// first at x 4.6 (0.4 left of the opponent's start at 5) moving at (-8, 6). It is gone one
		// frame after touching the ground.
		Find("Opponent").GetComponent<WinOrLooseAction>().win = false;
		Find("Opponent").GetComponent<WinOrLooseAction>().loose = true;
		Host.Frame();
		Assert.False(Find("Opponent").GetComponent<WinOrLooseAction>().loose);
		Seconds(1);
		var tears = Host.objects.Where(o => o.name == "LeftTear(Clone)").ToList();
		Assert.Equal(3, tears.Count);
		Assert.Equal(4.6f, tears[0].transform.position.x, 3);
		Assert.Equal((-8f, 6f), (tears[0].rigidbody2D.velocity.x, tears[0].rigidbody2D.velocity.y), new Near());
		Host.Collide(tears[0], Find("Ground"));
		Host.Frame();
		Assert.False(tears[0]);
	}

	[Fact]
	public void SoundsGoToTheSecondSourceWhileTheFirstIsBusy()
	{
		Match(0.1f);
		// The start whistle takes source 0, and a kick right after goes to source 1; a second
		// later, applause uses source 0 again.
		var sources = Find("SoundController").AudioSources();
		Assert.Equal("whistle", sources[0].played.Single().name);
		SoundController.Static.PlayKick();
		Assert.Equal("kick", sources[1].played.Single().name);
		Seconds(1);
		SoundController.Static.PlayApplause();
		Assert.Equal("applause", sources[0].played.Last().name);
	}
}

static class SoundSources
{
	/// <summary>
	/// Returns the sources that the object's SoundController holds.
	/// </summary>
	public static AudioSource[] AudioSources(this GameObject o) { return o.GetComponent<SoundController>().audioSources; }
}

/// <summary>Compares floats and tuples of floats to three decimals.</summary>
class Near : System.Collections.Generic.IEqualityComparer<object>
{
	/// <summary>
	/// Two values are equal if their texts match, or if they match once every number in them (with
	/// optional sign, fraction and exponent) is rounded to three decimals. For example,
	/// "(22.7922077, 0)" and "(22.792, 0)" both become "(22.792, 0.000)".
	/// </summary>
	public new bool Equals(object a, object b) { return a.ToString() == b.ToString() || Round(a) == Round(b); }

	static string Round(object o)
	{
		return System.Text.RegularExpressions.Regex.Replace(o.ToString(), @"-?\d+(\.\d+)?(E-?\d+)?", m => System.Math.Round(double.Parse(m.Value), 3).ToString("F3"));
	}

	/// <summary>
	/// Every object gets the same hash, so any lookup through this comparer falls back to Equals.
	/// </summary>
	public int GetHashCode(object o) { return 0; }
}
