/*
 * Displays PlayerMovementData.kickRadius as GUI text, refreshed every frame.
 */
using UnityEngine;

public class KickRadiusController : MonoBehaviour {

  	void Start () {
		guiText.text = string.Empty + PlayerMovementData.kickRadius;
	}
	
	void Update () {
		guiText.text = string.Empty + PlayerMovementData.kickRadius;
	}
}
