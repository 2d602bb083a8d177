using UnityEngine;

namespace Soomla.Store.Example {
	public class OpenShopWindow : MonoBehaviour {
		// Use this for initialization
		void Start () {
			// Opens the shop as soon as this object starts.
			ShopWindow.OpenWindow ();
		}
	}
}
