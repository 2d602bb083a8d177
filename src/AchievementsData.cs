using UnityEngine;

/// <summary>
/// Static late-goal and loss flags for achievements, set by Score and HandleContinue.
/// </summary>
public class AchievementsData : MonoBehaviour
{
	public static bool five;
	public static bool ten;
	public static bool fifteen;
	public static bool twenty;
	public static bool fiveWin;
	public static bool tenWin;
	public static bool fifteenWin;
	public static bool twentyWin;
	public static bool revenge;
	public static bool hasLostGame;
	public static bool hasLostGoal;
}
