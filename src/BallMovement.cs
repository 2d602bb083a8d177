/*
 * Drives the ball over a round. At start it sets its mass and spin, nudges it toward the side
 * given by the last score, and looks up both players and the sound controller. When the ball
 * enters a goal trigger, the point goes to the other side, applause plays and the win and lose
 * flags are set. Then all movement stops, the game pauses and the scene reloads after three
 * seconds. Touching the player or the opponent knocks the ball away from that body.
 */
using UnityEngine;
using System.Collections;

public class BallMovement : MonoBehaviour {

	public float ballSpeed = 600f;

	public GameObject GoalLabel;
	
	public float playerPushImpact = 100f;

	private PlayerMovement pm;
	private OpponentMovement om;

	private WinOrLooseAction playerAction;

	private WinOrLooseAction opponentAction;

	/// <summary>
	/// Set in DisableMovement, so a second goal trigger during the restart wait adds no extra
	/// point.
	/// </summary>
	private bool corutineStarted;

	private SoundController sound;

	// Use this for initialization
	void Start () {

		GoalLabel.SetActive (false);
		corutineStarted = false;
		rigidbody2D.mass = PlayerMovementData.ballMass;
		rigidbody2D.AddTorque(ballSpeed);
		PushBall ();

		pm = GameObject.Find ("playerSprite").GetComponent <PlayerMovement> ();
		om = GameObject.Find ("Opponent").GetComponent <OpponentMovement> ();
		playerAction = GameObject.Find ("playerSprite").GetComponent <WinOrLooseAction> ();
		opponentAction = GameObject.Find ("Opponent").GetComponent <WinOrLooseAction> ();
		sound = GameObject.Find ("SoundController").GetComponent<SoundController> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		// A ball in the player's own goal scores for the opponent.
		if (col.tag == "PlayerGoal" && !corutineStarted) {
			GoalLabel.SetActive(true);
			Score.AddOpponentPoint();
			sound.PlayApplause();

			playerAction.loose = true;
			opponentAction.win = true;
			
			DisableMovement();
			PauseGame.paused = true;
			StartCoroutine(RestartLevel());
		}
		
		else if (col.tag == "OppGoal" && !corutineStarted) {
			GoalLabel.SetActive(true);
			Score.AddPlayerPoint();
			sound.PlayApplause();
			
			playerAction.win = true;
			opponentAction.loose = true;
			
			DisableMovement();
			PauseGame.paused = true;
			StartCoroutine(RestartLevel());
		}
		
		else if (col.tag == "Player" || col.tag == "Opponent")
		{
			// Equal x positions apply no push.
			if (col.transform.position.x < this.rigidbody2D.transform.position.x )
			{
				this.rigidbody2D.AddForce(Vector3.right * playerPushImpact);
				Debug.Log ("Player/Opponent collision right");				
			}
			else if (col.transform.position.x > this.rigidbody2D.transform.position.x )
			{
				this.rigidbody2D.AddForce(Vector3.left * playerPushImpact);
				Debug.Log ("Player/Opponent collision left");
				
			}
		}
	}
	
	private void PushBall(){
		// A value of -1 means no push; 1 sends the ball right, and any other value sends it left.
		if (Score.hasPlayerScored != -1) {
			if(Score.hasPlayerScored == 1){
				rigidbody2D.AddForce(Vector3.right* 200.0f);
			}
			else
			{
				rigidbody2D.AddForce(Vector3.right* -200.0f);				
			}
				
		}
	}

	IEnumerator RestartLevel(){
		yield return new WaitForSeconds (3.0f);
		PauseGame.paused = false;
		// Reloading the loaded scene restarts the round; static state such as the score is not
		// reset by the load.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	private void DisableMovement(){
		
		corutineStarted = true;
		
		// Stops all three bodies and disables both movement scripts; this ball script stays active
		// for the coroutine.
		om.gameObject.rigidbody2D.velocity = new Vector2(0,0);
		pm.rigidbody2D.velocity = new Vector2(0,0);
		rigidbody2D.velocity = new Vector2 (0, 0);
		
		pm.enabled = om.enabled = false;
	}
}
