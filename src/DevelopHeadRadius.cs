/*
 * Each click on this object changes the head radius by 0.01: up when its name contains "Plus",
 * down otherwise.
 */
using UnityEngine;

public class DevelopHeadRadius : MonoBehaviour {


	void OnMouseOver () {
		if(Input.GetMouseButtonDown(0)){
			if(this.name.Contains("Plus")){
				PlayerMovementData.headRadius += 0.01f;
			}else{
				PlayerMovementData.headRadius -= 0.01f;
			}
		}
	}
}
