/*
 * Sets this object's circle collider radius to kickRadius once at start.
 */
using UnityEngine;

public class KickRadiusSetter : MonoBehaviour {

	void Start () {
		gameObject.GetComponent<CircleCollider2D>().radius = PlayerMovementData.kickRadius;
	}

  	
}
