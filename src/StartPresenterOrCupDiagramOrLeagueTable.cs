/*
 * Unless the sprite is the grey start button, a click opens the cup diagram or league table in
 * those modes, and the Presenter scene otherwise.
 */
using UnityEngine;
using AssemblyCSharp;


public class StartPresenterOrCupDiagramOrLeagueTable : MonoBehaviour { 
	void OnMouseDown(){
		if(this.GetComponent<SpriteRenderer>().sprite.name != "button_start_grey"){
			if (GameData.mode == GameMode.CUP) {
				Application.LoadLevel("CupDiagram");
			}else if(GameData.mode == GameMode.LEAGUE){
				Application.LoadLevel("LeagueTable");
			}else{
				Application.LoadLevel("Presenter");
			}
		}
	}
}
