/*
 * On a left click, records the current scene index so the shop can return to it, then loads Shop.
 */
using UnityEngine;

public class StartShop : MonoBehaviour
{

	void OnMouseDown(){
		if(Input.GetMouseButtonDown(0)){
			GameData.levelToBackFromShop = Application.loadedLevel;
			Application.LoadLevel("Shop");		
		}		
	}
}
