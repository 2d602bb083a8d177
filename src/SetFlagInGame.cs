/*
 * Shows a team flag loaded from Resources on this sprite: objects whose name contains Opponent get
 * the chosen opponent team's flag, and all others get the player team's flag.
 */
using UnityEngine;
using AssemblyCSharp;
using System;

public class SetFlagInGame : MonoBehaviour {

    void Start()
    {
        if(name.Contains("Opponent"))
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(CharactersData.getFlagForTeamID(CharactersData.getChosenOpponentTeamID()));
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(CharactersData.getFlagForTeamID(CharactersData.playerTeamID) );
        }
    }
}
