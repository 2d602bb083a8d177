/*
 * Loads the Game scene when the left button is pressed while the pointer is over this object.
 */
using UnityEngine;

public class StartMatch : MonoBehaviour {
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
				Application.LoadLevel("Game");
		}
	}
}
