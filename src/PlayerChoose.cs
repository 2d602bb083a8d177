/*
 * Handles an arrow button on the character choice screen. A tag containing "Player" drives the
 * player side; any other tag drives the opponent side. A name containing "Right" steps forward,
 * otherwise backward. After each click the shopping controller rechecks ownership. The stat and
 * price labels are refreshed only on the player side. These labels always show the player's
 * current character, whichever side the button belongs to.
 */
using UnityEngine;
using AssemblyCSharp;

public class PlayerChoose : MonoBehaviour {
	public GameObject kick;
	public GameObject dash;
	public GameObject speed;
	public GameObject power;
	public GameObject jump;
	private int characterID;
	private GameObject playerImage;
	public GameObject price;
	private UILabel playerName;
	private GameObject opponentImage;
	private UILabel opponentName;
	private PlayerSelector playerSelector;
	private int[] stats;

	// Use this for initialization
	void Start () {
		characterID = 0;
		playerImage = GameObject.FindGameObjectWithTag("PlayerCharacterImage");
		playerName = GameObject.FindGameObjectWithTag("PlayerCharacterName").GetComponent<UILabel>();
		opponentImage = GameObject.FindGameObjectWithTag("OpponentCharacterImage");
		// The opponent label is looked up only for tags containing "Opponent"; other tags pass a
		// null label to the opponent selector.
		if(tag.Contains("Opponent")){
			opponentName = GameObject.FindGameObjectWithTag("OpponentCharacterName").GetComponent<UILabel>();
		}
		if (tag.Contains ("Player")) {
			playerSelector = new PlayerSelector (CharactersData.getChosenPlayerTeamID (), playerImage, playerName,true);			

		} else {
			playerSelector = new PlayerSelector (CharactersData.getChosenOpponentTeamID (), opponentImage, opponentName,false);
	
		}
		if (tag.Contains("Player")) {
			SetCharacterStats();
		}

		// If the stored ID is still the 0 that the constructor set, stepping back wraps it to 2,
		// so the side opens on character 2.
		playerSelector.getPreviousPlayer(characterID+1);
		SetCharacterStats ();
	
	}	
	
	void OnMouseDown(){
		
		if (Input.GetMouseButtonDown(0)){
			if (!this.name.Contains("Right")){
				playerSelector.getPreviousPlayer(characterID);

			}else{
				playerSelector.getNextPlayer(characterID);
				
			}
			GameObject.Find("ShoppingController").GetComponent<ShoppingController>().CheckIfBought();
			if (tag.Contains("Player")) {
					SetCharacterStats ();
			}
			

		}
	} 
	/// <summary>
	/// Stats are indexed as 0 speed, 1 kick, 2 jump, 3 dash and 4 power. The price is 250 times
	/// their sum: stats 3, 2, 4, 1 and 5 add up to 15, giving 3750.
	/// </summary>
	private void SetCharacterStats(){

		stats = CharactersData.GetStats (true, CharactersData.getPlayerCharacterID ());
		speed.GetComponent<UILabel> ().text = string.Empty+stats[0];
		kick.GetComponent<UILabel> ().text = string.Empty+stats [1];
		jump.GetComponent<UILabel> ().text = string.Empty+stats [2];
		dash.GetComponent<UILabel> ().text = string.Empty+stats [3];
		power.GetComponent<UILabel> ().text = string.Empty+stats [4];
		try {
				price.GetComponent<UILabel> ().text =string.Empty+(250*(stats[0]+stats[1]+stats[2]+stats[3]+stats[4]));
		} finally {
			
		}

	}



}
