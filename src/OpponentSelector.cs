/*
 * Fills in the opponent's image and team name when the scene starts. In survival mode it first
 * draws a random opponent, which also stores that team's head path. Other modes show whatever
 * opponent CharactersData already holds.
 */
using UnityEngine;
using AssemblyCSharp;

public class OpponentSelector : MonoBehaviour {

	private GameObject opponentImage;
	private UILabel opponentName;
	private OpponentRandomizer randomizer;
	// Use this for initialization
	void Start () {
		opponentImage = GameObject.FindGameObjectWithTag("OpponentCharacterImage");	
		opponentName = GameObject.FindGameObjectWithTag ("OpponentCharacterName").GetComponent<UILabel> ();
		if (GameData.mode == GameMode.SURVIVAL) {
			randomizer = new OpponentRandomizer ();
			randomizer.FindOpponent ();
		}
		opponentImage.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (CharactersData.getChoosenOpponentCharacterResourceName ());
		opponentName.text = CharactersData.getTeamNameForID (CharactersData.getChosenOpponentTeamID ());

	
	}
}
