using UnityEngine;

public class kickControler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Label shows the kick power; Update rewrites it every frame so runtime changes appear.
		guiText.text = "" + PlayerMovementData.kickPower;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "" + PlayerMovementData.kickPower;
	}
}
