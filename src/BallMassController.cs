/*
 * Shows the current ball mass as this object's GUIText, refreshed every frame.
 */
using UnityEngine;

public class BallMassController : MonoBehaviour {

	void Start () {
		this.guiText.text = "" + PlayerMovementData.ballMass;
	}
	
	void Update(){
		this.guiText.text = "" + PlayerMovementData.ballMass;
	}
}
