/*
 * Left-clicking this object's collider loads the level stored in GameData.levelToBackFromShop.
 */
using UnityEngine;

public class GoBackFromShop : MonoBehaviour {

	void OnMouseOver(){
		
		if(Input.GetMouseButtonDown(0)){
		Application.LoadLevel(GameData.levelToBackFromShop);
			}
	}
}
