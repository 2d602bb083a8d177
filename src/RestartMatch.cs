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
			Application.LoadLevel(Application.loadedLevel);

		}
	}
}
