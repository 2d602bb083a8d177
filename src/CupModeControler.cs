/*
 * Runs when the cup screen starts. On first entry it creates the cup's teams. After a match the
 * player did not lose, it trims the shared team list for the current round, shows the remaining
 * flags and stores the next opponent in CharactersData. The state lives in static CupData and
 * GameData fields, so the list keeps shrinking across visits, and a set CupData.isBack skips the
 * trim.
 */
using UnityEngine;
using AssemblyCSharp;

public class CupModeControler : MonoBehaviour {

	void Start () {

		// isStarted makes teams generate only once per cup, so later visits keep the trimmed list.
		if(!CupData.isStarted){
			CupData.isBack = false;
			CupData.isStarted = true;
			TeamGenerator teamGenerator = new TeamGenerator();
			teamGenerator.GenerateTeams();
		}
	
		// A draw counts like a win. After a loss, none of the steps below run.
		if(CupScoreManager.playerScore >= CupScoreManager.opponentScore){
			if(GameData.cupProgress != CupProgress.ELIMINATION && !CupData.isBack){
				EliminateTeams();
			}
			SetFlags();
			SetOpponentData();
		}
	}

	private void SetOpponentData(){
		// Treats index 1 as the next opponent. EliminateTeams removes index 1 after each round, so
		// the following team moves into that slot.
		TeamData opponent = (TeamData)CupData.teams[1];
		CharactersData.setChosenOpponentTeamID(opponent.getTeamID());
		// Only team IDs 0 to 2 get their own resource; for example, ID 2 gives "player" +
		// TEAM2_NAME + "0". All other IDs share "playerDefault1".
		if(opponent.getTeamID() < 3){
			CharactersData.setChoosenOpponentCharacterResourceName("player"+CharactersData.getTeamNameForID(opponent.getTeamID())+"0");
		}else{
			CharactersData.setChoosenOpponentCharacterResourceName("playerDefault1");
		}
	}

	/// <summary>
	/// Removes higher indexes first, so each later RemoveAt still addresses the pair it means. In
	/// the quarter round, an eight-entry list loses one of 6/7, one of 4/5 and one of 2/3, then
	/// index 1, which leaves four. In the semi round, four entries become two.
	/// </summary>
	private void EliminateTeams(){
		Debug.Log("teamnumber="+CupData.teams.Count);
		if(GameData.cupProgress == CupProgress.QUARTER){

			if(CupData.teams.Count == 8){
				if(UnityEngine.Random.value < 0.50f){
					CupData.teams.RemoveAt(7);
				}else{
					CupData.teams.RemoveAt(6);
				}
			}

			if(CupData.teams.Count <= 7){
				if(UnityEngine.Random.value < 0.50f){
					CupData.teams.RemoveAt(5);
				}else{
					CupData.teams.RemoveAt(4);
				}
			}

			if(CupData.teams.Count <= 6){
				if(UnityEngine.Random.value < 0.50f){
					CupData.teams.RemoveAt(3);
				}else{
					CupData.teams.RemoveAt(2);
				}
			}

		}else if(GameData.cupProgress == CupProgress.SEMI){
			if(CupData.teams.Count == 4){
				if(UnityEngine.Random.value < 0.50f){
					CupData.teams.RemoveAt(3);
				}else{
					CupData.teams.RemoveAt(2);
				}
			}
		}

		// Every round but the final drops index 1. RemoveAt throws unless the list has at least
		// two entries.
		if(GameData.cupProgress != CupProgress.FINAL){
			CupData.teams.RemoveAt(1);
		}
		Debug.Log("teamnumber="+CupData.teams.Count);
	}

	/// <summary>
	/// The scene must contain objects named flag1, flag2 and so on for each list entry, because
	/// GameObject.Find returns null for a missing name. The starting number is 1, 9 or 13 depending
	/// on the round, so four quarter-round teams fill flag9 to flag12.
	/// </summary>
	private void SetFlags(){

		if(GameData.cupProgress == CupProgress.ELIMINATION){
			int i = 1;
			foreach(TeamData team in CupData.teams){
				GameObject flag = GameObject.Find("flag"+i);
				flag.guiTexture.texture = Resources.Load(CharactersData.getFlagForTeamID(team.getTeamID())) as Texture2D;
				i++;
			}
		}else if(GameData.cupProgress == CupProgress.QUARTER){
			int i = 9;
			foreach(TeamData team in CupData.teams){
				GameObject flag = GameObject.Find("flag"+i);
				flag.guiTexture.texture = Resources.Load(CharactersData.getFlagForTeamID(team.getTeamID())) as Texture2D;
				i++;
			}
		}else if(GameData.cupProgress == CupProgress.SEMI){
			int i = 13;
			foreach(TeamData team in CupData.teams){
				GameObject flag = GameObject.Find("flag"+i);
				flag.guiTexture.texture = Resources.Load(CharactersData.getFlagForTeamID(team.getTeamID())) as Texture2D;
				i++;
			}
		}else{
			GameObject flag = GameObject.Find("final");
			flag.guiTexture.texture = Resources.Load(CharactersData.getPlayerFlagResource()) as Texture2D;
		}
	}
}
