/*
 * A left click over its collider closes the shop window and loads MainMenu.
 */
using UnityEngine;

namespace Soomla.Store.Example
{
	public class StartMainMenuAndCloseShopWindow : MonoBehaviour {

		void OnMouseOver() {
			
			if (Input.GetMouseButtonDown (0)) {
				ShopWindow.CloseWindow ();
				Application.LoadLevel ("MainMenu");
			}
		}
	}
}
