using UnityEngine;
using AssemblyCSharp;

public class CupScoreManager : MonoBehaviour {
	public static int playerScore = 0;
	public static int opponentScore;
	public GameObject[] scoreLabels;

	int val1, val2;

	private bool failed;
	private bool isSet;
	

	void Start () {
		Debug.Log (GameData.cupProgress + " " + GameData.mode);
		isSet = failed = false;
		SetLabels ();
	}

	/// <summary>
	/// Fills the labels for the current stage. On a loss it advances cupProgress and calls itself,
	/// so later rounds get random scores and failure flags.
	/// </summary>
	private void SetLabels(){
		switch (GameData.cupProgress) {
		
		case CupProgress.QUARTER:
			for(int i = 1; i < 4; ++i){
				val1 = Random.Range(0,8);
				val2 = Random.Range(0,8);

				// A tie bumps val2 so a random score is never a draw, for example 3-3 becomes 3-4.
				// This means val2 can reach 8. The lower score is shown first, as the second team
				// of each pair is the one carried forward.
				if (val1 == val2)
					val2++;
				scoreLabels[i].GetComponent<UILabel>().text = Mathf.Min(val1, val2) + "-" + Mathf.Max(val1, val2);
			}
			// Slot 0 is the player's quarter-final match, and slots 1 to 3 are the other
			// quarter-finals.
			scoreLabels[0].GetComponent<UILabel>().text = playerScore + "-" + opponentScore;

			// A draw counts as a loss.
			if(playerScore <= opponentScore){
				// The flags are copied once for the quarter stage, then again after moving to
				// SEMI, so both rounds are filled before the recursive call.
				SetFlagsForFailure();
				GameData.cupProgress = CupProgress.SEMI;
				SetFlagsForFailure();
				failed = true;
				SetLabels();
			}
			break;

		case CupProgress.SEMI:
			val1 = Random.Range(0,8);
			val2 = Random.Range(0,8);
			
			if (val1 == val2)
				val2++;
			scoreLabels[5].GetComponent<UILabel>().text = Mathf.Min(val1, val2) + "-" + Mathf.Max(val1, val2);

			if(!failed){
				scoreLabels[4].GetComponent<UILabel>().text = playerScore + "-" + opponentScore;
				if(playerScore <= opponentScore){
					failed = true;
					SetFlagsForFailure();
					GameData.cupProgress = CupProgress.FINAL;
					SetFlagsForFailure();
					SetLabels();
				}
			}else{
				val1 = Random.Range(0,8);
				val2 = Random.Range(0,8);
				
				if (val1 == val2)
					val2++;
				scoreLabels[4].GetComponent<UILabel>().text = Mathf.Min(val1, val2) + "-" + Mathf.Max(val1, val2);

				GameData.cupProgress = CupProgress.FINAL;
				SetFlagsForFailure();
				SetLabels();
			}
			break;

		case CupProgress.FINAL: 
			// failed is false here only when the player's own results brought the stage to FINAL,
			// so this is the player's final; a lost final goes to the team on flag14.
			if(!failed){
				scoreLabels[6].GetComponent<UILabel>().text = playerScore + "-" + opponentScore;	
				if(playerScore <= opponentScore)
					SetFlagsForFailure();
			}else{
				val1 = Random.Range(0,8);
				val2 = Random.Range(0,8);
				
				if (val1 == val2)
					val2++;
				scoreLabels[6].GetComponent<UILabel>().text = Mathf.Min(val1, val2) + "-" + Mathf.Max(val1, val2);
				SetFlagsForFailure();
			}
			break;
		}
	}

	/// <summary>
	/// Copies each winner's flag texture into the next round's slot. Every named object must exist
	/// and carry a GUITexture.
	/// </summary>
	private void SetFlagsForFailure(){
		switch (GameData.cupProgress) {
		case CupProgress.QUARTER:
			GameObject.Find("flag9").guiTexture.texture = GameObject.Find("flag2").guiTexture.texture;
			Debug.Log(GameObject.Find("flag2").guiTexture.texture.name);
			GameObject.Find("flag10").guiTexture.texture = GameObject.Find("flag4").guiTexture.texture;
			GameObject.Find("flag11").guiTexture.texture = GameObject.Find("flag6").guiTexture.texture;
			GameObject.Find("flag12").guiTexture.texture = GameObject.Find("flag8").guiTexture.texture;
			break;
			
		case CupProgress.SEMI:
			GameObject.Find("flag13").guiTexture.texture = GameObject.Find("flag10").guiTexture.texture;
			GameObject.Find("flag14").guiTexture.texture = GameObject.Find("flag12").guiTexture.texture;
			break;
			
		case CupProgress.FINAL: 
			GameObject.Find("final").guiTexture.texture = GameObject.Find("flag14").guiTexture.texture;
			break;
		}
	}
}
