/*
 * Each click on this object changes ball mass by 0.01: up if its name contains "Plus", down
 * otherwise.
 */
using UnityEngine;

public class DevelopBall : MonoBehaviour {

	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.ballMass+= 0.01f;
			}else{
				PlayerMovementData.ballMass -= 0.01f;
			}
		}
	}
}
