/*
 * A click clears the pause flag and hides the pause dialog.
 */
using UnityEngine;

public class ResumeMatch : MonoBehaviour {

	public GameObject pauseDialog;


	void OnMouseOver () 
	{		
		if (Input.GetMouseButtonDown (0))
		{			
			PauseGame.paused=false;
			pauseDialog.SetActive(false);
		}
	}
}
