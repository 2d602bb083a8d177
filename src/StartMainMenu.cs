using UnityEngine;

public class StartMainMenu : MonoBehaviour {
	void OnMouseDown(){
		// Match teardown runs only in the Game scene; the menu loads regardless.
		if (Input.GetMouseButtonDown(0) && Application.loadedLevelName.Equals("Game")) {
			PauseGame.paused = false;
			Score.finishGame ();
			GameObject.Find("GameTimer").GetComponent<GameTimer>().setTimeLeft(90);
			// Stops the clock, so that exactly 90 is saved and the next match's power countdowns
			// start full.
			GameObject.Find("GameTimer").GetComponent<GameTimer>().enabled = false;
		}
		Application.LoadLevel("MainMenu");		
	}
}
