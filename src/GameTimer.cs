/*
 * Counts down a round, showing whole seconds in a UI label and stopping while the game is paused.
 * The time left is saved under this object's tag when destroyed and read back at start, so it
 * carries across the scene reloads after each goal. At zero, a tied cup match shows the draw label
 * and gets 30 more seconds. Otherwise both sides stop, the leader's win animation plays and the
 * result scene loads after two seconds.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class GameTimer : MonoBehaviour {

	private float timeLeft;
	public float roundTime = 10.0f;
	public GameObject drawLabel;

	private PlayerMovement pm;
	private OpponentMovement om;
	
	private WinOrLooseAction playerAction;

	private WinOrLooseAction opponentAction;

	// Use this for initialization
	void Start () {
		timeLeft = PlayerPrefs.GetFloat(this.tag,roundTime);
		pm = GameObject.Find ("playerSprite").GetComponent <PlayerMovement> ();
		om = GameObject.Find ("Opponent").GetComponent <OpponentMovement> ();
		playerAction = GameObject.Find ("playerSprite").GetComponent <WinOrLooseAction> ();
		opponentAction = GameObject.Find ("Opponent").GetComponent <WinOrLooseAction> ();
	}
	
	// Update is called once per frame
	void Update () {		
		if(!PauseGame.paused)
			timeLeft -= Time.deltaTime;
		// The cast truncates toward zero, so 9.7 seconds shows as 9.
		GetComponent<UILabel> ().text = "" + (int)timeLeft;
		
		if (timeLeft <= 0.0f) {
			if (GameData.mode == GameMode.CUP && Score.playerScore == Score.opponentScore) {
				drawLabel.SetActive(true);
				drawLabel.GetComponent<Dissmis>().timeLeft = 1.5f;
				timeLeft = 30.0f;
			}
			else{
				timeLeft = 0.0f;
				DisableMovement();
				ShowWinAction();
				StartCoroutine(ShowResults());
			}
		}
	}


	IEnumerator ShowResults(){
		yield return new WaitForSeconds (2.0f);
		timeLeft = roundTime;
		Application.LoadLevel ("GameResult");
	}

	private void ShowWinAction(){
		// A tie outside cup mode sets no win or lose flags.
		if (Score.playerScore > Score.opponentScore) {
			playerAction.win = true;
			opponentAction.loose = true;		
		}
		else if (Score.playerScore < Score.opponentScore) {
			playerAction.loose = true;
			opponentAction.win = true;		
		}
	}

	void OnDestroy(){
		PlayerPrefs.SetFloat (this.tag, timeLeft);
	}

	public float getTimeLeft(){
		return timeLeft;
	}

	public void setTimeLeft(float time){
		timeLeft = time;
	}
	
	private void DisableMovement(){
		pm.enabled = om.enabled = false;
	}
}
