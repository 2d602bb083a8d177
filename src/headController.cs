using UnityEngine;

public class headController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Label shows the head multiplier; Update rewrites it every frame so runtime changes
		// appear.
		guiText.text = "" + PlayerMovementData.headMultiplier;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "" + PlayerMovementData.headMultiplier;
	}
}
