/*
 * Records the current scene index so TeamChoose can return to it, then loads TeamChoose on a left
 * click over this object.
 */
using UnityEngine;

public class StartTeamChoose : MonoBehaviour {
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			GameData.levelToBackFromTeamChoose = Application.loadedLevel;
			Application.LoadLevel("TeamChoose");
		}		

	}
}
