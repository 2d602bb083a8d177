using UnityEngine;

public class jumpControler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Label shows the jump force; Update rewrites it every frame so runtime changes appear.
		guiText.text = "" + PlayerMovementData.jumpForce;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "" + PlayerMovementData.jumpForce;
	}
}
