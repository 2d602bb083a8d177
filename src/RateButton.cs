/*
 * Clicking opens the store page, awards 300 coins, then undoes the dialog's OnDialogActive toggles
 * and hides it.
 */
using UnityEngine;

public class RateButton : MonoBehaviour {

	public GameObject dialog;
	public GameObject[] dissmissObjects;

	void OnMouseDown() {		
		if(Input.GetMouseButtonDown(0))
		{
			Application.OpenURL ("market://details?id=com.example.app");
						
			CoinsController.controller.AddCoins(300);

			// A nonzero "rated" makes RateDialogController skip its win counting and dialog.
			PlayerPrefs.SetInt ("rated", 1);
			foreach(GameObject o in dialog.GetComponent<OnDialogActive>().objectsToActivate)
			{
				o.SetActive(false);
			}
			foreach(GameObject o in dialog.GetComponent<OnDialogActive>().objects)
			{
				o.SetActive(true);
			}

			foreach(GameObject o in dissmissObjects)
			{
				o.SetActive(false);
			}
			dialog.SetActive(false);
		}
	}
}
