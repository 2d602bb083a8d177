/*
 * Each click on this object changes the kick-up multiplier by 0.05: up if its name contains
 * "Plus", down otherwise.
 */
using UnityEngine;

public class DevelopKickUp : MonoBehaviour {

	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.kickUpMultiplier += 0.05f;
			}else{
				PlayerMovementData.kickUpMultiplier -= 0.05f;
			}
		}
	}
}
