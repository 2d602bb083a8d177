/*
 * Ends a match when the continue object is clicked: it clears the timed-goal achievement flags,
 * then records the result according to GameData.mode and loads the next scene. Survival wins go to
 * Presenter and count up survivalWins. Cup results advance the cup stage and go to CupDiagram.
 * League results update both teams' records and go to LeagueTable. Anything else, including a
 * survival loss or draw, resets survivalWins and returns to MainMenu. Each branch calls
 * Score.finishGame just before loading, after it has used the scores, since finishGame zeroes
 * them.
 */
using AssemblyCSharp;
using UnityEngine;

public class HandleContinue : MonoBehaviour
{
    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Cleared on every continue so the late-goal flags set by Score.AddPlayerPoint start
            // fresh in the next match.
            AchievementsData.fiveWin = AchievementsData.tenWin = AchievementsData.fifteenWin = AchievementsData.twentyWin = AchievementsData.five = AchievementsData.ten = AchievementsData.fifteen = AchievementsData.twenty = false;
            if (GameData.mode == GameMode.SURVIVAL && Score.playerScore > Score.opponentScore)
            {
                Score.finishGame();
                GameData.survivalWins++;
                Application.LoadLevel("Presenter");
            }
            else if (GameData.mode == GameMode.CUP)
            {
                // Copied before finishGame below, which would reset both scores to zero.
                CupScoreManager.playerScore = Score.playerScore;
                CupScoreManager.opponentScore = Score.opponentScore;
                if (Score.opponentScore > Score.playerScore)
                {
                    AchievementsData.hasLostGame = true;
                }
                if (Score.opponentScore > 0)
                {
                    AchievementsData.hasLostGoal = true;
                }
                // The stage moves one step per call, ELIMINATION to QUARTER to SEMI to FINAL; at
                // FINAL it stays, and both lost flags are cleared.
                if (GameData.cupProgress == CupProgress.ELIMINATION)
                {
                    GameData.cupProgress = CupProgress.QUARTER;
                }
                else if (GameData.cupProgress == CupProgress.QUARTER)
                {
                    GameData.cupProgress = CupProgress.SEMI;
                }
                else if (GameData.cupProgress == CupProgress.SEMI)
                {
                    GameData.cupProgress = CupProgress.FINAL;
                }
                else if (GameData.cupProgress == CupProgress.FINAL)
                {
                    AchievementsData.hasLostGame = AchievementsData.hasLostGoal = false;
                }
                Score.finishGame();
                Application.LoadLevel("CupDiagram");
            }
            else if (GameData.mode == GameMode.LEAGUE)
            {
                if (Score.playerScore > Score.opponentScore)
                {
                    CupData.playerTeam.winsIncrement();
                    CupData.opponentTeam.losesIncrement();
                }
                else if (Score.playerScore < Score.opponentScore)
                {
                    CupData.playerTeam.losesIncrement();
                    CupData.opponentTeam.winsIncrement();
                    AchievementsData.hasLostGame = true;

                }
                else
                {
                    CupData.playerTeam.drawsIncrement();
                    CupData.opponentTeam.drawsIncrement();
                }
                if (Score.opponentScore > 0)
                {
                    AchievementsData.hasLostGoal = true;
                }
                if (CupData.gameNumber == 14)
                {
                    AchievementsData.hasLostGame = AchievementsData.hasLostGoal = false;
                }
                // Goals and points are applied before finishGame zeroes Score; calculatePoints
                // runs after the wins, losses and draws counters change.
                CupData.playerTeam.goalsAdd(Score.playerScore);
                CupData.opponentTeam.goalsAdd(Score.opponentScore);
                CupData.playerTeam.calculatePoints();
                CupData.opponentTeam.calculatePoints();
                Score.finishGame();
                Application.LoadLevel("LeagueTable");
            }
            else
            {
                GameData.survivalWins = 0;
                Score.finishGame();
                Application.LoadLevel("MainMenu");
            }
        }
    }

}
