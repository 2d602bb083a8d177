/*
 * Picks the opponent's head sprite from the chosen opponent team. The character id is set to 0,
 * and the resource path is heads/ plus a two-digit team id plus 00.
 */
using UnityEngine;

using AssemblyCSharp;

public class SetOpponentData : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        CharactersData.setChoosenOpponentCharacterID(0);

        // Ids below 10 get a leading zero, so team 3 gives heads/0300 and team 12 gives
        // heads/1200.
        if(CharactersData.getChosenOpponentTeamID() < 10)
        {
            CharactersData.setChoosenOpponentCharacterResourceName("heads/0" + CharactersData.getChosenOpponentTeamID() + "00");
        }
        else
        {
            CharactersData.setChoosenOpponentCharacterResourceName("heads/" + CharactersData.getChosenOpponentTeamID() + "00");
        }

        Debug.Log(CharactersData.getChoosenOpponentCharacterResourceName());

        gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(CharactersData.getChoosenOpponentCharacterResourceName());
	}
	
}
