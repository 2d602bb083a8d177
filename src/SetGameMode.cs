/*
 * Left-clicking this object's collider switches the game mode to survival.
 */
using UnityEngine;
using AssemblyCSharp;

public class SetGameMode : MonoBehaviour {

    void OnMouseOver () {
        if (Input.GetMouseButtonDown(0)) {
            GameData.mode = GameMode.SURVIVAL;
        }
    }
}
