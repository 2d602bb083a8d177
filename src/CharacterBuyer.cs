/*
 * Tracks bought characters as PlayerPrefs int flags keyed by name.
 */
using UnityEngine;

public class CharacterBuyer{

	public CharacterBuyer () {
	}
	
	public void BuyCharacter (string character) {
		PlayerPrefs.SetInt(character, 1);
	}

	public int IsCharachterBought (string character) {
		// Any name containing "0" reports bought without a saved flag.
		if (character.Contains("0")) {
			return 1;
		}
		return PlayerPrefs.GetInt(character, 0);
	}
}
