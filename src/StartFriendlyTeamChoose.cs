/*
 * Left-clicking opens friendly team selection without changing the game mode.
 */
using UnityEngine;

public class StartFriendlyTeamChoose : MonoBehaviour {

	void OnMouseOver () {
		if (Input.GetMouseButtonDown(0)) {
			Application.LoadLevel("FriendlyTeamChoose");
		}
	}
}
