using UnityEngine;

/// <summary>
/// Hides the buy panel, arrows and character labels behind the shop dialog; ShowObjectsWhenDialogClosed
/// shows them again.
/// </summary>
public class HideObjectsWhenDialogDisplayed : MonoBehaviour {

	public GameObject buyThisLabel;
	public GameObject buyPanel;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public GameObject arrowLeftOpponent;
	public GameObject arrowRightOpponent;
	public GameObject buyPanelLabel;
	public GameObject characterLabel;
	public GameObject characterLabelOpponent;

	public void Hide() {
		buyThisLabel.SetActive(false);
		buyPanel.SetActive(false);
		arrowLeft.SetActive(false);
		arrowRight.SetActive(false);
		buyPanelLabel.SetActive(false);
		characterLabel.SetActive(false);

		// The opponent objects go last, as in ShowObjectsWhenDialogClosed.
		arrowLeftOpponent.SetActive(false);
		arrowRightOpponent.SetActive(false);
		characterLabelOpponent.SetActive(false);
	}
}
