/*
 * Each frame tests a circle at the GroundCheck child against whatIsGround; a winner jumps whenever
 * grounded, so it keeps bouncing.
 */
using UnityEngine;

public class WinOrLooseAction : MonoBehaviour {

	public bool win;
	public bool loose;
	private bool grounded;
	public LayerMask whatIsGround;
	private float groundRadius = 0.2f;
	private GameObject groundcheck;
	public GameObject tearsSpawner;
	public bool isOpponent;

	// Use this for initialization
	void Start () {
		win = loose = false;
		groundcheck = gameObject.transform.FindChild("GroundCheck").gameObject;
	}
	
	// Update is called once per frame
	void Update () {

		grounded = Physics2D.OverlapCircle(groundcheck.transform.position, groundRadius, whatIsGround);	
		if (win) {
			if (grounded) {
				Jump();		
			}
		} else if (loose) {
			// Cleared at once, so a loss switches on the tear spawner a single time.
			loose = false;
			tearsSpawner.SetActive(true);
		}
	}

	void Jump(){

		if (!isOpponent) {
			// The player jumps with twice the opponent's force.
			rigidbody2D.AddForce (Vector2.up * 3000);
		} else {
			rigidbody2D.AddForce (Vector2.up * 1500);
		}
	}
}
