/*
 * Left-clicking this object sets the static paused flag and shows pauseDialog.
 */
using UnityEngine;


public class PauseGame : MonoBehaviour {

	public GameObject pauseDialog;
	public static bool paused=false;
	
	void OnMouseOver() {
		if(Input.GetMouseButtonDown(0))
		{
			paused=true;		
			pauseDialog.SetActive(true);
		}
	}
}
