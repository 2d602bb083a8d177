/*
 * On a left click, sets CupData.isBack and returns to the cup diagram or league table in those
 * modes; any other mode goes back to PlayerChoose.
 */
using UnityEngine;
using AssemblyCSharp;

public class GoBackFromPresenter : MonoBehaviour {
	void OnMouseDown() {
		if (Input.GetMouseButton(0)) {
			if (GameData.mode == GameMode.CUP) {
				CupData.isBack=true;
				Application.LoadLevel ("CupDiagram"); 
			}else if(GameData.mode == GameMode.LEAGUE){
				CupData.isBack=true;
				Application.LoadLevel ("LeagueTable"); 

			}else {
				Application.LoadLevel ("PlayerChoose"); 
			}
			
		}
	}
}
