/*
 * Left-clicking this object picks cup or league mode from its name, then loads team selection.
 */
using UnityEngine;
using AssemblyCSharp;

public class StartCupMenu : MonoBehaviour {

	void OnMouseOver () {
        if (Input.GetMouseButtonDown(0)) {
            // Cup starts at elimination with both scores zeroed. The name match is case-sensitive.
            if(this.name.Contains("Cup")) {
                GameData.mode = GameMode.CUP;
                GameData.cupProgress = CupProgress.ELIMINATION;
                CupScoreManager.playerScore = CupScoreManager.opponentScore = 0;
            }
            else {
                GameData.mode = GameMode.LEAGUE;
            }
            Application.LoadLevel("TeamChoose");
        }
    }
}
