/*
 * Deactivates its game object once 1.5 seconds of frame time have run out.
 */
using UnityEngine;

public class Dissmis : MonoBehaviour {
	public float timeLeft = 1.5f;

	void Start () {
		timeLeft = 1.5f;
	}

	void Update () {
		timeLeft -= Time.deltaTime;
		if ( timeLeft <= 0.0f )
		{
			gameObject.SetActive(false);
		}
	}
}
