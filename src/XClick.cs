/*
 * A left click closes the dialog: hides its objectsToActivate, shows its objects again, and, only
 * when this object is named Dismiss, hides dissmissObjects.
 */
using UnityEngine;

public class XClick : MonoBehaviour {

	public GameObject dialog;
	public GameObject[] dissmissObjects;

	void OnMouseDown() {
		
		if (Input.GetMouseButtonDown (0)) {

			foreach (GameObject obj in dialog.GetComponent<OnDialogActive>().objectsToActivate) {
				obj.SetActive (false);
			}

			foreach (GameObject obj in dialog.GetComponent<OnDialogActive>().objects) {
				obj.SetActive (true);
			}

			if(name.Equals("Dismiss")){
				foreach (GameObject obj in dissmissObjects) {
					obj.SetActive (false);
				}
			}
			
			// The dialog is switched off last, after both of its lists have been read.
			dialog.SetActive (false);
		}
	}
}
