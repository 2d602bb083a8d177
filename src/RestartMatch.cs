using UnityEngine;

/// <summary>
/// Click handler that restarts the current match from an unpaused state with a fresh clock.
/// </summary>
public class RestartMatch : MonoBehaviour {

	public GameObject gameTimer;


	void OnMouseOver () 
	{		
		if (Input.GetMouseButtonDown (0))
		{			
			// The pause flag is static and survives the level reload, so clear it first.
			PauseGame.paused=false;
			Score.finishGame();
			gameTimer.GetComponent<GameTimer>().setTimeLeft(90);
			// Stops the clock for the rest of this frame, so that the reload saves exactly 90 and
			// the power countdowns start full.
			gameTimer.GetComponent<GameTimer>().enabled = false;
			Application.LoadLevel(Application.loadedLevel);

		}
	}
}
