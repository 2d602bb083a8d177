/*
 * Shows the player's or opponent's final score on this label, chosen by object name.
 */
using UnityEngine;

public class SetScoreForResult : MonoBehaviour {

	void Start ()
	{
	  var lbl = GetComponent<UILabel>();
	  if (name.Contains("Player"))
	  {
	    lbl.text = Score.playerScore + string.Empty;
	  }
	  else
	  {
	    lbl.text = Score.opponentScore + string.Empty;
	  }
	}
}
