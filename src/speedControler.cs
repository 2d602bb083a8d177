using UnityEngine;

public class speedControler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Label shows the movement speed; Update rewrites it every frame so runtime changes
		// appear.
		guiText.text = "" + PlayerMovementData.movementSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "" + PlayerMovementData.movementSpeed;
	}
}
