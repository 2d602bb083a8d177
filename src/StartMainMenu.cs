using UnityEngine;

public class StartMainMenu : MonoBehaviour {
	void OnMouseDown(){
		// Match teardown runs only in the Game scene; the menu loads regardless.
		if (Input.GetMouseButtonDown(0) && Application.loadedLevelName.Equals("Game")) {
			PauseGame.paused = false;
			Score.finishGame ();
			GameObject.Find("GameTimer").GetComponent<GameTimer>().setTimeLeft(90);
		}
		Application.LoadLevel("MainMenu");		
	}
}
