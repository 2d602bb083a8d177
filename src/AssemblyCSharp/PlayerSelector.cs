/*
 * Runs one side's character picker, for the player or the opponent, cycling through characters 0
 * to 2 of the team stored in CharactersData. The constructor builds a head-sprite prefix from that
 * team, shows character 0 and records its ID and path for the side. Each step method reads the
 * side's current ID back from CharactersData, wraps it and stores the new ID and path. It then
 * loads the new sprite and name. A sprite that loads as null is replaced by "heads/0000".
 */
using UnityEngine;

namespace AssemblyCSharp{
	public class PlayerSelector{
		private int playerTeamID;
		private int opponentTeamID;
		private GameObject image;
		private UILabel name;
		private string resourceName;
		private int characterIterator;
		private bool isPlayer;
		private int chosenTeamID;

		/// <summary>
		/// The teamID argument is kept in playerTeamID, but the sprite prefix is built from the
		/// team ID that CharactersData holds for this side.
		/// </summary>
		public PlayerSelector (int teamID, GameObject image, UILabel name,bool isPlayer) {
			this.playerTeamID = teamID;
			this.image = image;
			this.name = name;
			this.isPlayer=isPlayer;
			chosenTeamID=0;
			characterIterator=0;
			
			try {
				if (isPlayer) {
					chosenTeamID = CharactersData.getChosenPlayerTeamID();
				}else{
					chosenTeamID = CharactersData.getChosenOpponentTeamID();
				}
				
				// Team 5 gives the prefix "heads/050" and first sprite "heads/0500"; team 12 gives
				// "heads/120" and "heads/1200".
				if (chosenTeamID < 10) {
					this.resourceName = "heads/0" + chosenTeamID + "0";

				} else {
					this.resourceName = "heads/" + chosenTeamID + "0";

				}
			
				this.image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(this.resourceName+"0");
				// A missing sprite loads as null, so it is thrown to the fallback as in the steps below.
				if (this.image.GetComponent<SpriteRenderer>().sprite == null) {
					throw new System.Exception();
				}

			} catch (System.Exception) {

				Debug.Log(chosenTeamID+" start "+this.resourceName);
				image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heads/0000");

			}
			// Character 0's name, ID and path are stored even when the fallback sprite is shown.
			this.name.text=CharactersData.getCharacterName(isPlayer,characterIterator);
			if (isPlayer) {
				
				CharactersData.setChoosenPlayerCharacterResourceName(resourceName+"0");
				CharactersData.setPlayerCharacterID(characterIterator);
			}else{
				CharactersData.setChoosenOpponentCharacterResourceName(resourceName+"0");
				CharactersData.setChoosenOpponentCharacterID(characterIterator);
			}
			
		}

		/// <summary>
		/// Steps back one character with wrap-around: 0 goes to 2 and 2 goes to 1. The new ID and
		/// path are saved to CharactersData before the null check. So a missing sprite still leaves
		/// them pointing at the new character while "heads/0000" is shown.
		/// </summary>
		public void getPreviousPlayer(int playerID){
			// Both arrows of a side step from the side's current character.
			characterIterator = isPlayer ? CharactersData.getPlayerCharacterID() : CharactersData.getChoosenOpponentCharacterID();
			if (characterIterator <= 0) {
				characterIterator=2;
			}else{
				characterIterator--;
			}
			try {
				if (isPlayer) {
					chosenTeamID = CharactersData.getChosenPlayerTeamID();
					CharactersData.setPlayerCharacterID(characterIterator);
					
				}else{
					chosenTeamID = CharactersData.getChosenOpponentTeamID();
					CharactersData.setChoosenOpponentCharacterID(characterIterator);
				}
				
				// The prefix stays as built in the constructor and only the last digit changes:
				// "heads/050" with character 2 loads "heads/0502".
				image.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (resourceName + characterIterator);
				name.text=CharactersData.getCharacterName(isPlayer,characterIterator);
				if (isPlayer) {
					
					CharactersData.setChoosenPlayerCharacterResourceName(resourceName+characterIterator);
				}else{
					CharactersData.setChoosenOpponentCharacterResourceName(resourceName+characterIterator);
				}
				if (image.GetComponent<SpriteRenderer> ().sprite == null) {
					
					throw new System.Exception();
				}

			} catch {

				Debug.Log (resourceName);
				image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heads/0000");
				}


				
		}

		/// <summary>
		/// Steps forward in the same way as getPreviousPlayer: 0 to 1, 1 to 2, and 2 back to 0,
		/// with the same save-then-check order.
		/// </summary>
		public void getNextPlayer(int playerID){
			characterIterator = isPlayer ? CharactersData.getPlayerCharacterID() : CharactersData.getChoosenOpponentCharacterID();
			if (characterIterator < 2) {
				characterIterator++;
			} else {
				characterIterator=0;
			}
			try {
				if (isPlayer) {
					chosenTeamID = CharactersData.getChosenPlayerTeamID();
					CharactersData.setPlayerCharacterID(characterIterator);
					
				}else{
					chosenTeamID = CharactersData.getChosenOpponentTeamID();
					CharactersData.setChoosenOpponentCharacterID(characterIterator);
				}
				image.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (resourceName + characterIterator);
				name.text=CharactersData.getCharacterName(isPlayer,characterIterator);
				if (isPlayer) {
					
					CharactersData.setChoosenPlayerCharacterResourceName(resourceName+characterIterator);
				}else{
					CharactersData.setChoosenOpponentCharacterResourceName(resourceName+characterIterator);
				}
				if (image.GetComponent<SpriteRenderer> ().sprite == null) {
					
					throw new System.Exception();
				}
				
			} catch {
				
				Debug.Log (resourceName);
				image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heads/0000");
			}
			
			

			
		}
	}
}
