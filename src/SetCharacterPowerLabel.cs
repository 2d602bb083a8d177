/*
 * Sets a UILabel to a "+n" bonus for the player's chosen character. The game object's name picks
 * the stat: Speed, Kick, Jump, Dash and PowerUp map to indices 0 to 4 of
 * CharactersData.GetStats(true, ...).
 */
using UnityEngine;
using AssemblyCSharp;

public class SetCharacterPowerLabel : MonoBehaviour {

	void Start () {
	    // Checks run in order and use Contains, so an object whose name matches none of them keeps
	    // its label text unchanged.
	    if(name.Contains("Speed"))
        {
            GetComponent<UILabel>().text = "+" + CharactersData.GetStats(true, CharactersData.getPlayerCharacterID())[0];
        }
        else if(name.Contains("Kick"))
        {
            GetComponent<UILabel>().text = "+" + CharactersData.GetStats(true, CharactersData.getPlayerCharacterID())[1];
        }
        else if(name.Contains("Jump"))
        {
            GetComponent<UILabel>().text = "+" + CharactersData.GetStats(true, CharactersData.getPlayerCharacterID())[2];
        }
        else if(name.Contains("Dash"))
        {
            GetComponent<UILabel>().text = "+" + CharactersData.GetStats(true, CharactersData.getPlayerCharacterID())[3];
        }
        else if(name.Contains("PowerUp"))
        {
            GetComponent<UILabel>().text = "+" + CharactersData.GetStats(true, CharactersData.getPlayerCharacterID())[4];
        }

	}
	
}
