/*
 * Buys a coin pack on a left click, choosing the item id from the object's name.
 */
using UnityEngine;

namespace Soomla.Store.Example
{
	public class CoinsBuyer : MonoBehaviour {
		
		private void OnMouseDown(){
			if (Input.GetMouseButton(0)){
				// The first fragment found in the name decides the item, and a name matching none
				// buys nothing.
				if(name.Contains("30")){
					StoreInventory.BuyItem("coins_3000");
				}else if(name.Contains("9")){
					StoreInventory.BuyItem("coins_9000");
				}else if (name.Contains("18")){
					StoreInventory.BuyItem("coins_18000");
				}else if(name.Contains("36")){
					StoreInventory.BuyItem("coins_36000");
				}else if(name.Contains("72")){
					StoreInventory.BuyItem("coins_72000");
				}
			}
		}
	}
}
