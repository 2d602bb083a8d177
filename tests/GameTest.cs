using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine and from the game's statics as the program starts them,
/// with the build's scene list; a test gives the scenes it plays their objects.
/// </summary>
public abstract class GameTest
{
	protected readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

	protected GameTest()
	{
		Host.Reset();
		foreach (Type t in typeof(CoinsController).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition || t.IsDefined(typeof(CompilerGeneratedAttribute), false)) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer == null) continue;
			// Runs the static initializer again, as at the program's start (reflection's Invoke would not).
			var init = new DynamicMethod("init", null, Type.EmptyTypes, typeof(GameTest).Module, true);
			ILGenerator il = init.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			init.Invoke(null, null);
		}
		Host.Scenes = new[] { "MainMenu", "FriendlyTeamChoose", "FriendlyPlayerChoose", "PlayerStats", "Game", "GameResult", "TeamChoose",
			"PlayerChoose", "Presenter", "CupDiagram", "LeagueTable", "ChoosePower", "Settings", "Shop", "Achievements", "DevelopPhysics" };
		Host.MakeScene = name => { if (scenes.ContainsKey(name)) scenes[name](); };
	}

	/// <summary>Gives the scene its objects, loads it and runs its first frame.</summary>
	protected void Open(string scene, Action make)
	{
		scenes[scene] = make;
		Host.LoadScene(scene);
		Host.Frame();
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		var o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component { return Make(name, tag).AddComponent<T>(); }

	protected static GameObject Label(string name, string tag = "Untagged") { return Add<UILabel>(name, tag).gameObject; }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	protected static void Click(string name) { Host.Click(GameObject.Find(name)); }

	protected static string SpriteName(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name; }

	protected static void Seconds(float seconds) { Host.Frame((int)Math.Round(seconds / Time.deltaTime)); }

	protected static void NoExceptions() { Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception")); }
}
