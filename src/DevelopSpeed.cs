/*
 * Each click changes the movement speed by one: up when this object's name contains "Plus", down
 * otherwise.
 */
using UnityEngine;

public class DevelopSpeed : MonoBehaviour {

	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.movementSpeed++;
			}else{
				PlayerMovementData.movementSpeed--;
			}
		}
	}
}
