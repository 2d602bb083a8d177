/*
 * On a left click over this object, loads the scene stored in GameData.levelToBackFromTeamChoose.
 */
using UnityEngine;

public class GoBackFromTeamChoose : MonoBehaviour {

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel(GameData.levelToBackFromTeamChoose);
        }
    }
}
