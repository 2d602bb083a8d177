/*
 * On a left click, either ends a finished tournament or goes on to the Presenter scene. A cup at
 * its final stage, or a league whose game number is above 14 (15 or more), clears the started and
 * back flags and returns to MainMenu. Otherwise the Presenter scene loads, with isBack already
 * cleared in cup and league modes.
 */
using UnityEngine;
using AssemblyCSharp;

public class StartPresenter : MonoBehaviour {
	void OnMouseDown(){
		if(Input.GetMouseButtonDown(0)){
			if (GameData.mode == GameMode.CUP || GameData.mode == GameMode.LEAGUE) {
				CupData.isBack=false;
			}

			if(GameData.mode == GameMode.CUP && GameData.cupProgress == CupProgress.FINAL){
				CupData.isStarted=false;
				CupData.isBack=false;
				Application.LoadLevel("MainMenu");	
			}else if(GameData.mode == GameMode.LEAGUE && CupData.gameNumber > 14){
				CupData.isStarted=false;
				CupData.isBack=false;
				Application.LoadLevel("MainMenu");	
			}
			else{
				Application.LoadLevel("Presenter");			
			}
		}	
	}
}
