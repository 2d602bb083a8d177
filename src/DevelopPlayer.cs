/*
 * Each click changes player mass by 0.01: up when this object's name contains "Plus", down
 * otherwise.
 */
using UnityEngine;

public class DevelopPlayer : MonoBehaviour {
	
	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.playerMass += 0.01f;
			}else{
				PlayerMovementData.playerMass -= 0.01f;
			}
		}
	}
}
