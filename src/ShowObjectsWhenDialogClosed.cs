/*
 * A left click on its collider shows the purchase panel, arrows and character labels, and hides
 * the shop dialog and its label.
 */
using UnityEngine;

public class ShowObjectsWhenDialogClosed : MonoBehaviour {

	public GameObject buyThisLabel;
	public GameObject buyPanel;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public GameObject arrowLeftOpponent;
	public GameObject arrowRightOpponent;
	public GameObject buyPanelLabel;
	public GameObject characterLabel;
	public GameObject characterLabelOpponent;
	public GameObject shopDialog;
	public GameObject shopLabel;

	void OnMouseDown() {

		if (Input.GetMouseButtonDown (0)) {
			buyThisLabel.SetActive(true);
			buyPanel.SetActive(true);
			arrowLeft.SetActive(true);
			arrowRight.SetActive(true);
			buyPanelLabel.SetActive(true);
			characterLabel.SetActive(true);

			shopLabel.SetActive(false);
			shopDialog.SetActive(false);

			// The opponent objects come last, so if one is unassigned and throws, everything above
			// has already been shown or hidden.
			try{
			arrowLeftOpponent.SetActive(true);
			arrowRightOpponent.SetActive(true);
			characterLabelOpponent.SetActive(true);
			}
			finally{
			
			}

		}

	}
}
