/*
 * Loads the player's or opponent's flag sprite from Resources at start, choosing by whether this
 * object's name contains Player; any other name gets the opponent flag.
 */
using AssemblyCSharp;
using UnityEngine;

public class SetFlagForResult : MonoBehaviour {

	void Start ()
	{
        if (name.Contains("Player"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(CharactersData.getPlayerFlagResource(), typeof(Sprite)) as Sprite;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(CharactersData.getOpponentFlagResource(), typeof(Sprite)) as Sprite;
        }
    }
}
