/*
 * Pushes any object tagged Ball upward with a force of 2000 when it enters this trigger.
 */
using UnityEngine;

public class BackKickerScript : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag.Equals ("Ball")) {
			collider.gameObject.rigidbody2D.AddForce(Vector2.up * 2000);
		}
	}
}
