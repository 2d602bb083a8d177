/*
 * Tests the team, character, shop and stats screens. Each test builds a scene's objects in code,
 * opens it, clicks named objects, and then checks label texts, sprite names, PlayerPrefs values
 * and static data. Each scene builder adds the renderers, labels and scripts a screen needs and
 * links their fields to one another. Open, Click, Text and SpriteName are inherited. Several tests
 * set choices on CharactersData before opening a scene, so the scene starts from those values, and
 * most tests end with NoExceptions.
 */
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class ChoiceTests : GameTest
{
	/// <summary>
	/// Builds the team screen: an image and a name label for each side, plus a left and a right
	/// SwichTeam arrow per side, each added with its side as the second argument.
	/// </summary>
	static void TeamChoose()
	{
		Add<SpriteRenderer>("PlayerTeamImage", "PlayerTeamImage");
		Add<SpriteRenderer>("OpponentTeamImage", "OpponentTeamImage");
		Label("PlayerTeamName", "PlayerTeamName");
		Label("OpponentTeamName", "OpponentTeamName");
		foreach (string side in new[] { "Player", "Opponent" })
		{
			Add<SwichTeam>(side + "Left", side);
			Add<SwichTeam>(side + "Right", side);
		}
	}

	[Fact]
	public void TeamArrowsStepThroughTheTeamsWrappingAtBothEndsAndSaveThem()
	{
		Open("TeamChoose", TeamChoose);
		// The player starts on team 0, so one step left wraps to the last team, 31, which means
		// the list holds 32 teams.
		Click("PlayerLeft");
		Assert.Equal(("Iran", "flagIran", 31), (Text("PlayerTeamName"), SpriteName("PlayerTeamImage"), CharactersData.getChosenPlayerTeamID()));
		// Two steps right from 31 pass through 0 and land on 1, which shows the wrap at the top
		// end.
		Click("PlayerRight");
		Click("PlayerRight");
		Assert.Equal(("Argentine", "flagArgentine", 1), (Text("PlayerTeamName"), SpriteName("PlayerTeamImage"), CharactersData.getChosenPlayerTeamID()));
		// The opponent also starts on team 0, so 22 steps right give id 22.
		for (int i = 0; i < 22; i++) Click("OpponentRight");
		Assert.Equal(("Ivory Coast", "flagIvory Coast", 22), (Text("OpponentTeamName"), SpriteName("OpponentTeamImage"), CharactersData.getChosenOpponentTeamID()));
		// Ten more steps make 32 in all, a full lap back to team 0.
		for (int i = 22; i < 32; i++) Click("OpponentRight");
		Assert.Equal(("Croatia", 0), (Text("OpponentTeamName"), CharactersData.getChosenOpponentTeamID()));
		// One step left from 0 wraps to 31, the opponent id checked in PlayerPrefs below.
		Click("OpponentLeft");
		// The saved ids are checked only after the scene change, which Host.Frame carries out
		// because LoadLevel takes effect at the end of the frame.
		Application.LoadLevel("PlayerChoose");
		Host.Frame();
		Assert.Equal((1, 31), (PlayerPrefs.GetInt("PlayerTeamID"), PlayerPrefs.GetInt("OpponentTeamID")));

		// On a second visit both sides start from team 0 again, not from the saved ids. One step
		// right gives 1, and the untouched opponent is saved as 0.
		Open("TeamChoose", TeamChoose);
		Click("PlayerRight");
		Assert.Equal(("Argentine", 1), (Text("PlayerTeamName"), CharactersData.playerTeamID));
		Application.LoadLevel("PlayerChoose");
		Host.Frame();
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("PlayerTeamID"), PlayerPrefs.GetInt("OpponentTeamID")));
		NoExceptions();
	}

	/// <summary>
	/// Builds the character screen. Three PlayerChoose arrows share the six stat labels, and Start
	/// gets StartPlayerStats. The shop controller, the dialog's hide script and the close button's
	/// show script all point at the same labels, arrows and panels.
	/// </summary>
	static void PlayerChoose()
	{
		Add<SpriteRenderer>("PlayerCharacterImage", "PlayerCharacterImage");
		Add<SpriteRenderer>("OpponentCharacterImage", "OpponentCharacterImage");
		Label("PlayerCharacterName", "PlayerCharacterName");
		Label("OpponentCharacterName", "OpponentCharacterName");
		GameObject[] stats = { Label("Speed"), Label("Kick"), Label("Jump"), Label("Dash"), Label("Power"), Label("Cost") };
		// OpponentLeft gets no PlayerChoose; it is a bare object made below, used only by the hide
		// and show scripts.
		foreach (string arrow in new[] { "PlayerLeft", "PlayerRight", "OpponentRight" })
		{
			var choose = Add<PlayerChoose>(arrow, arrow.StartsWith("Player") ? "PlayerArrow" : "OpponentArrow");
			choose.speed = stats[0];
			choose.kick = stats[1];
			choose.jump = stats[2];
			choose.dash = stats[3];
			choose.power = stats[4];
			choose.price = stats[5];
		}
		var start = Add<SpriteRenderer>("Start").gameObject;
		start.AddComponent<StartPlayerStats>();
		var shop = Add<ShoppingController>("ShoppingController");
		shop.price = stats[5];
		shop.buyLabel = Make("BuyLabel");
		shop.coinsPanel = Make("CoinsPanel");
		shop.startButton = start;
		var dialog = Make("ShopDialog");
		var hide = dialog.AddComponent<HideObjectsWhenDialogDisplayed>();
		var show = Add<ShowObjectsWhenDialogClosed>("CloseDialog");
		show.shopDialog = dialog;
		show.shopLabel = Make("ShopLabel");
		hide.buyThisLabel = show.buyThisLabel = shop.buyLabel;
		hide.buyPanel = show.buyPanel = shop.coinsPanel;
		hide.buyPanelLabel = show.buyPanelLabel = stats[5];
		// Find matches by name among active objects, so these arrows and labels must already exist
		// and be active here.
		hide.arrowLeft = show.arrowLeft = GameObject.Find("PlayerLeft");
		hide.arrowRight = show.arrowRight = GameObject.Find("PlayerRight");
		hide.arrowLeftOpponent = show.arrowLeftOpponent = Make("OpponentLeft");
		hide.arrowRightOpponent = show.arrowRightOpponent = GameObject.Find("OpponentRight");
		hide.characterLabel = show.characterLabel = GameObject.Find("PlayerCharacterName");
		hide.characterLabelOpponent = show.characterLabelOpponent = GameObject.Find("OpponentCharacterName");
		// The dialog and shop label start hidden; the too-few-coins test expects Buy to show them.
		dialog.SetActive(false);
		show.shopLabel.SetActive(false);
		var buy = Add<BuyPlayer>("Buy");
		// The GoogleAnalyticsV3 on Buy must already exist, because the purchase test reads its
		// recorded hits.
		buy.googleAnalytics = buy.GetComponent<GoogleAnalyticsV3>();
		buy.shopDialog = dialog;
		buy.shopLabel = show.shopLabel;
		Add<CoinsController>("CoinsHolder");
	}

	[Fact]
	public void CharacterArrowsStepTheCharacterWithItsHeadNameAndStats()
	{
		CharactersData.setChosenPlayerTeamID(1);
		CharactersData.setChosenOpponentTeamID(12);
		Open("PlayerChoose", PlayerChoose);
		// The head sprite name is the team id in two digits followed by the character id in two
		// digits: team 1 with character 2 gives 0102, and the resource name adds the heads/
		// prefix.
		Assert.Equal(("0102", "Gonzalo Higuaín", "heads/0102", 2), (SpriteName("PlayerCharacterImage"), Text("PlayerCharacterName"),
			CharactersData.getChoosenPlayerCharacterResourceName(), CharactersData.getPlayerCharacterID()));
		Assert.Equal(("5", "5", "6", "5", "5", "6500"), (Text("Speed"), Text("Kick"), Text("Jump"), Text("Dash"), Text("Power"), Text("Cost")));
		// Right from character 2 gives 0, and left from 0 gives 2, so team 1 wraps over three
		// characters, 0 to 2.
		Click("PlayerRight");
		Assert.Equal(("0100", "Lineli Mesio", 0), (SpriteName("PlayerCharacterImage"), Text("PlayerCharacterName"), CharactersData.getPlayerCharacterID()));
		Assert.Equal(("9", "7", "9750"), (Text("Speed"), Text("Jump"), Text("Cost")));
		Click("PlayerLeft");
		Assert.Equal(("0102", 2), (SpriteName("PlayerCharacterImage"), CharactersData.getPlayerCharacterID()));
		Click("PlayerLeft");
		Assert.Equal(("0101", 1), (SpriteName("PlayerCharacterImage"), CharactersData.getPlayerCharacterID()));
		// One step right on the opponent arrow lands on team 12's character 0, so the head is
		// 1200.
		Click("OpponentRight");
		Assert.Equal(("1200", "Mile Jedi", "heads/1200", 0), (SpriteName("OpponentCharacterImage"), Text("OpponentCharacterName"),
			CharactersData.getChoosenOpponentCharacterResourceName(), CharactersData.getChoosenOpponentCharacterID()));
		NoExceptions();
	}

	[Fact]
	public void HeadThatCannotBeLoadedShowsTheDefaultHead()
	{
		CharactersData.setChosenPlayerTeamID(40);
		Open("PlayerChoose", PlayerChoose);
		// The sprite shown is 0000 for team 40, even though the name and the resource name
		// heads/4000 follow the chosen team.
		Assert.Equal("0000", SpriteName("PlayerCharacterImage"));
		Click("PlayerRight");
		Assert.Equal(("0000", "Mate Maleš", "heads/4000"), (SpriteName("PlayerCharacterImage"), Text("PlayerCharacterName"),
			CharactersData.getChoosenPlayerCharacterResourceName()));
	}

	[Fact]
	public void LaterScreensShowTheChosenSides()
	{
		// The Presenter scene reads these stored choices. The player's head uses the resource name
		// set here, the name label shows team 2's name, and opponent team 15 shows head 1500 with
		// character 0.
		CharactersData.setChosenPlayerTeamID(2);
		CharactersData.playerTeamID = 2;
		CharactersData.setChoosenPlayerCharacterResourceName("playerUsa0");
		CharactersData.setChosenOpponentTeamID(15);
		Open("Presenter", () =>
		{
			Add<SpriteRenderer>("PlayerCharacterImage", "PlayerCharacterImage");
			Label("PlayerCharacterName", "PlayerCharacterName");
			Add<SpriteRenderer>("OpponentCharacterImage", "OpponentCharacterImage");
			Label("OpponentCharacterName", "OpponentCharacterName");
			Add<SetOpponentData>("OpponentData").gameObject.AddComponent<SpriteRenderer>();
			Add<PlayerCharacterSetter>("PlayerSetter");
			Add<OpponentSelector>("OpponentSetter");
		});
		Assert.Equal(("playerUsa0", "Usa"), (SpriteName("PlayerCharacterImage"), Text("PlayerCharacterName")));
		Assert.Equal(("1500", "Portugal", 0), (SpriteName("OpponentCharacterImage"), Text("OpponentCharacterName"), CharactersData.getChoosenOpponentCharacterID()));
		Assert.Equal("1500", SpriteName("OpponentData"));

		// In the game scene the heads repeat the chosen sprites. The player's body uses the usa
		// sprite while the opponent's falls back to default. The opponent's body is mirrored and
		// shrunk to x scale -0.38 against the player's 1, and each flag sprite is flag followed by
		// the team name.
		Open("Game", () =>
		{
			foreach (string side in new[] { "Player", "Opponent" })
			{
				var head = Add<SpriteRenderer>(side + "Head", side + "Head");
				head.gameObject.AddComponent<SetHeadInGame>();
				var body = Add<SpriteRenderer>(side + "Body", side + "Body").gameObject.AddComponent<TextureLoader>();
				body.usa = new Sprite { name = "usa" };
				body.defaultSprite = new Sprite { name = "default" };
				Add<SpriteRenderer>(side + "Flag").gameObject.AddComponent<SetFlagInGame>();
			}
		});
		Assert.Equal(("playerUsa0", "1500"), (SpriteName("PlayerHead"), SpriteName("OpponentHead")));
		Assert.Equal(("usa", "default"), (SpriteName("PlayerBody"), SpriteName("OpponentBody")));
		Assert.Equal((1f, -0.38f), (GameObject.Find("PlayerBody").transform.localScale.x, GameObject.Find("OpponentBody").transform.localScale.x));
		Assert.Equal(("flagUsa", "flagPortugal"), (SpriteName("PlayerFlag"), SpriteName("OpponentFlag")));

		// The result screen shows the same two flags as the game scene.
		Open("GameResult", () => { Add<SpriteRenderer>("PlayerFlag").gameObject.AddComponent<SetFlagForResult>(); Add<SpriteRenderer>("OpponentFlag").gameObject.AddComponent<SetFlagForResult>(); });
		Assert.Equal(("flagUsa", "flagPortugal"), (SpriteName("PlayerFlag"), SpriteName("OpponentFlag")));
		NoExceptions();
	}

	[Fact]
	public void SurvivalDrawsARandomOpponentTeamOtherThanThePlayers()
	{
		// In survival mode, for each player team from 0 to 19, the selector must draw a different
		// opponent team. Its head is the team id in two digits followed by 00, so opponent 7 shows
		// 0700.
		GameData.mode = GameMode.SURVIVAL;
		for (int i = 0; i < 20; i++)
		{
			CharactersData.setChosenPlayerTeamID(i);
			Open("Presenter", () => { Add<SpriteRenderer>("OpponentCharacterImage", "OpponentCharacterImage"); Label("OpponentCharacterName", "OpponentCharacterName"); Add<OpponentSelector>("Selector"); });
			int opponent = CharactersData.getChosenOpponentTeamID();
			Assert.NotEqual(i, opponent);
			Assert.Equal((opponent.ToString("00") + "00", CharactersData.getTeamNameForID(opponent)), (SpriteName("OpponentCharacterImage"), Text("OpponentCharacterName")));
		}
	}

	[Fact]
	public void BuyingACharacterTakesTheCoinsAndUnlocksTheStartButton()
	{
		CharactersData.setChosenPlayerTeamID(1);
		// 7000 coins cover team 1's character 2, whose cost shows as 6500 in the stats test.
		// Buying leaves 500.
		PlayerPrefs.SetInt("coins", 7000);
		Open("PlayerChoose", PlayerChoose);
		Assert.Equal("button_start_grey", SpriteName("Start"));
		Assert.True(GameObject.Find("BuyLabel") && GameObject.Find("CoinsPanel"));
		// While the Start sprite is button_start_grey, clicking it keeps the PlayerChoose scene.
		Click("Start");
		Assert.Equal("PlayerChoose", Application.loadedLevelName);
		Click("Buy");
		Assert.Equal(500, CoinsController.controller.getCoins());
		// A purchase is saved as PlayerPrefs key heads/0102 set to 1. Start then turns to
		// button_start, and the buy label, coins panel and cost label disappear.
		Assert.Equal(1, PlayerPrefs.GetInt("heads/0102"));
		Assert.Equal("button_start", SpriteName("Start"));
		Assert.False(GameObject.Find("BuyLabel") || GameObject.Find("CoinsPanel") || GameObject.Find("Cost"));
		// Hit 1 on the Buy object's analytics records the purchase, with category PlayerBuy, label
		// Buy and the head's resource name as its action.
		var hit = (EventHitBuilder)GameObject.Find("Buy").GetComponent<GoogleAnalyticsV3>().hits[1];
		Assert.Equal(("PlayerBuy", "Buy", "heads/0102"), (hit.category, hit.label, hit.action));
		// Stepping to character 0, which is not bought, greys Start again, and stepping back
		// restores it.
		Click("PlayerRight");
		Assert.Equal("button_start_grey", SpriteName("Start"));
		Click("PlayerLeft");
		Assert.Equal("button_start", SpriteName("Start"));

		// Buying playerUsa1 through CharacterBuyer also marks heads/0100 as bought.
		var buyer = new CharacterBuyer();
		Assert.Equal(0, buyer.IsCharachterBought("playerUsa1"));
		buyer.BuyCharacter("playerUsa1");
		Assert.Equal((1, 1), (buyer.IsCharachterBought("playerUsa1"), buyer.IsCharachterBought("heads/0100")));
		NoExceptions();
	}

	[Fact]
	public void TooFewCoinsShowTheShopDialogUntilItIsClosed()
	{
		// With 3499 coins, Buy leaves the coins unchanged and opens the shop dialog with its
		// label. It hides the buy label, the coins panel, the cost label, all four arrows and both
		// name labels, and CloseDialog brings them all back.
		PlayerPrefs.SetInt("coins", 3499);
		Open("PlayerChoose", PlayerChoose);
		Click("Buy");
		Assert.Equal(3499, CoinsController.controller.getCoins());
		Assert.True(GameObject.Find("ShopDialog") && GameObject.Find("ShopLabel"));
		foreach (string hidden in new[] { "BuyLabel", "CoinsPanel", "Cost", "PlayerLeft", "PlayerRight", "OpponentLeft", "OpponentRight", "PlayerCharacterName", "OpponentCharacterName" })
			Assert.Null(GameObject.Find(hidden));
		Click("CloseDialog");
		Assert.False(GameObject.Find("ShopDialog") || GameObject.Find("ShopLabel"));
		foreach (string shown in new[] { "BuyLabel", "CoinsPanel", "Cost", "PlayerLeft", "PlayerRight", "OpponentLeft", "OpponentRight", "PlayerCharacterName", "OpponentCharacterName" })
			Assert.NotNull(GameObject.Find(shown));
		NoExceptions();
	}

	[Fact]
	public void StatsScreenShowsTheCharactersBonusesAndSkillPrices()
	{
		CharactersData.setChosenPlayerTeamID(3);
		CharactersData.setChosenOpponentTeamID(4);
		CharactersData.setChoosenOpponentCharacterID(2);
		Open("PlayerChoose", () => Add<SpriteRenderer>("Start").gameObject.AddComponent<StartPlayerStats>());
		// The sprite is set to button_start so that the Start click moves on to PlayerStats; with
		// button_start_grey the purchase test shows the click staying put.
		GameObject.Find("Start").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("button_start");
		Click("Start");
		Assert.Equal("PlayerStats", Application.loadedLevelName);
		// Leaving stores team 3's character stats for the player and team 4 character 2's stats
		// for the opponent.
		Assert.Equal(new[] { 7, 6, 7, 8, 7 }, PlayerMovementData.playerCharacterStats);
		Assert.Equal(new[] { 5, 5, 6, 5, 5 }, OpponentMovement.opponentStats);
		Assert.Equal(7, GameData.levelToBackFromPlayerStats);

		// The skill prices asserted in these tests fit 150 plus 50 per bar already bought. KickBar
		// 3 gives 300, and the unset SpeedBar counts as 0 and gives 150.
		PlayerPrefs.SetInt("KickBar", 3);
		Open("PlayerStats", () =>
		{
			foreach (string stat in new[] { "Speed", "Kick", "Jump", "Dash", "PowerUp" })
				Label(stat + "Bonus").AddComponent<SetCharacterPowerLabel>();
			Label("SpeedCoins").AddComponent<SkillCoinsLabelSetter>();
			Label("KickCoins").AddComponent<SkillCoinsLabelSetter>();
		});
		// Each bonus label is a plus sign followed by the player character's matching stat.
		Assert.Equal(("+7", "+6", "+7", "+8", "+7"), (Text("SpeedBonus"), Text("KickBonus"), Text("JumpBonus"), Text("DashBonus"), Text("PowerUpBonus")));
		Assert.Equal(("150", "300"), (Text("SpeedCoins"), Text("KickCoins")));
		NoExceptions();
	}

	[Fact]
	public void BuyingASkillPaysItsPriceAndRaisesTheBonus()
	{
		// With 350 coins and JumpBar at 1, the jump skill opens at 100 and its price at 200.
		PlayerPrefs.SetInt("coins", 350);
		PlayerPrefs.SetInt("JumpBar", 1);
		Open("PlayerStats", () =>
		{
			Add<CoinsController>("CoinsHolder");
			Label("JumpCoins").AddComponent<SkillCoinsLabelSetter>();
			Add<BuySkill>("BuyJump", "JumpBar");
			Add<BuySkill>("BuySpeed", "SpeedBar");
		});
		Assert.Equal((100f, 0f), (CalculateAndSetSkillsForPlayer.jump, CalculateAndSetSkillsForPlayer.speed));
		Assert.Equal("200", Text("JumpCoins"));
		// Buying jump spends 200, leaving 150. JumpBar rises to 2, jump doubles to 200, and the
		// next price shows 250.
		Click("BuyJump");
		Assert.Equal((150, 2, 200f, "250"), (CoinsController.controller.getCoins(), PlayerPrefs.GetInt("JumpBar"), CalculateAndSetSkillsForPlayer.jump, Text("JumpCoins")));
		// 150 coins are below the 250 price, so a second click changes nothing.
		Click("BuyJump");
		Assert.Equal((150, 2), (CoinsController.controller.getCoins(), PlayerPrefs.GetInt("JumpBar")));
		// Speed at bar 0 costs 150, which spends the last coins and sets SpeedBar to 1 and speed
		// to 1.
		Click("BuySpeed");
		Assert.Equal((0, 1, 1f), (CoinsController.controller.getCoins(), PlayerPrefs.GetInt("SpeedBar"), CalculateAndSetSkillsForPlayer.speed));
		NoExceptions();
	}
}
