/*
 * Loads the PlayerChoose scene when the left button is pressed while the pointer is over this
 * object.
 */
using UnityEngine;

public class StartPlayerChoose : MonoBehaviour {
	void OnMouseOver(){
			if(Input.GetMouseButtonDown(0)){
				Application.LoadLevel("PlayerChoose");
			}
	}
}
