/*
 * Handles the computer opponent's kicks. Trigger callbacks on its foot and head checks set static
 * flags for ball reach and for touching its own goal, so every instance shares them. Kick applies
 * scaled forces like the player's kick. CheatKick, which the opponent's movement calls each frame,
 * sets the ball's velocity directly toward the player's goal when the ball is on the far side, and
 * otherwise pushes it back. Update turns the head after a header.
 */
using UnityEngine;

public class OpponentBallKicker : MonoBehaviour {


	public static bool canKick;
	public static bool ballInRange;
	public static bool isMyGoalHit;
	/// <summary>
	/// Scales every opponent kick force; e.g. kickPower 300 becomes 198.
	/// </summary>
	public static float opponentKickModifier = 0.66f;
	private static float vertSpeed;
	private static float g;
	public float goalHeight;
	private static float totalTime;
	private static float hSpeed;
	private static float maxDistance;
	private static SoundController sound;
	private static float angle;
	private static bool animateHead;
	private static bool returnHead;
	public GameObject head;

	// Use this for initialization
	void Start () {
		angle = 0.0f;
		returnHead = animateHead = false;
		isMyGoalHit = canKick = false;
		// Cached gravity magnitude for the lob formulas in CheatKick.
		g = Physics2D.gravity.magnitude;
		sound = GameObject.Find ("SoundController").GetComponent<SoundController> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (animateHead) {
			if(head.transform.rotation.z > 25f)
			{
				head.transform.Rotate(0,0,-100 * Time.deltaTime);
			}
			else
			{
				
				head.transform.Rotate(0,0,-100 * Time.deltaTime);
				animateHead = false;
			}
		}
	}
	
	void OnTriggerStay2D(Collider2D collider)
	{
		// Any staying collider other than the opponent's goal clears the flag, so it reflects the
		// last collider reported.
		if(collider.tag == "OppGoal")
		{
			isMyGoalHit = true;
		}
		else
		{
			isMyGoalHit = false;
		}
		
		if ((OpponentMovement.grounded && this.tag == "KickCheckOpponent")|| (!OpponentMovement.grounded && this.tag == "HeadOpponent")) {
			if(collider.tag == "Ball")
			{
				canKick = true;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.tag == "OppGoal")
		{
			isMyGoalHit = true;
		}
		
		if((OpponentMovement.grounded && this.tag == "KickCheckOpponent")|| (!OpponentMovement.grounded && this.tag == "HeadOpponent"))
		{
			if(collider.tag == "Ball")
			{
				ballInRange = true;
			}
		}
	}

	void OnTriggerExit2D(Collider2D collider){
		if(collider.tag == "OppGoal")
		{
			isMyGoalHit = false;
		}
		// Either trigger clears it, as the opponent may have jumped or landed since the ball entered.
		if(this.tag == "KickCheckOpponent" || this.tag == "HeadOpponent"){
			if(collider.tag == "Ball")
			{
				ballInRange = false;
			}
		}
	}
	 public static void Kick()
	{
		GameObject ball = GameObject.FindGameObjectWithTag("Ball");
		GameObject opponent = GameObject.FindGameObjectWithTag("Opponent");
		
		// Same gate as the player's kick: the ball must have entered and still be staying in the
		// check that matches the grounded state.
		if (canKick && ballInRange) {
			// Tells the movement script to play a kick animation or head nod on its next physics
			// step.
			OpponentMovement.didKick = true;

			if (ball.transform.position.x> opponent.transform.position.x) {
				if (OpponentMovement.grounded){
						ball.rigidbody2D.AddForce(
												Vector2.right * PlayerMovementData.kickPower * opponentKickModifier
												);
				}
				else{
						animateHead = true;

						ball.rigidbody2D.AddForce(
												Vector2.right * PlayerMovementData.kickPower  
												* PlayerMovementData.headMultiplier * opponentKickModifier
											
												);
				}
			}
			else{
				if (OpponentMovement.grounded) {
						ball.rigidbody2D.AddForce(
												Vector2.right * -PlayerMovementData.kickPower * opponentKickModifier
												);

				} else{
						animateHead = true;
					
						ball.rigidbody2D.AddForce(
												Vector2.right * PlayerMovementData.kickPower 
												*-PlayerMovementData.headMultiplier * opponentKickModifier
											
												);
				}
			}

			// Ground kicks also lift the ball by kickPower times kickUpMultiplier, scaled like the
			// sideways force.
			if (OpponentMovement.grounded)
					ball.rigidbody2D.AddForce(
										Vector2.up * PlayerMovementData.kickPower 
										* PlayerMovementData.kickUpMultiplier * opponentKickModifier
									
										);
			
				canKick = false;
		}
	}

	public static void CheatKick(){
		GameObject ball = GameObject.FindGameObjectWithTag("Ball");
		GameObject opponent = GameObject.FindGameObjectWithTag ("Opponent");
			
		// Plays the kick sound only when a kick actually happens, though this runs every frame.
		if (canKick && ballInRange) {
			sound.PlayKick();
			OpponentMovement.didKick = true;

			if (ball.transform.position.x > opponent.transform.position.x) {
				if (OpponentMovement.grounded) {
					// Launch speed for an apex at height 8: v = sqrt(2g(8 - y)). E.g. g 9.81 and a
					// foot at y 0 give about 12.53.
					vertSpeed = Mathf
						.Sqrt (2 * g *
							(8 - opponent
								.transform
								.FindChild ("KickCheck")
								.transform
								.position
								.y));

					// Time to rise and fall back to launch height; 2 × 12.53 / 9.81 is about 2.55
					// seconds.
					totalTime = 2 * vertSpeed / g;
					maxDistance = opponent
						.transform
						.FindChild ("KickCheck")
						.transform
						.position.x - 
							(GameObject.Find ("PlayerGoal")
							.transform
							.position.x);
					// Covers the x gap from the foot to the player's goal in that time; a gap of
					// 20 gives about -7.84, the sign sending the ball toward the goal.
					hSpeed = -maxDistance / totalTime;
					// Replacing the velocity discards whatever motion the ball had.
					ball.rigidbody2D.velocity = new Vector2 (hSpeed, vertSpeed);
				} else {
					Debug.Log ("headOpponent");
					animateHead = true;

					vertSpeed = Mathf
						.Sqrt (2 * g *
							(8 - opponent
								.transform
								.FindChild ("HeadKickCheck")
								.transform
								.position
								.y));

					totalTime = 2 * vertSpeed / g;
					maxDistance = opponent.transform
						.FindChild ("HeadKickCheck").transform
						.position.x - 
							(GameObject.Find ("PlayerGoal")
							.transform
							.position.x);
					hSpeed = -maxDistance / totalTime;
					ball.rigidbody2D.velocity = new Vector2 (hSpeed, vertSpeed);	
				}
			} else {
				// A ball on the near side gets an ordinary scaled push instead of a lob.
				if (OpponentMovement.grounded)
					ball.rigidbody2D.AddForce (Vector2.right * -PlayerMovementData.kickPower * opponentKickModifier);
				else {
					ball.rigidbody2D.AddForce (
												Vector2.right * PlayerMovementData.kickPower 
												* -PlayerMovementData.headMultiplier * opponentKickModifier
												);
				}
			}
			
			if (OpponentMovement.grounded)
				ball.rigidbody2D.AddForce(Vector2.up * PlayerMovementData.kickPower 
											* PlayerMovementData.kickUpMultiplier * opponentKickModifier);
			
			canKick = false;
		}
	}
}
