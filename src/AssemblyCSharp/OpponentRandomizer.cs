/*
 * Picks a random opponent team that differs from the player's team. It then stores that team's
 * head sprite path in CharactersData. The constructor first copies the player's team ID into the
 * opponent slot, so the loop in FindOpponent always draws at least once.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class OpponentRandomizer{
		
		public OpponentRandomizer (){
			CharactersData.setChosenOpponentTeamID(CharactersData.getChosenPlayerTeamID ());
		}


		public void FindOpponent(){
			while (CharactersData.getChosenOpponentTeamID()==CharactersData.getChosenPlayerTeamID()) {
				// Next(0,TEAM_NUMBER) yields team IDs 0 to 31; it draws again until the ID differs
				// from the player's.
				CharactersData.setChosenOpponentTeamID(new System.Random().Next(0,CharactersData.TEAM_NUMBER));
				
			}
			// Team IDs are padded to two digits: team 7 gives "heads/0700" and team 12 gives
			// "heads/1200".
			if (CharactersData.getChosenOpponentTeamID()<10) {
				CharactersData.setChoosenOpponentCharacterResourceName("heads/0"+CharactersData.getChosenOpponentTeamID()+"00");
		
			}else {
				CharactersData.setChoosenOpponentCharacterResourceName("heads/"+CharactersData.getChosenOpponentTeamID()+"00");
		
			}
			
		}
		
		
	}
}
