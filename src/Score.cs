/*
 * Keeps match scores in statics that survive scene loads and tracks which side scored last for
 * goal-timing achievements. OnDestroy saves the scores to PlayerPrefs, and Start restores them
 * while gameStarted is set, so reloading the match scene keeps the score. finishGame zeroes both
 * scores and ends the match. Update writes both scores to the labels each frame.
 */
using AssemblyCSharp;
using UnityEngine;

public class Score : MonoBehaviour
{
    public GameObject playerScoreLabel;
    public GameObject opponentScoreLabel;

    public static int playerScore;
    public static int opponentScore;

    /// <summary>
    /// -1 before any goal, 1 after a player goal, 0 after an opponent goal.
    /// </summary>
    public static int hasPlayerScored;

    public static bool gameStarted = false;

    public static void AddPlayerPoint()
    {
        // A player goal directly after an opponent goal sets revenge.
        if (hasPlayerScored == 0)
        {
            AchievementsData.revenge = true;
        }
        float timeLeft = GameObject.Find("GameTimer").GetComponent<GameTimer>().getTimeLeft();
        playerScore++;
        // Thresholds are cumulative: a goal with 8 seconds left sets twenty, fifteen and ten, but
        // not five; each win flag needs the player to be ahead after this goal.
        if (timeLeft <= 20.0f)
        {
            AchievementsData.twenty = true;
            if (playerScore > opponentScore)
            {
                AchievementsData.twentyWin = true;
            }
        }
        if (timeLeft <= 15.0f)
        {
            AchievementsData.fifteen = true;
            if (playerScore > opponentScore)
            {
                AchievementsData.fifteenWin = true;
            }
        }
        if (timeLeft <= 10.0f)
        {
            AchievementsData.ten = true;
            if (playerScore > opponentScore)
            {
                AchievementsData.tenWin = true;
            }
        }
        if (timeLeft <= 5.0f)
        {
            AchievementsData.five = true;
            if (playerScore > opponentScore)
            {
                AchievementsData.fiveWin = true;
            }
        }
        hasPlayerScored = 1;
    }

    public static void AddOpponentPoint()
    {
        float timeLeft = GameObject.Find("GameTimer").GetComponent<GameTimer>().getTimeLeft();
        opponentScore++;
        if (timeLeft <= 20.0f)
        {
            // Any opponent goal within the last 20 seconds cancels every late winning-goal flag.
            AchievementsData.twentyWin = AchievementsData.fifteenWin = AchievementsData.tenWin = AchievementsData.fiveWin = false;
        }
        hasPlayerScored = 0;
    }

    public static void finishGame()
    {
        gameStarted = false;
        playerScore = 0;
        opponentScore = 0;
        PlayerPrefs.SetInt("playerScore", playerScore);
        PlayerPrefs.SetInt("opponentScore", opponentScore);
    }

    void Start()
    {
        if (gameStarted)
        {
            // On a mid-match reload, the values come from the prefs written in OnDestroy.
            playerScore = PlayerPrefs.GetInt("playerScore", 0);
            opponentScore = PlayerPrefs.GetInt("opponentScore", 0);
            hasPlayerScored = PlayerPrefs.GetInt("hasPlayerScored", -1);
        }
        else
        {
            gameStarted = true;
            playerScore = 0;
            opponentScore = 0;
            hasPlayerScored = -1;
        }
    }

    void Update()
    {
        GameObject.Find("PlayerScore").GetComponent<UILabel>().text = playerScore + "";
        GameObject.Find("OpponentScore").GetComponent<UILabel>().text = opponentScore + "";
    }

    void OnDestroy()
    {
        PlayerPrefs.SetInt("playerScore", playerScore);
        PlayerPrefs.SetInt("opponentScore", opponentScore);
        PlayerPrefs.SetInt("hasPlayerScored", hasPlayerScored);
    }
}
