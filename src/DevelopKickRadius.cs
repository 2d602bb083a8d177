/*
 * Each click changes the kick radius by 0.01: up when this object's name contains "Plus", down
 * otherwise.
 */
using UnityEngine;

public class DevelopKickRadius : MonoBehaviour {
	
	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.kickRadius += 0.01f;
			}else{
				PlayerMovementData.kickRadius -= 0.01f;
			}
		}
	}
}
