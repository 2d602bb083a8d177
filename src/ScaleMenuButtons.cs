/*
 * Scales the object in an endless half-second linear ping-pong toward (1.45, 1.45, -1).
 */
using UnityEngine;

public class ScaleMenuButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (1.45f, 1.45f, -1), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

}
