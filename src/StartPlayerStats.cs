/*
 * Unless its sprite is the grey start button, a left click copies both sides' character stats into
 * the movement classes. It then records the current scene index for the way back and loads
 * PlayerStats.
 */
using UnityEngine;
using AssemblyCSharp;

public class StartPlayerStats : MonoBehaviour {
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			if (this.GetComponent<SpriteRenderer>().sprite.name != "button_start_grey") {
				PlayerMovementData.playerCharacterStats = CharactersData.GetStats (true, CharactersData.getPlayerCharacterID ());
				OpponentMovement.opponentStats = CharactersData.GetStats (false, CharactersData.getChoosenOpponentCharacterID ());
				GameData.levelToBackFromPlayerStats = Application.loadedLevel;
				Application.LoadLevel ("PlayerStats");	
			}
		}
		
	}
}
