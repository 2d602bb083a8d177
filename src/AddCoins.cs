/*
 * Awards coins for the finished match when this component starts, based on game mode and final
 * score, then shows the gain. It saves the balance before any award and runs at most one payout
 * branch, chosen from GameData.mode, Score and cup or league state. It then compares the balances,
 * so the label shows exactly what was added or is hidden. GameData, Score and CupData must already
 * hold the match result when Start runs.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class AddCoins : MonoBehaviour {

	private int coinsAmount;

	public GameObject awardLabel;
	
	// Use this for initialization
	void Start () {

		coinsAmount = CoinsController.controller.getCoins ();

		if (GameData.mode == GameMode.FRIENDLY) {
			if (Score.playerScore > Score.opponentScore) {
				CoinsController.controller.AddCoins (100);	
			} else if (Score.playerScore == Score.opponentScore) {
				CoinsController.controller.AddCoins (50);
			} else {
				CoinsController.controller.AddCoins (20);
			}
						
		}  else if (GameData.mode == GameMode.SURVIVAL) {
			
						// Survival pays only when the run ends in a loss or draw, at 120 per win.
						// For example, 3 wins pay 360, and 0 wins pay nothing.
						if (Score.playerScore <= Score.opponentScore) {
								CoinsController.controller.AddCoins (GameData.survivalWins*120);
						}

		}  else if (GameData.mode == GameMode.CUP) {
			
			// Pays only for losses or draws by round reached, or for winning the final, the last
			// match, played at SEMI. Wins before the final pay nothing.
			if (Score.playerScore <= Score.opponentScore && GameData.cupProgress == CupProgress.ELIMINATION) {
				
				CoinsController.controller.AddCoins (20);
				
			} else if (Score.playerScore <= Score.opponentScore && GameData.cupProgress == CupProgress.QUARTER) {
				
				CoinsController.controller.AddCoins (50);
				
			} else if (Score.playerScore <= Score.opponentScore && GameData.cupProgress == CupProgress.SEMI) {
				
				CoinsController.controller.AddCoins (120);
				
			} else if (Score.playerScore <= Score.opponentScore && GameData.cupProgress == CupProgress.FINAL) {
				
				CoinsController.controller.AddCoins (250);
				
			} else if (Score.playerScore > Score.opponentScore && GameData.cupProgress == CupProgress.SEMI) {
				
				CoinsController.controller.AddCoins (400);
				
			}
			
			
			
		}  else if (GameData.mode == GameMode.LEAGUE) {
			
			// League pays only on game number 14. On any other game nothing is added and the label
			// is hidden.
			if (CupData.gameNumber == 14) {
				// Sorts a new list, so the order of CupData.teams is left unchanged. Index 0 after
				// the TeamComparer sort is taken as the leader.
				ArrayList teams = new ArrayList (CupData.teams);
				teams.Sort (new TeamComparer ());
				
				TeamData leagueWinner = (TeamData)teams [0];
				
				if (leagueWinner.getTeamID () == CupData.playerTeam.getTeamID ()) {
					
					CoinsController.controller.AddCoins (2000);
					
				} else if (Score.playerScore > Score.opponentScore) {
					
					// The current win counts as 2 more points. Leader 30, player 29: 30 < 31, so
					// the player pays out 2000.
					if (leagueWinner.GetPoints () < CupData.playerTeam.GetPoints () + 2) {
						
						CoinsController.controller.AddCoins (2000);
						
					} else {
						
						// The reward counts the current win. For example, 5 wins and 3 draws
						// before this match pay 6*100 + 3*50 = 750.
						CoinsController.controller.AddCoins ((CupData.playerTeam.GetWins () + 1) * 100 + CupData.playerTeam.GetDraws () * 50);
						
					}
					
				} else if (Score.playerScore == Score.opponentScore) {
					
					// A draw adds 1 point, so the player pays 2000 if that point would take them
					// past the leader.
					if (leagueWinner.GetPoints () < CupData.playerTeam.GetPoints () + 1) {
						
						CoinsController.controller.AddCoins (2000);
						
					} else {
						
						CoinsController.controller.AddCoins (CupData.playerTeam.GetWins () * 100 + (CupData.playerTeam.GetDraws () +1) * 50);
						
					}
					
				} else {
					
					CoinsController.controller.AddCoins (CupData.playerTeam.GetWins () * 100 + CupData.playerTeam.GetDraws () * 50);
					
				}
			}
			
			
			
		}


		// If nothing was added, including in modes or cases with no payout, the label is hidden.
		if (coinsAmount < CoinsController.controller.getCoins ()) {

			awardLabel.GetComponent<UILabel>().text = "+" + (CoinsController.controller.getCoins () - coinsAmount) + " coins!";
			
		} else {
			
			awardLabel.SetActive(false);
		}

	}
	

}
