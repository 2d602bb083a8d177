/*
 * Clicking its collider with the left button held loads Achievements.
 */
using UnityEngine;

public class StartAchievements : MonoBehaviour {

	void OnMouseDown() {
		if (Input.GetMouseButton (0))
			Application.LoadLevel ("Achievements");
	}
}
