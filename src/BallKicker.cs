/*
 * Lets the human player kick the ball with the space key. Two static flags, shared by every
 * instance, gate the kick. Trigger callbacks set them only when this object's tag matches the
 * player's state: the foot check on the ground, or the head check in the air. A successful Kick
 * clears canKick.
 */
using UnityEngine;

public class BallKicker : MonoBehaviour {

	/// <summary>
	/// Set while the ball stays in the matching trigger and cleared only by Start or a kick, so it
	/// can outlast the overlap; ballInRange is what tracks entry and exit.
	/// </summary>
	public static bool canKick = false;
	public static bool ballInRange;
	private bool opponentInRange;
	private Rigidbody2D opponentRB;
	private Rigidbody2D playerRB;

	// Use this for initialization
	void Start() {
		opponentRB = GameObject.Find("Opponent").GetComponent<Rigidbody2D>();
		playerRB = GameObject.Find("playerSprite").GetComponent<Rigidbody2D>();
		canKick = false;
	}
	// Update is called once per frame
	void Update() {
		if (Input.GetKeyDown(KeyCode.Space)) {
			Kick();
		}
	}

	private void Kick() {
		GameObject ball = GameObject.FindGameObjectWithTag("Ball");
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		
		// Both flags must hold, or the key press does nothing.
		if (canKick && ballInRange) {

		if (ball.transform.position.x> player.transform.position.x ){
			if (PlayerMovement.grounded){
					// A ground kick uses the full kickPower plus the kick skill; a header keeps
					// 75% of it.
					ball.rigidbody2D.AddForce(Vector2.right*(PlayerMovementData.kickPower+CalculateAndSetSkillsForPlayer.kick));
			}else{
					ball.rigidbody2D.AddForce(Vector2.right*(PlayerMovementData.kickPower+CalculateAndSetSkillsForPlayer.kick)*0.75f);
					Debug.Log("Head");
			}
		}else{
			if (PlayerMovement.grounded){
				ball.rigidbody2D.AddForce(Vector2.right*(-PlayerMovementData.kickPower-CalculateAndSetSkillsForPlayer.kick));
			}
			else{
				ball.rigidbody2D.AddForce(Vector2.right*(PlayerMovementData.kickPower+CalculateAndSetSkillsForPlayer.kick)*-0.9f);
				Debug.Log("Head");
			}
		}
		
		// Only ground kicks add lift, at half the horizontal size; e.g. power 400 and skill 100
		// give 500 sideways and 250 up.
		if (PlayerMovement.grounded)
					ball.rigidbody2D.AddForce(Vector2.up*(PlayerMovementData.kickPower+CalculateAndSetSkillsForPlayer.kick)/2);
		
		canKick = false;
		}
	}


	void OnTriggerStay2D(Collider2D collider)
	{
		if((PlayerMovement.grounded && this.tag == "KickCheck") || (!PlayerMovement.grounded && this.tag == "Head"))
		{
			if(collider.tag == "Ball")
			{
				canKick = true;
			}
			
		}
	}

	void OnTriggerEnter2D(Collider2D collider){
		if(collider.gameObject.name.Equals("Opponent"))
		{
			// Touching the opponent shoves both bodies apart along x, away from each other's side.
			float side = opponentRB.transform.position.x < playerRB.transform.position.x ? -1f : 1f;
			opponentRB.AddForce(Vector3.right * 10000f * side);
			playerRB.AddForce(Vector3.right * -10000f * side);
		}
		
		else if (collider.tag == "Ball")
		{
			if((PlayerMovement.grounded && this.tag == "KickCheck") || (!PlayerMovement.grounded && this.tag == "Head"))
			{
				ballInRange = true;
			}
		}
	}

	void OnTriggerExit2D(Collider2D collider){
		if(collider.gameObject.name.Equals("Opponent"))
		{
			opponentInRange = false;
		}	
		else if (collider.tag == "Ball")
		{
			// Either trigger clears it, as the player may have jumped or landed since the ball entered.
			if(this.tag == "KickCheck" || this.tag == "Head")
			{
				ballInRange = false;
			}
		}
	}
}
