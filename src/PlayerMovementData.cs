/*
 * Holds the player's static tuning values and the static actions that TouchButtonLogic calls on
 * the player object: move, sprint, jump, kick and cast. Each force combines a base value with the
 * character stat array and skill bonuses from CalculateAndSetSkillsForPlayer. playerCharacterStats
 * must therefore hold at least three entries before any action runs: movement at index 0, kick at
 * 1 and jump at 2. Grounded state and the legs animator come from PlayerMovement's statics.
 */
using AssemblyCSharp;
using UnityEngine;

public class PlayerMovementData : MonoBehaviour {

    public static float movementSpeed = 500f;

    public static bool facingRight = true;

    public static float jumpForce = 5500.0f;

		public static float kickPower = 1850.0f;

    public static float sprintMultiplier = 20.0f;

		public static float headMultiplier = 0.9f;

		public static float kickUpMultiplier = 1f;

		public static float playerMass = 10f;

		public static float ballMass = 1.54f;

    public static bool canCast = false;

    public static int[] playerCharacterStats;

		public static float headRadius = 2.07f;

		public static float kickRadius = 4.02f;

    /// <summary>
    /// Set to 4 by an ENLARGE cast and back to 1 by PlayerMovement when the cast ends; it scales
    /// move and sprint forces.
    /// </summary>
    public static int enlargeMovementMultiplier = 1;

    public static SoundController sound;

    /// <summary>
    /// Example with movementSpeed 500, speed skill 0, stat 2, multiplier 1 and movex 1: on the
    /// ground 0 + 500 + 10*2 = 520, in the air 520 * 0.3 = 156; the ground branch adds the speed
    /// skill once more.
    /// </summary>
    public static void Move(GameObject obj, int movex)
    {
		    if (!PlayerMovement.grounded)
        {
            isMoving = false;
            PlayerMovement.animator.SetBool("IsMoving", isMoving);

			      obj.rigidbody2D.AddForce(Vector3.right * ((movementSpeed + 10f * (CalculateAndSetSkillsForPlayer.speed + playerCharacterStats[0])) * enlargeMovementMultiplier) * movex * 0.3f);
        }
		    else
		    {
            isMoving = true;
            PlayerMovement.animator.SetBool("IsMoving", isMoving);

            obj.rigidbody2D.AddForce(Vector3.right * ((CalculateAndSetSkillsForPlayer.speed + movementSpeed + 10f * (CalculateAndSetSkillsForPlayer.speed + playerCharacterStats[0])) * enlargeMovementMultiplier) * movex);
        }
    }

    /// <summary>
    /// Applies regardless of ground state; stat 2 and dash 0 give (500 + 20) * 20 = 10400.
    /// </summary>
    public static void Sprint(GameObject obj, int movex)
    {
        obj.rigidbody2D.AddForce(Vector3.right * ((movementSpeed + 10f * (playerCharacterStats[0] + CalculateAndSetSkillsForPlayer.dash)) * enlargeMovementMultiplier) * movex * sprintMultiplier);
    }

	  static void Flip(GameObject obj)
    {
    }

    public static void Jump(GameObject obj)
    {
        if (PlayerMovement.grounded)
        {
			      isMoving = false;
			      PlayerMovement.animator.SetBool("IsMoving", isMoving);
			
            // Cleared at once so a second Jump before the next FixedUpdate ground check adds no
            // more force.
            PlayerMovement.grounded = false;
            // Each jump stat point adds 100, and the jump skill is stored already x100. For example,
            // stat 2 plus jump 1 gives 5500+300 = 5800.
            obj.rigidbody2D.AddForce(new Vector2(0, jumpForce + 100f * playerCharacterStats[2] + CalculateAndSetSkillsForPlayer.jump));
        }
    }

    public static bool isMoving;

    public static bool headKick;
    /// <summary>
    /// Replaces PlayerMovement.animator with the passed object's Animator, then chooses a ground
    /// kick animation or a header, which PlayerMovement.Update plays by swinging the head.
    /// </summary>
    public static void Kick(GameObject obj)
    {
			  isMoving = false;
	      PlayerMovement.animator.SetBool("IsMoving", isMoving);
			
        PlayerMovement.animator = obj.GetComponent<Animator>();
        if (PlayerMovement.grounded)
        {
            headKick = false;
            PlayerMovement.animator.SetTrigger("DidKick");
        }
        else
        {
            headKick = true;
        }
        var ball = GameObject.FindGameObjectWithTag("Ball");

        // Ball force is applied only when BallKicker reports that a kick is allowed and the ball
        // is in range; canKick is cleared afterwards, so one press gives one hit.
        if (BallKicker.canKick && BallKicker.ballInRange)
		    {
		    	sound.PlayKick();
			    // Pushes the ball away from the kicker. Example: kickPower 1850, kick stat 3 and
			    // skill 0 give 1910 on the ground, or 1910 * 0.9 = 1719 for a header.
			    if (ball.transform.position.x > obj.transform.position.x)
            {
                if (PlayerMovement.grounded)
                {
                    ball.rigidbody2D.AddForce(Vector2.right * (kickPower + 20 * (playerCharacterStats[1] + CalculateAndSetSkillsForPlayer.kick)));
                }
                else
                {
                    ball.rigidbody2D.AddForce(Vector2.right * (kickPower + 20 * (playerCharacterStats[1] + CalculateAndSetSkillsForPlayer.kick)) * headMultiplier);
                    Debug.Log("Head");
                }
            }
			    else
            {
                if (PlayerMovement.grounded)
                {
                    ball.rigidbody2D.AddForce(Vector2.right * -(kickPower + 20 * (playerCharacterStats[1] + CalculateAndSetSkillsForPlayer.kick)));
                }
                else
                {
                    ball.rigidbody2D.AddForce(Vector2.right * (kickPower + 20 * (playerCharacterStats[1] + CalculateAndSetSkillsForPlayer.kick)) * -headMultiplier);
                    Debug.Log("Head");
                }
            }

            // Only ground kicks lift the ball, with 1910 * kickUpMultiplier upward in the example
            // above.
            if (PlayerMovement.grounded)
            {
                ball.rigidbody2D.AddForce(Vector2.up * (kickPower + 20 * (playerCharacterStats[1] + CalculateAndSetSkillsForPlayer.kick)) * kickUpMultiplier);
            }
			    BallKicker.canKick = false;
		    }
    }

    /// <summary>
    /// Consumes canCast, which SuperPowerTimeCounter sets again when its countdown ends, so each
    /// countdown allows one cast.
    /// </summary>
    public static void CastPower()
    {
        if (canCast)
        {
            canCast = false;
            switch (PowerData.supepower)
            {
                case Superpower.FREEZE:
                    var frozenOpponent = GameObject.Find("Opponent");
                    var scale = frozenOpponent.transform.localScale;
                    scale.x *= 0.65f;
                    scale.y *= 0.65f;
                    frozenOpponent.transform.localScale = scale;
                    // FREEZE, BELITTLE and SLOWDOWN flag the opponent; only ENLARGE flags the
                    // player, whose PlayerMovement.Decast later undoes its multiplier and sprite
                    // scale.
                    OpponentMovement.isCasted = true;
                    break;
                case Superpower.ENLARGE:
                    PlayerMovement.isCasted = true;
                    var playerSprite = GameObject.Find("playerSprite");
                    enlargeMovementMultiplier = 4;
                    scale = playerSprite.transform.localScale;
                    scale.x *= 2f;
                    scale.y *= 2f;
                    playerSprite.transform.localScale = scale;
                    var position = playerSprite.transform.position;
                    position.y += 5f;
                    playerSprite.transform.position = position;
                    break;
                case Superpower.BELITTLE:
                    OpponentMovement.isCasted = true;
                    var belittledOpponent = GameObject.Find("Opponent");
                    scale = belittledOpponent.transform.localScale;
                    scale.x /= 2f;
                    scale.y /= 2f;
                    belittledOpponent.transform.localScale = scale;
                    break;
                case Superpower.SLOWDOWN:
                    OpponentMovement.isCasted = true;
                    break;
                default:
                    break;
            }
        }
    }
}
