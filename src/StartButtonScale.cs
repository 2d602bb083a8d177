/*
 * On start, iTween scales the object to half size over 0.5 seconds with linear easing and
 * ping-pongs back endlessly.
 */
using UnityEngine;

public class StartButtonScale : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0), 
                                                "time", 0.5f,
                                                "easetype",iTween.EaseType.linear,
                                                "looptype",iTween.LoopType.pingPong));
	}
}
