using UnityEngine;

public class ScalePowerButtons : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Pulses forever between the starting scale and this target, 0.5 s each way.
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (0.95f, 0.95f, -6.71f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}



	// Update is called once per frame
	void Update () {
	
	}
}
