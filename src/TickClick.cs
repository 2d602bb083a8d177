/*
 * On a left click, activates its tick objects, hides the dialog's objectsToActivate list, then
 * hides tickObjectsToDesactivate.
 */
using UnityEngine;

public class TickClick : MonoBehaviour {

	public GameObject dialog;
	public GameObject[] tickObjectsToActivate;
	public GameObject[] tickObjectsToDesactivate;

	void OnMouseDown() {

		if (Input.GetMouseButtonDown (0)) {
			foreach (GameObject obj in tickObjectsToActivate) {
				obj.SetActive (true);
			}

			foreach (GameObject obj in dialog.GetComponent<OnDialogActive>().objectsToActivate) {
				obj.SetActive (false);
			}

			// Runs last, so an object also listed in either earlier step ends inactive.
			foreach (GameObject obj in tickObjectsToDesactivate) {
				obj.SetActive (false);
			}
		}
	}
}
