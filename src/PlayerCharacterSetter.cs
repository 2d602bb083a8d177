/*
 * At scene start, finds the tagged player image and name objects and loads the sprite at the
 * player's stored resource path. It labels the player with the team name rather than a character
 * name.
 */
using UnityEngine;

public class PlayerCharacterSetter : MonoBehaviour {
	
	private GameObject playerImage;
	private UILabel playerName;
	// Use this for initialization
	void Start () {
			playerImage = GameObject.FindGameObjectWithTag("PlayerCharacterImage");	
			playerName = GameObject.FindGameObjectWithTag ("PlayerCharacterName").GetComponent<UILabel> ();
			playerImage.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (AssemblyCSharp.CharactersData.getChoosenPlayerCharacterResourceName ());
			playerName.text = AssemblyCSharp.CharactersData.getTeamNameForID (AssemblyCSharp.CharactersData.getChosenPlayerTeamID ());
	
	}
			
}
