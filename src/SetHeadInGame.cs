/*
 * In Awake, sets this sprite to the player's or the opponent's character head, depending on
 * whether the tag contains Player. If anything in the lookup throws, it falls back to heads/0000.
 */
using UnityEngine;
using AssemblyCSharp;
using System;

public class SetHeadInGame : MonoBehaviour {

	void Awake () {

        try
        {

            if (gameObject.tag.Contains("Player"))
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(CharactersData.getChoosenPlayerCharacterResourceName());
            }
            else
            {
               
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(CharactersData.getChoosenOpponentCharacterResourceName());
            }
        }
        catch(Exception)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("heads/0000");
        }
	}
}
