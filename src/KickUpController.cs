/*
 * Shows the current kick-up multiplier as this object's GUIText, refreshed every frame.
 */
using UnityEngine;

public class KickUpController : MonoBehaviour {
	

	void Start () {
		this.guiText.text = "" + PlayerMovementData.kickUpMultiplier;
	}
	
	void Update(){
		this.guiText.text = "" + PlayerMovementData.kickUpMultiplier;
	}
}
