/*
 * In survival mode, shows the survival win count as "Wins: n"; in any other mode, hides this
 * object.
 */
using UnityEngine;
using AssemblyCSharp;

public class SetSurvivalWinsLabel : MonoBehaviour {

	// Use this for initialization
	void Start () {

        if (GameData.mode != GameMode.SURVIVAL)
        {
            gameObject.SetActive(false);
        }
        else
        {
            GetComponent<UILabel>().text = "Wins: " + GameData.survivalWins;
        }
	}
}
