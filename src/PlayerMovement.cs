/*
 * Drives the player's physics body each fixed step and plays out timed superpower effects and the
 * header head swing. FixedUpdate checks the ground, fires a pending kick animation, applies the
 * horizontal force requested by MoveLeft or MoveRight, then clears that request. Update applies
 * the active superpower's effect, counts it down through Decast, which undoes it, and rotates the
 * head while PlayerMovementData.headKick is set. The grounded, animator, isCasted and facingRight
 * statics are shared with PlayerMovementData and TouchButtonLogic.
 */
using AssemblyCSharp;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public static bool didKick = false;

    private float movex = 0;

    public static bool grounded;

    public Transform groundCheck;

    public LayerMask whatIsGround;

    public static Animator animator;

    private float groundRadius = 0.2f;

    public static bool facingRight = true;

    public static bool isCasted;

    private float castTimeLeft;

    public GameObject iceBlock;

    public GameObject slow;

    void Start()
    {
        // firstUpdate lets Update apply a cast's scale change only once; Decast sets it back to
        // true.
        firstUpdate = true;
        PlayerMovementData.sound = GameObject.Find("SoundController").GetComponent<SoundController>();
        PlayerMovementData.enlargeMovementMultiplier = 1;
        rigidbody2D.mass = PlayerMovementData.playerMass;
        isCasted = false;
        // Static, so PlayerMovementData can drive the legs animation; PlayerMovementData.Kick may
        // replace it.
        animator = transform.FindChild("sprites").transform.FindChild("legs").GetComponent<Animator>();
        // The cast duration is read here, and again in Decast when a cast ends.
        castTimeLeft = PowerData.GetPowerTimeForPlayer();
        angle = 0;
        headBack = true;
        animated = false;
        PlayerMovementData.headKick = false;
        rotations = 0;
    }

    void OnDestroy()
    {
    }

    public GameObject head;

    private float angle;

    private bool headBack;

    private bool animated;

    void Update()
    {
        if (isCasted)
        {
            if (PowerData.supepower == Superpower.FREEZE)
            {
                iceBlock.SetActive(true);
                // Without the firstUpdate guard the scale would shrink by 0.65 every frame of the
                // cast; Decast divides by 0.65 once to restore it.
                if (firstUpdate)
                {
                    var scale = gameObject.transform.localScale;
                    scale.x *= 0.65f;
                    scale.y *= 0.65f;
                    gameObject.transform.localScale = scale;
                    firstUpdate = false;
                }
            }
            else if (PowerData.supepower == Superpower.SLOWDOWN)
            {
                rigidbody2D.mass = 15f;
                slow.SetActive(true);
            }
            else if (PowerData.supepower == Superpower.BELITTLE)
            {
                if (firstUpdate)
                {
                    var scale = gameObject.transform.localScale;
                    scale.x /= 2f;
                    scale.y /= 2f;
                    gameObject.transform.localScale = scale;
                    firstUpdate = false;
                }
            }
            Decast(GameObject.FindGameObjectWithTag("Player"));
        }

        if (PlayerMovementData.headKick)
        {
            // Swings the head 5 degrees per frame for 5 frames, -25 degrees in total, then zeroes
            // the x, y and z parts of the rotation while keeping w, and ends the header.
            if (head.transform.rotation.z > -25f)
            {
                if (rotations < 5)
                {
                    head.transform.Rotate(0, 0, -5);
                    rotations++;
                }
                else
                {
                    PlayerMovementData.headKick = false;
                    rotations = 0;
                    head.transform.rotation = new Quaternion(0, 0, 0, head.transform.rotation.w );
                }
            }
        }
    }

    bool firstUpdate;

    private int rotations;

    void FixedUpdate()
    {
        // Any whatIsGround collider within 0.2 units of groundCheck counts as ground.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);

        // One-shot flag: cleared here so the kick trigger fires on one physics step only, and only
        // when grounded.
        if (didKick)
        {
            // backs to false
            didKick = !didKick;
            if (grounded)
            {
                animator.SetTrigger("DidKick");
            }
        }

        // Example: movementSpeed 500 and skill speed 0 with movex 1 give a force of 500 on the
        // ground and 150 in the air.
        if (grounded)
        {
            rigidbody2D.AddForce(Vector2.right*movex*(PlayerMovementData.movementSpeed + CalculateAndSetSkillsForPlayer.speed));
        }
        else
        {
            rigidbody2D.AddForce(Vector2.right * movex * (PlayerMovementData.movementSpeed + CalculateAndSetSkillsForPlayer.speed)*0.3f);
        }
        // Reset so the movement lasts one physics step; MoveLeft or MoveRight must be called again
        // to keep pushing.
        movex = 0;
    }

    void Flip()
    {
    }

    public void MoveLeft()
    {
        movex = -1;
        if (facingRight)
            Flip();
    }

    public void MoveRight()
    {
        if (!facingRight)
            Flip();
        movex = 1;
    }

    public void Jump()
    {
        rigidbody2D.AddForce(new Vector2(0, PlayerMovementData.jumpForce));
    }

    /// <summary>
    /// Subtracts frame time and, once below zero, re-reads the duration and undoes the cast's
    /// effect: scale divided by 0.65, mass restored, enlarge multiplier reset with the sprite
    /// halved back, or scale doubled after a halving.
    /// </summary>
    private void Decast(GameObject obj)
    {
        castTimeLeft -= Time.deltaTime;
        if (castTimeLeft < 0)
        {
            isCasted = false;
            castTimeLeft = PowerData.GetPowerTimeForPlayer();
            if (PowerData.supepower == Superpower.FREEZE)
            {
                iceBlock.SetActive(false);
                var scale = gameObject.transform.localScale;
                scale.x /= 0.65f;
                scale.y /= 0.65f;
                gameObject.transform.localScale = scale;
                firstUpdate = true;
            }
            else if (PowerData.supepower == Superpower.SLOWDOWN)
            {
                slow.SetActive(false);
                rigidbody2D.mass = PlayerMovementData.playerMass;
            }
            else if (PowerData.supepower == Superpower.ENLARGE)
            {
                PlayerMovementData.enlargeMovementMultiplier = 1;
                var playerSprite = GameObject.Find("playerSprite");
                var scale = playerSprite.transform.localScale;
                scale.x /= 2;
                scale.y /= 2;
                playerSprite.transform.localScale = scale;
            }
            else if (PowerData.supepower == Superpower.BELITTLE)
            {
                firstUpdate = true;
                var scale = gameObject.transform.localScale;
                scale.x *= 2f;
                scale.y *= 2f;
                gameObject.transform.localScale = scale;
            }
        }
    }
}
