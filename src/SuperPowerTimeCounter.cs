/*
 * Counts down the superpower cooldown for the side named in this object's tag, showing whole
 * seconds on its label and granting that side canCast at zero. After a cast clears canCast, it
 * restarts from the full respawn time.
 */
using UnityEngine;

public class SuperPowerTimeCounter : MonoBehaviour
{
    private float timeLeft;

    private bool doCount;

    public float superPowerRespawnTime = 30.0f;

	void Start ()
	{
	    // Starts full when the stored GameTimer value is 90; otherwise it resumes from the time
	    // saved in OnDestroy under this tag.
	    if (PlayerPrefs.GetFloat("GameTimer") == 90.0f)
		{
            timeLeft = superPowerRespawnTime;
		}
		else
        {
            timeLeft = PlayerPrefs.GetFloat(tag, superPowerRespawnTime);
        }

        if (timeLeft > 0)
            doCount = true;
        else
        {
            doCount = false;
        }
	}

    void Update()
    {
        if (doCount)
        {
            if (!PauseGame.paused)
            {
                timeLeft -= Time.deltaTime;
            }

            // The label truncates, so 12.7 seconds shows as 12.
            if (timeLeft > 0)
                GetComponent<UILabel>().text = string.Empty + ((int)timeLeft);
            else
            {
                doCount = false;
                GetComponent<UILabel>().text = string.Empty;
                if (tag.Contains("Player"))
                {
                    PlayerMovementData.canCast = true;
                }
                else
                {
                    OpponentMovement.canCast = true;
                }
            }
        }
        else
        {
            GetComponent<UILabel>().text = string.Empty;
            if ((tag.Contains("Player") && !PlayerMovementData.canCast) || (tag.Contains("Opponent") && !OpponentMovement.canCast))
            {
                doCount = true;
                timeLeft = superPowerRespawnTime;
            }
        }
    }

    void OnDestroy()
    {
        PlayerPrefs.SetFloat(tag, timeLeft);
    }
}
