/*
 * Every 0.3 seconds after start, spawns a left and a right tear copy 0.4 units to either side of
 * this object, at a z of -4.
 */
using UnityEngine;

public class SpawnTears : MonoBehaviour {

	private float timeStart;
	public GameObject leftTear;
	public GameObject rightTear;

	float interval = 0.3f;
	// Use this for initialization
	void Start () {
		timeStart = Time.time + interval;
	}
	
	// Update is called once per frame
	void Update () {

		if (timeStart <= Time.time) {			
			SpawnNewTears();
			// The next deadline counts from the current time, not the old deadline, so a slow
			// frame delays later spawns instead of catching up.
			timeStart = Time.time + interval;
		}
	}

	void SpawnNewTears() {
		Instantiate( 	leftTear,
		             	new Vector3(gameObject.transform.position.x - 0.4f, gameObject.transform.position.y, -4),
		             	leftTear.transform.rotation);
		
		Instantiate( 	rightTear,
		            	new Vector3(gameObject.transform.position.x + 0.4f, gameObject.transform.position.y, -4),
		             	rightTear.transform.rotation);
	}
}
