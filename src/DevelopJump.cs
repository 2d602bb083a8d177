/*
 * Each click changes the jump force by one: up for objects named with "Plus", down for all others.
 */
using UnityEngine;

public class DevelopJump : MonoBehaviour {

	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.jumpForce++;
			}else{
				PlayerMovementData.jumpForce--;
			}
		}
	}
}
