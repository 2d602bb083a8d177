/*
 * When the scene starts, writes the current mode's title into the UILabel on the object named
 * "Label"; a mode outside these four cases leaves the text as it was.
 */
using UnityEngine;
using AssemblyCSharp;

public class ModeTitleSetter : MonoBehaviour {
	// Use this for initialization
	void Start () {
		UILabel label = GameObject.Find("Label").GetComponent<UILabel>();
		switch(GameData.mode){
		case GameMode.FRIENDLY:
			label.text = "FRIENDLY MATCH";
			break;
		case GameMode.LEAGUE:
			label.text = "LEAGUE";
			break;
		case GameMode.CUP:
			label.text = "CUP";
			break;
		case GameMode.SURVIVAL:
			label.text = "SURVIVAL";
			break;		
		}
	
	}
	
}
