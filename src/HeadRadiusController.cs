/*
 * Displays PlayerMovementData.headRadius as GUI text, refreshed every frame.
 */
using UnityEngine;

public class HeadRadiusController : MonoBehaviour {

	void Start () {
		guiText.text = string.Empty + PlayerMovementData.headRadius;
	}
	
	void Update () {
		guiText.text = string.Empty + PlayerMovementData.headRadius;
	}


}
