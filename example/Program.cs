// The start: does the engine host's part (the scene list, the objects each screen of this walk
// looks up or clicks, frames, clicks, a touch and a contact) and plays a friendly match through the
// game's scripts, printing each scene and what its labels show.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The order gives each scene's build index, since Host takes a scene's index from this list. A
	/// scene with no case in Build still loads, but only its header line is printed and it has no
	/// objects.
	/// </summary>
	static readonly string[] scenes = { "MainMenu", "FriendlyTeamChoose", "FriendlyPlayerChoose", "PlayerStats", "Game", "GameResult",
		"TeamChoose", "PlayerChoose", "Presenter", "CupDiagram", "LeagueTable", "ChoosePower", "Settings", "Shop", "Achievements", "DevelopPhysics" };

	/// <summary>
	/// This makes the object and sets its tag. When a parent is given, the object is hung under the
	/// parent's transform, so Host treats it as a child rather than a root object.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		var o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Label(string name, string tag = "Untagged")
	{
		GameObject o = Make(name, tag);
		o.AddComponent<UILabel>();
		return o;
	}

	/// <summary>
	/// The named object must exist and carry a UILabel at the moment of the call, or the chained
	/// calls fail.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	/// <summary>
	/// Main hands this method to Host as MakeScene, so it runs inside each LoadScene after the old
	/// scene's root objects are gone and before Awake is sent to the new ones.
	/// </summary>
	static void Build(string scene)
	{
		Console.WriteLine("== " + scene);
		switch (scene)
		{
			case "MainMenu":
				Make("CoinsHolder").AddComponent<CoinsController>();
				Label("CoinsAmount");
				Make("Friendly").AddComponent<StartFriendly>();
				break;
			case "FriendlyTeamChoose":
				Make("PlayerTeamImage", "PlayerTeamImage").AddComponent<SpriteRenderer>();
				Make("OpponentTeamImage", "OpponentTeamImage").AddComponent<SpriteRenderer>();
				Label("PlayerTeamName", "PlayerTeamName");
				Label("OpponentTeamName", "OpponentTeamName");
				Make("PlayerRight", "Player").AddComponent<SwichTeam>();
				Make("OpponentRight", "Opponent").AddComponent<SwichTeam>();
				Make("Next").AddComponent<StartFriendlyChoosePlayer>();
				break;
			case "FriendlyPlayerChoose":
				Make("PlayerCharacterImage", "PlayerCharacterImage").AddComponent<SpriteRenderer>();
				Label("PlayerCharacterName", "PlayerCharacterName");
				// The name PlayerRight was used in the previous scene too. Those root objects are
				// destroyed when this scene loads, so a lookup by name finds only this one.
				var choose = Make("PlayerRight", "PlayerArrow").AddComponent<PlayerChoose>();
				choose.speed = Label("Speed");
				choose.kick = Label("Kick");
				choose.jump = Label("Jump");
				choose.dash = Label("Dash");
				choose.power = Label("Power");
				choose.price = Label("Cost");
				var start = Make("Start");
				start.AddComponent<SpriteRenderer>();
				start.AddComponent<StartPlayerStats>();
				var shop = Make("ShoppingController").AddComponent<ShoppingController>();
				// The shop and the chooser share the same Cost label object rather than each
				// having a copy.
				shop.price = choose.price;
				shop.buyLabel = Make("BuyLabel");
				shop.coinsPanel = Make("CoinsPanel");
				shop.startButton = start;
				Make("GainCoins").AddComponent<GainCoins>();
				var buy = Make("Buy").AddComponent<BuyPlayer>();
				buy.googleAnalytics = buy.GetComponent<GoogleAnalyticsV3>();
				break;
			case "PlayerStats":
				Make("Play").AddComponent<StartMatch>();
				break;
			case "Game":
				BuildGame();
				break;
			case "GameResult":
				Label("PlayerResult").AddComponent<SetScoreForResult>();
				Label("OpponentResult").AddComponent<SetScoreForResult>();
				Label("Award").AddComponent<AddCoins>().awardLabel = GameObject.Find("Award");
				Make("Continue").AddComponent<HandleContinue>();
				break;
		}
	}

	/// <summary>
	/// This builds one side of the match. The player and the opponent differ only in their movement
	/// script and in the tags of their two kick checks; everything else is shared.
	/// </summary>
	static GameObject Side(string name, string tag, float x, bool opponent)
	{
		GameObject body = Make(name, tag);
		body.transform.position = new Vector3(x, 1, 0);
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<CircleCollider2D>();
		Make("legs", "Untagged", Make("sprites", "Untagged", body)).AddComponent<Animator>();
		GameObject ground = Make("GroundCheck", "Untagged", body);
		// The body sits at y 1, so this check sits at world y 0, inside the ground box (50 wide, 1
		// high, at the origin, spanning y −0.5 to 0.5).
		ground.transform.localPosition = new Vector3(0, -1, 0);
		GameObject head = Make("head", "Untagged", body);
		var tears = Make(name + "Tears", "Untagged", body);
		var spawn = tears.AddComponent<SpawnTears>();
		spawn.leftTear = Tear("LeftTear");
		spawn.rightTear = Tear("RightTear");
		tears.SetActive(false);
		var action = body.AddComponent<WinOrLooseAction>();
		// The mask 1 << 8 is 256. Physics2D.OverlapCircle tests (256 & (1 << layer)) != 0, which
		// holds only for objects on layer 8, that is, the Ground made in BuildGame.
		action.whatIsGround = 1 << 8;
		action.tearsSpawner = tears;
		action.isOpponent = opponent;
		if (opponent)
		{
			var om = body.AddComponent<OpponentMovement>();
			om.groundCheck = ground.transform;
			om.whatIsGround = 1 << 8;
			om.head = head;
			om.iceBlock = Make("iceBlock", "Untagged", body);
			om.slow = Make("slow", "Untagged", body);
			Make("KickCheck", "KickCheckOpponent", body).AddComponent<OpponentBallKicker>().head = head;
			Make("HeadKickCheck", "HeadOpponent", body).AddComponent<OpponentBallKicker>().head = head;
		}
		else
		{
			var pm = body.AddComponent<PlayerMovement>();
			pm.groundCheck = ground.transform;
			pm.whatIsGround = 1 << 8;
			pm.head = head;
			pm.iceBlock = Make("iceBlock", "Untagged", body);
			pm.slow = Make("slow", "Untagged", body);
			Make("KickCheck", "KickCheck", body).AddComponent<BallKicker>();
			Make("HeadCheck", "Head", body).AddComponent<BallKicker>();
		}
		return body;
	}

	static GameObject Tear(string name)
	{
		// Host.Prefab makes an object outside the scene, to be copied with Instantiate, so the
		// tears are not live scene objects themselves.
		GameObject tear = Host.Prefab(name);
		tear.AddComponent<Rigidbody2D>();
		tear.AddComponent<TearPhysics>();
		return tear;
	}

	static void BuildGame()
	{
		var ground = Make("Ground");
		// This layer has to match the 1 << 8 masks that Side gives the ground checks.
		ground.layer = 8;
		ground.AddComponent<BoxCollider2D>().size = new Vector2(50, 1);
		Side("playerSprite", "Player", -5, false);
		Side("Opponent", "Opponent", 5, true);
		var sound = Make("SoundController").AddComponent<SoundController>();
		sound.audioSources = new[] { sound.gameObject.AddComponent<AudioSource>(), sound.gameObject.AddComponent<AudioSource>() };
		var ball = Make("Ball", "Ball");
		ball.transform.position = new Vector3(0, 5, 0);
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<CircleCollider2D>();
		ball.AddComponent<BallMovement>().GoalLabel = Make("GoalLabel");
		Make("PlayerGoal", "PlayerGoal").AddComponent<BoxCollider2D>();
		Make("OppGoal", "OppGoal").AddComponent<BoxCollider2D>();
		var timer = Label("GameTimer", "GameTimer").AddComponent<GameTimer>();
		timer.roundTime = 90;
		timer.drawLabel = Make("DrawLabel");
		Make("Score").AddComponent<Score>();
		Label("PlayerScore");
		Label("OpponentScore");
		// The position is given in screen fractions, and pixelInset is an offset in pixels. By
		// GUITexture.HitTest the button covers 0.9·width ± 40 by 0.1·height ± 40, so Main's touch
		// at (0.9·width, 0.1·height) lands in its centre.
		var right = Make("RightMove", "RightMove");
		right.transform.position = new Vector3(0.9f, 0.1f, 0);
		right.AddComponent<GUITexture>().pixelInset = new Rect(-40, -40, 80, 80);
		right.AddComponent<TouchButtonLogic>();
	}

	static int Main()
	{
		// Both must be set before LoadScene: it looks the name up in Scenes and only logs "not in
		// the build" if it is missing, and it calls MakeScene to fill the scene.
		Host.Scenes = scenes;
		Host.MakeScene = Build;
		Host.LoadScene("MainMenu");
		// Start is sent only during a frame, so labels that scripts fill in Start are read after
		// this frame.
		Host.Frame();
		Console.WriteLine("coins: " + Text("CoinsAmount"));
		Host.Click(GameObject.Find("Friendly"));

		// A scene load asked for during a frame takes place at that frame's end. This extra frame
		// is what sends Start to the new scene's objects before they are read or clicked.
		Host.Frame();
		Host.Click(GameObject.Find("PlayerRight"));
		Host.Click(GameObject.Find("OpponentRight"));
		Host.Click(GameObject.Find("OpponentRight"));
		Console.WriteLine("teams: " + Text("PlayerTeamName") + " vs " + Text("OpponentTeamName"));
		Host.Click(GameObject.Find("Next"));

		Host.Frame();
		Console.WriteLine("character: " + Text("PlayerCharacterName") + ", speed " + Text("Speed") + ", cost " + Text("Cost")
			+ ", start button " + GameObject.Find("Start").GetComponent<SpriteRenderer>().sprite.name);
		while (CoinsController.controller.getCoins() < int.Parse(Text("Cost"))) Host.Click(GameObject.Find("GainCoins"));
		Console.WriteLine("coins after GainCoins: " + CoinsController.controller.getCoins());
		Host.Click(GameObject.Find("Buy"));
		Console.WriteLine("bought: coins " + CoinsController.controller.getCoins() + ", start button "
			+ GameObject.Find("Start").GetComponent<SpriteRenderer>().sprite.name);
		Host.Click(GameObject.Find("Start"));

		Host.Click(GameObject.Find("Play"));
		Host.Frame();
		// Touches last for one frame only: Frame clears them after LateUpdate.
		Host.Touch(new Touch { position = new Vector2(0.9f * Screen.width, 0.1f * Screen.height), phase = TouchPhase.Began });
		Host.Frame();
		Console.WriteLine("touch on RightMove: player velocity " + GameObject.Find("playerSprite").rigidbody2D.velocity);
		// Trigger sends OnTriggerEnter2D to both objects, each getting the other's collider.
		Host.Trigger(GameObject.Find("Ball"), GameObject.Find("OppGoal"), "Enter");
		Host.Frame();
		Console.WriteLine("ball in OppGoal: goal label shown " + GameObject.Find("GoalLabel").activeSelf + ", score "
			+ Text("PlayerScore") + "-" + Text("OpponentScore") + ", time " + Text("GameTimer"));
		while (Application.loadedLevelName == "Game") Host.Frame();
		Host.Frame();

		Console.WriteLine("result " + Text("PlayerResult") + "-" + Text("OpponentResult") + ", " + Text("Award"));
		Host.Click(GameObject.Find("Continue"));
		Host.Frame();
		Console.WriteLine("coins: " + Text("CoinsAmount"));
		// Send catches exceptions thrown by messages and logs them, and play goes on, so they show
		// up only here.
		foreach (string line in Host.Log)
			if (line.StartsWith("Exception")) Console.WriteLine(line);
		// The exit code is 0 only when the walk ends back on MainMenu.
		return Application.loadedLevelName == "MainMenu" ? 0 : 1;
	}
}
