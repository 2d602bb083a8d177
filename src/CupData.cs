/*
 * Keeps cup state in static fields, so it survives scene loads; entries in teams are cast to
 * TeamData when read.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class CupData : MonoBehaviour {
	public static bool isStarted = false;
	public static ArrayList teams = new ArrayList();
	public static bool isBack = false;
	public static int gameNumber = 0;
	public static TeamData playerTeam = new TeamData();
	public static TeamData opponentTeam = new TeamData();
}
