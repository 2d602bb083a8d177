/*
 * Scene loading: ordinary objects die on a scene change, while the kept components survive and
 * keep only their first copy when the scene that made them loads again. The start button's scale
 * pulse ends back at full size.
 */
using UnityEngine;
using Xunit;

public class EngineTests : GameTest
{
	[Fact]
	public void SceneChangeDestroysSceneObjectsButKeepsOneCopyOfEachSingleton()
	{
		var made = new System.Collections.Generic.List<GameObject>();
		scenes["MainMenu"] = () =>
		{
			made.Add(Add<CoinsController>("CoinsHolder").gameObject);
			made.Add(Add<ButtonsSingleton>("Buttons").gameObject);
			made.Add(Add<AchievementsDataSingleton>("Achievements").gameObject);
			made.Add(Add<DontDestroy>("Music").gameObject);
			made.Add(Make("Title"));
		};
		Host.LoadScene("MainMenu");
		Host.Frame();
		Application.LoadLevel("Settings");
		// LoadLevel takes effect on the next frame, so the title still exists here.
		Assert.True(made[4]);
		Host.Frame();
		Assert.Equal("Settings", Application.loadedLevelName);
		Assert.False(made[4]);
		Assert.True(made[0] && made[1] && made[2] && made[3]);

		// Index 0 of the scene list is MainMenu, so its builder runs again and appends entries 5
		// to 9 to made.
		Application.LoadLevel(0);
		Host.Frame();
		Assert.True(made[0] && made[1] && made[2]);
		// Entries 5 to 7 are the second copies of the first three components; the new Title at 9
		// stays.
		Assert.False(made[5] || made[6] || made[7]);
		Assert.True(made[9]);
		Assert.Same(made[0], GameObject.Find("CoinsHolder"));
		NoExceptions();
	}

	[Fact]
	public void StartButtonPulsesItsScaleAndComesBack()
	{
		Open("MainMenu", () => Add<StartButtonScale>("Start"));
		Transform start = GameObject.Find("Start").transform;
		Seconds(0.24f);
		Assert.Equal(0.75f, start.localScale.x, 1);
		Seconds(0.25f);
		Assert.Equal(0.5f, start.localScale.y, 1);
		Seconds(0.5f);
		Assert.Equal(1f, start.localScale.x, 1);
	}
}
