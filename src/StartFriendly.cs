/*
 * Left-clicking this object sets friendly mode and opens friendly team selection.
 */
using UnityEngine;
using AssemblyCSharp;

public class StartFriendly : MonoBehaviour {

    void OnMouseOver() {
        if(Input.GetMouseButtonDown( 0 )) {
            GameData.mode = GameMode.FRIENDLY;
            Application.LoadLevel( "FriendlyTeamChoose" );
        }
    }
}
