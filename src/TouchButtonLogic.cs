/*
 * Turns touches on this GUI button into player actions, with the button's role given by its tag.
 * Input is ignored while the game is paused or while the player is under a FREEZE cast. A new
 * touch jumps, kicks, casts or starts a move, and a held touch keeps moving each frame. When there
 * are no touches at all, the legs animation stops.
 */
using AssemblyCSharp;
using UnityEngine;

public class TouchButtonLogic : MonoBehaviour
{
    private GameObject player;

    public static float tapTime = 0.2f;
    private float leftTapTime;
    private float rightTapTime;

    void Start()
    {
        leftTapTime = rightTapTime = 0f;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update ()
	{
		if (!PlayerMovement.isCasted || PowerData.supepower != Superpower.FREEZE) {
	    if (!PauseGame.paused)
	    {
	      if (Input.touches.Length > 0)
	      {
	        for (var i = 0; i < Input.touchCount; i++)
	        {
	          if (guiTexture.HitTest(Input.GetTouch(i).position))
	          {
	            if (Input.GetTouch(i).phase == TouchPhase.Began)
	            {
	              if (tag == "JumpMove")
	              {
	                PlayerMovementData.Jump(player);
	              }
	              else if (tag == "LeftMove")
	              {
	                PlayerMovement.facingRight = false;
	                // Double tap: a second left tap within tapTime sprints. Example: taps at 1.00
	                // and 1.15 seconds differ by 0.15, under 0.2, so Sprint runs.
	                if (Time.time - leftTapTime > tapTime)
	                {
	                  PlayerMovementData.Move(player, -1);
	                }
	                else
	                {
	                  PlayerMovementData.Sprint(player, -1);
	                }
	                leftTapTime = Time.time;
	              }
	              else if (tag == "RightMove")
	              {
	                PlayerMovement.facingRight = true;        
	                if (Time.time - rightTapTime > tapTime)
	                {
	                  PlayerMovementData.Move(player, 1);
	                }
	                else
	                {
	                  PlayerMovementData.Sprint(player, 1);
	                }
	                rightTapTime = Time.time;
	              }
	              else if (tag == "KickMove")
	              {
	                // Kick needs the legs child, whose Animator PlayerMovementData.Kick takes
	                // over.
	                PlayerMovementData.Kick(player.transform.FindChild("sprites").transform.FindChild("legs").gameObject);
	              }
	              else if (tag == "SuperMove")
	              {
	                PlayerMovementData.CastPower();
	              }
	            }
	            else if (Input.GetTouch(i).phase == TouchPhase.Stationary ||
	                     Input.GetTouch(i).phase == TouchPhase.Moved)
	            {
	              // Held or dragged touches call Move every frame, giving continuous force while
	              // the finger stays on the button.
	              if (tag == "LeftMove")
	              {
	                PlayerMovementData.Move(player, -1);
	              }
	              else if (tag == "RightMove")
	              {
	                  PlayerMovementData.Move(player, 1);
	              }
	            }
	          }
	        }
	      }
	      else
	      {
					PlayerMovement.animator.SetBool("IsMoving", false);
	      }
	    }
  }
	}
}
