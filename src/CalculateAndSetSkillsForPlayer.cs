/*
 * Stores skill values in static fields that any script can read. The field is chosen by which name
 * fragment the bar tag contains.
 */
using UnityEngine;

public class CalculateAndSetSkillsForPlayer : MonoBehaviour {
	public static float speed = 0;
	public static float kick;
	public static float jump;
	public static float dash;
	public static float powerUp;

	/// <summary>
	/// The first matching fragment wins, and a tag with none leaves every field unchanged.
	/// </summary>
	public static void setSkillValue(string barTag, int skillPoints){
		if (barTag.Contains ("Speed")) {
			speed = skillPoints;
		} else if (barTag.Contains ("Kick")) {
			kick = skillPoints;
		} else if (barTag.Contains ("Jump")) {
			// Only jump is scaled, so 3 points give 300.
			jump = skillPoints * 100;
		} else if (barTag.Contains ("Dash")) {
			dash = skillPoints;
		} else if (barTag.Contains ("Power")) {
			powerUp = skillPoints;
		}
	}
}
