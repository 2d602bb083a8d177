using UnityEngine;

/// <summary>
/// Tear flung sideways and upward once on spawn.
/// </summary>
public class TearPhysics : MonoBehaviour {

	// Use this for initialization
	void Start () {
			// Objects whose name contains "Left" are pushed left, all others right.
			if (name.Contains("Left")) {
				rigidbody2D.AddForce (Vector2.right*-400);
			}
			else {
				rigidbody2D.AddForce (Vector2.right*400);			
			}
			
			rigidbody2D.AddForce (Vector2.up*300);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collision removes the tear, so tears never pile up.
	/// </summary>
	void OnCollisionEnter2D (Collision2D collision){
		Destroy (gameObject);
	}
}
