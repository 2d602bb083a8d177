/*
 * Each click changes the kick power by one: up for objects named with "Plus", down for all others.
 */
using UnityEngine;

public class DevelopKick : MonoBehaviour {
	
	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.kickPower++;
			}else{
				PlayerMovementData.kickPower--;
			}
		}
	}
}
