/*
 * Drives the left and right arrows of a team choice screen. The tag picks the side, Player or
 * Opponent. A name containing Left steps backward, and any other name steps forward. Each click
 * asks TeamSelector for the neighbouring id with wraparound, shows that team's flag and name, and
 * writes the id to both the CharactersData field and the chosen-team setter. When the object is
 * destroyed, both ids are saved to PlayerPrefs.
 */
using UnityEngine;
using System;

using AssemblyCSharp;

public class SwichTeam : MonoBehaviour {

	private GameObject playerTeamImage;
	private GameObject opponentTeamImage;
	private UILabel playerTeamName;
	private UILabel opponentTeamName;

	private GameObject teamObject;

	private TeamSelector teamSelector;
	private Team team;

    // Use this for initialization
    void Start () {

        // Every arrow resets its side's shown and chosen team to 0 when the scene opens.
        if(tag.Contains("Player"))
        {
            CharactersData.setChosenPlayerTeamID(CharactersData.playerTeamID = 0);
        }
        else
        {
            CharactersData.setChosenOpponentTeamID(CharactersData.opponentTeamID = 0);
        }

		playerTeamImage = GameObject.FindGameObjectWithTag ("PlayerTeamImage");
		opponentTeamImage = GameObject.FindGameObjectWithTag ("OpponentTeamImage");

		// Every arrow looks up the player name label, but only Opponent arrows look up the
		// opponent label, and they are the only ones that use it.
		playerTeamName = GameObject.FindGameObjectWithTag ("PlayerTeamName").GetComponent<UILabel> ();

        if(tag.Contains("Opponent"))
        {
            opponentTeamName = GameObject.FindGameObjectWithTag("OpponentTeamName").GetComponent<UILabel>();
        }
        
        teamSelector = new TeamSelector();
	}

    void OnDestroy()
    {
        PlayerPrefs.SetInt("PlayerTeamID", CharactersData.playerTeamID);
        PlayerPrefs.SetInt("OpponentTeamID", CharactersData.opponentTeamID);
    }

	void OnMouseOver()
    {
        if(Input.GetMouseButtonDown(0))
		{
            if (tag.Contains("Player"))
            {
        
                if (name.Contains("Left"))
                {
                    // Steps from the shared static id rather than from this arrow's own state, so
                    // both arrows on one side stay in step.
                    team = teamSelector.getPreviousTeam(CharactersData.playerTeamID);
                }
                else
                {
                    team = teamSelector.getNextTeam(CharactersData.playerTeamID);
                }

                // Resources.Load returns null when no sprite exists at that flag path, and that
                // clears the shown image.
                playerTeamImage.GetComponent<SpriteRenderer>().sprite = Resources.Load(team.getResourceName(), typeof(Sprite)) as Sprite;
                playerTeamName.text = team.getName();

                CharactersData.playerTeamID = team.getID();
                CharactersData.setChosenPlayerTeamID(CharactersData.playerTeamID);
            }
            else if(tag.Contains("Opponent"))
            {
                if (name.Contains("Left"))
                {
                    team = teamSelector.getPreviousTeam(CharactersData.opponentTeamID);
                }
                else
                {
                    team = teamSelector.getNextTeam(CharactersData.opponentTeamID);
                }

                opponentTeamImage.GetComponent<SpriteRenderer>().sprite = Resources.Load(team.getResourceName(), typeof(Sprite)) as Sprite;
                opponentTeamName.text = team.getName();

                CharactersData.opponentTeamID = team.getID();
                CharactersData.setChosenOpponentTeamID(CharactersData.opponentTeamID);

            }
		}
	}
}
