/*
 * Sets the text of the object named Label to the current stage: the cup round in cup mode,
 * SURVIVAL in survival mode, and empty text otherwise.
 */
using UnityEngine;
using AssemblyCSharp;

public class TitleHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // GameObject.Find returns the first active object with this name.
        UILabel label = GameObject.Find("Label").GetComponent<UILabel>();

        if(GameData.mode == GameMode.CUP)
        {
            if(GameData.cupProgress == CupProgress.ELIMINATION)
            {
                label.text = "ELIMINATION";
            }
            else if(GameData.cupProgress == CupProgress.QUARTER)
            {
                label.text = "QUATER FINAL";
            }
            else if(GameData.cupProgress == CupProgress.SEMI)
            {
                label.text = "SEMI FINAL";
            }
            else
            {
                // Any cup progress other than elimination, quarter or semi shows FINAL.
                label.text = "FINAL";
            }
        }
        else if(GameData.mode == GameMode.SURVIVAL)
        {
            label.text = "SURVIVAL";
        }
        else
        {
            label.text = string.Empty;
        }
	}
}
