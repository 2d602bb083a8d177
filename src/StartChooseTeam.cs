/*
 * Loads the TeamChoose scene when the left button is pressed while the pointer is over this
 * object.
 */
using UnityEngine;

public class StartChooseTeam : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel("TeamChoose");		
		}		
	}
}
