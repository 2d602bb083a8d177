/*
 * Shows the current player mass as this object's GUIText, refreshed every frame.
 */
using UnityEngine;

public class PlayerMassController : MonoBehaviour {
	
	void Start () {
		this.guiText.text = "" + PlayerMovementData.playerMass;
	}
	
	void Update(){
		this.guiText.text = "" + PlayerMovementData.playerMass;
	}
}
