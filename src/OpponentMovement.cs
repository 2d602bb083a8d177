/*
 * Runs the computer opponent's movement while the game is unpaused. Update animates the head after
 * a header and times out a cast superpower. It then tries the cheat kick, jumps at random and
 * chooses among left, right, stay and sprint states, setting movex. FixedUpdate reads the ground
 * check and turns a kick flag into a kick animation or head nod. It also applies run force through
 * Move and then zeroes movex. Stat index 0 adds to speed and index 2 to jump force.
 */
using UnityEngine;
using AssemblyCSharp;


public class OpponentMovement : MonoBehaviour {

	/// <summary>
	/// Set by the kick code and consumed, then cleared, on the next physics step.
	/// </summary>
	public static bool didKick;
	private int movex;
	public bool facingRight;
	public static bool grounded;
	public Transform groundCheck;
	private float groundRadius = 0.2f;
	public LayerMask whatIsGround;
	public static Animator animator;

	private GameObject ball;
	private GameObject kickCheck;
	/// <summary>
	/// Seconds a left or right run lasts before the state ends; stayTime does the same for
	/// standing.
	/// </summary>
	public static float moveTime = 1.2f;
	private float movementTimeLeft;

	public static float stayTime = 0.5f;
	private float standingTimeLeft;
	
	private bool goLeft;
	private bool goRight;
	private bool stay;
	
	public static bool canCast;
	public static bool isCasted;
	public static int[] opponentStats;
	private float castTimeLeft;
	public GameObject iceBlock;
	public GameObject slow;
	public GameObject head;

	private int rotations;
	private bool headKick;
	
	private Superpower pwr = Superpower.NONE;

	private bool isMoving;

	// Use this for initialization
	void Start () {
		// Filled only when nothing has set stats yet, with each entry defaulting to 3.
		if (opponentStats == null)
			opponentStats = new int[]{3,3,3,3,3};
		rigidbody2D.mass = PlayerMovementData.playerMass;
		grounded = false;
		goRight = isCasted = stay = goLeft = false;
		animator = transform.FindChild ("sprites").transform.FindChild ("legs").GetComponent<Animator> ();
		ball = GameObject.FindGameObjectWithTag ("Ball");
		kickCheck = GameObject.FindGameObjectWithTag ("KickCheckOpponent");
		movementTimeLeft = moveTime;
		standingTimeLeft = stayTime;
		// Cast length plus a fifth of the powerUp skill; e.g. if the power time is 5, skill 10
		// gives 7 seconds.
		castTimeLeft = PowerData.GetPowerTimeForOpponent () + CalculateAndSetSkillsForPlayer.powerUp/5.0f;
		headKick = false;
		rotations = 0;
		animator.SetBool ("IsMoving", isMoving);
	}

	void Update () {
		if (!PauseGame.paused) {
			AnimateHead ();
			
			if (isCasted) {
				if (PowerData.supepower == Superpower.FREEZE) {
					iceBlock.SetActive (true);
				} else if (PowerData.supepower == Superpower.SLOWDOWN) {
					gameObject.rigidbody2D.mass = 15.0f;
					slow.SetActive (true);
				}
				Decast ();
			}
			
			// The block below is skipped only while a freeze is cast.
			if (!isCasted || PowerData.supepower != Superpower.FREEZE) {
				if (canCast && Random.value > 0.5f) {
					CastPower ();
				}
				OpponentBallKicker.CheatKick ();

				// Jumps with an 18% chance per frame while grounded, when the ball is over a unit
				// above the foot, to its left and out of reach.
				if (
						ball.transform.position.y > kickCheck.transform.position.y + 1f && 
						grounded && 
						Random.value < 0.18f &&
						!OpponentBallKicker.ballInRange
						&& ball.transform.position.x < kickCheck.transform.position.x
					)
				{
					// Cleared at once so no second jump fires before the next ground check.
					grounded = false;
					Jump ();	
				} else if(
							ball.transform.position.x > kickCheck.transform.position.x + 1f &&
							grounded && 
							Random.value < 0.18f 
						)
					{
					
					grounded = false;
					Jump ();
				}
				
				// A ball at or right of the opponent forces a right run, so MoveRight runs twice
				// that frame and its timer drops by two frame steps.
				if (ball.transform.position.x >= gameObject.transform.position.x) {
					goRight = true;
					stay = goLeft = false;
					MoveRight ();
				}
				
				// A running state goes on until its timer ends. Only when none is set is a new one
				// rolled: 10% stay, then 22.5% sprint in a random direction. Otherwise the
				// opponent goes left when the ball is left and a 70% roll passes, and right in
				// every other case.
				if (goLeft) {
					MoveLeft ();
				} else if (goRight) {
					MoveRight ();				
				} else if (stay) {
					Stay ();		
				} else if (Random.value < 0.1f) {
					stay = true;
					goRight = goLeft = false;
				} else if (Random.value < 0.25f) {
					if (Random.value < 0.5f) {
						movex = 1;
					} else {
						movex = -1;
					}
					Sprint ();	
				} else if (ball.transform.position.x < transform.position.x && Random.value > 0.3) {
					goLeft = true;
					stay = goRight = false;
					MoveLeft ();			
				} else { 
					goRight = true;
					stay = goLeft = false;
					MoveRight ();			
				}
			}
		}
		
	}

	void FixedUpdate()
	{
		// Grounded while the small circle at groundCheck overlaps a ground layer.
		grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius,whatIsGround);
		
		if (didKick){
			didKick = !didKick;
			if(!grounded)
			{
				// An airborne kick becomes a head nod in Update; a grounded one plays the leg
				// animation.
				headKick = true;
			}
			else
			{
				animator.SetTrigger("DidKick");
			}
		}
		
		// Sprint applies its own force and zeroes movex, so only run states reach Move here.
		if(goLeft || goRight ){
			Move ();
			movex = 0;
		}
	}

	private void AnimateHead()
	{
		if (headKick) {
			
			// Tilts the head 5 degrees a frame for five frames, then zeroes the rotation's x, y
			// and z parts while keeping w.
			if (head.transform.rotation.z > -25f) {
				if (rotations < 5) {
					head.transform.Rotate (0f, 0f, -5f);
					rotations++;
				}
				else
				{
					headKick = false;
					rotations = 0;
					
					head.transform.rotation = new Quaternion (0f, 0f, 0f, head.transform.rotation.w);	
				}
			}
		}
	}

	public void MoveLeft() {
		if (grounded)
			isMoving = true;
		else
			isMoving = false;
		animator.SetBool ("IsMoving", isMoving);
		
		movementTimeLeft -= Time.deltaTime;
		if (movementTimeLeft <= 0) {
			movementTimeLeft = moveTime;
			goLeft = false;
		}
		
		movex = -1;
		if (facingRight)
			Flip();
	}
	
	public void MoveRight() {

		if (grounded)
			isMoving = true;
		else
			isMoving = false;
		animator.SetBool ("IsMoving", isMoving);
		
		// At x 22.5 or beyond, or while touching its own goal, the right run ends at once.
		if(transform.position.x >=22.5f)
			movementTimeLeft = 0.0f;
		else
			movementTimeLeft -= Time.deltaTime;
		
		if (movementTimeLeft <= 0 || OpponentBallKicker.isMyGoalHit) {
			movementTimeLeft = moveTime;
			goRight = false;
		}
		
		if (!facingRight)
			Flip();
		
		movex = 1;
	}
	
	public void Jump() {
		isMoving = false;
		animator.SetBool ("IsMoving", isMoving);
		
		// E.g. jumpForce 700 and stat 3 give (700 + 300) / 3.5, about 286 upward.
		rigidbody2D.AddForce (new Vector2 (0, (PlayerMovementData.jumpForce + 100 * opponentStats [2]) / 3.5f));
	}
	
	void Flip()
	{
	}
	
	private void Stay(){
		isMoving = false;
		animator.SetBool ("IsMoving", isMoving);
		
		standingTimeLeft -= Time.deltaTime;
		if (standingTimeLeft <= 0) {
			standingTimeLeft = stayTime;
			stay = false;
		}
	}
	
	private void Move(){
			if ((facingRight && movex < 0) || (!facingRight && movex > 0))
				Flip();
		
			// In the air only 30% of the run force applies; e.g. speed 50 and stat 3 give 80 on
			// the ground and 24 airborne.
			if (!grounded) {
				rigidbody2D
				.AddForce(Vector3.right * 
					(PlayerMovementData.movementSpeed + 10* opponentStats[0])* movex * 0.3f);
			} else {
				isMoving = false;
				animator.SetBool ("IsMoving", isMoving);
				rigidbody2D
				.AddForce(Vector3.right * 
					(PlayerMovementData.movementSpeed + 10* opponentStats[0])* movex);
			}
	}
	
	private void Sprint(){
			
			if ((facingRight && movex < 0) || (!facingRight && movex > 0))
				Flip();
			
			// A rightward sprint is dropped while touching its own goal; leftward sprints always
			// apply.
			if(movex <= 0 || !OpponentBallKicker.isMyGoalHit)
				rigidbody2D.AddForce(Vector3.right * 
				(PlayerMovementData.movementSpeed + 10* opponentStats[0]) * movex * PlayerMovementData.sprintMultiplier);
			
			movex = 0;
	}
	
	private void CastPower(){
			Debug.Log (PowerData.supepower + " opponent cast");
			canCast = false;

			// Enlarge doubles the opponent itself; any other power is cast on the player.
			if(PowerData.supepower != Superpower.ENLARGE)
			{
				PlayerMovement.isCasted = true;
				
			}
			else{
				Vector3 scale =gameObject.transform.localScale;
				scale.x *= 2;
				scale.y *= 2;
				gameObject.transform.localScale = scale;
				isCasted = true;
			}
	}
	
	private void Decast(){
			// Counts down each unpaused frame while cast. On expiry it rearms the timer and undoes
			// the power's change: belittle doubles the scale, freeze divides it by 0.65, enlarge
			// halves it and slowdown restores the mass.
			castTimeLeft -= Time.deltaTime;
			
			if (castTimeLeft < 0) {
				isCasted = false;
				castTimeLeft = PowerData.GetPowerTimeForOpponent () + CalculateAndSetSkillsForPlayer.powerUp/5.0f;
				if(PowerData.supepower == Superpower.BELITTLE)
				{
					Vector3 scale =gameObject.transform.localScale;
					scale.x *= 2;
					scale.y *= 2;
					gameObject.transform.localScale = scale;
					
				} else if(PowerData.supepower == Superpower.FREEZE)
				{
					Vector3 scale =gameObject.transform.localScale;
					scale.x /= 0.65f;
					scale.y /= 0.65f;
					gameObject.transform.localScale = scale;
					iceBlock.SetActive(false);
					
				} else if(PowerData.supepower == Superpower.SLOWDOWN){
					slow.SetActive (false);
					// Restores the mass that Start gives after the slowdown mass of 15.
					gameObject.rigidbody2D.mass = PlayerMovementData.playerMass;
				} else if (PowerData.supepower == Superpower.ENLARGE)
				{
					Vector3 scale =gameObject.transform.localScale;
					scale.x /= 2;
					scale.y /= 2;
					gameObject.transform.localScale = scale;
				}
			}
	}
	
}
