/*
 * Clicking this object's collider adds 1000 coins through the shared controller.
 */
using UnityEngine;

public class GainCoins : MonoBehaviour {
	
	//код читера
	
	void OnMouseDown(){
		CoinsController.controller.AddCoins(1000);
	}
}
