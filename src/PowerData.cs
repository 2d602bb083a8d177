/*
 * Holds the shared superpower and computes power durations. Each duration is powerTime (5 seconds)
 * plus 0.2 seconds per point of the character's power stat (index 4). For example, a power stat of
 * 4 gives 5.8 seconds.
 */
using UnityEngine;
using AssemblyCSharp;

public class PowerData : MonoBehaviour {

	public static float powerTime=5f;
	public static Superpower supepower;
	public static float GetPowerTimeForPlayer(){
		return 0.2f*CharactersData.GetStats (true, CharactersData.getPlayerCharacterID ())[4]+powerTime;
		}
	public static float GetPowerTimeForOpponent(){
		return powerTime+0.2f*CharactersData.GetStats (false, CharactersData.getChoosenOpponentCharacterID ())[4];
	}
}
