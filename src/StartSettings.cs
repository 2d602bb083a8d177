/*
 * Loads the Settings scene when the left button is pressed while the pointer is over this object.
 */
using UnityEngine;

public class StartSettings : MonoBehaviour {

	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel("Settings");
		}
	}
}
