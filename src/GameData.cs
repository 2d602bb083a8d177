/*
 * Static state shared across scenes: return levels, game mode, cup stage and survival win count.
 */
using UnityEngine;
using AssemblyCSharp;

public class GameData : MonoBehaviour
{
	public static int levelToBackFromTeamChoose = 0;

	public static int levelToBackFromPlayerStats;

	public static int levelToBackFromShop;

	public static GameMode mode;

	public static CupProgress cupProgress;

	public static int survivalWins;
}
