/*
 * Each click on this object changes the head multiplier by 0.05: up if its name contains "Plus",
 * down otherwise.
 */
using UnityEngine;

public class DevelopHead : MonoBehaviour {

	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.headMultiplier += 0.05f;
			}else{
				PlayerMovementData.headMultiplier -= 0.05f;
			}
		}
	}
}
