/*
 * A left press over its collider loads the ChoosePower scene.
 */
using UnityEngine;

public class StartChoosePower : MonoBehaviour {

	void OnMouseOver() {

		if (Input.GetMouseButtonDown (0))
			Application.LoadLevel ("ChoosePower");
	}
}
