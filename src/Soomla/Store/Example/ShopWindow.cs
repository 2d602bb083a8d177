using UnityEngine;
using System.Collections.Generic;

using Soomla;
using Soomla.Store;

namespace Soomla.Store.Example
{
	/// <summary>
	/// This class handles the Store GUI.
	/// Store singleton that persists across scenes. It grants coins for purchases and starting
	/// currency once the store initializes.
	/// </summary>
	public class ShopWindow : MonoBehaviour {

		Texture2D tImgDirect;
		
		Texture2D tLogoNew;
		Font fgoodDog;
		Font fgoodDogSmall;
		Font fTitle;
		Texture2D tWhitePixel;
		Texture2D tMuffins;
		Font fName;
		Font fDesc;
		Font fBuy;
		Texture2D tBack;
		Texture2D tGetMore;
		Font tTitle;
		
		Vector2 goodsScrollPosition = Vector2.zero;
		Vector2 productScrollPosition = Vector2.zero;

        public GameObject bg;
        public GameObject backButton;
        public GameObject title;
		
		private bool isDragging = false;
		private Vector2 startTouch = Vector2.zero;
		
		// The currently chosen font suffix (_2X at HD)
		public string fontSuffix = string.Empty;
		
		private static bool isVisible = false;

		private Dictionary<string,Texture2D> itemsTextures;

		private Texture2D tCoins;
		

		void Awake() {
			// Preventing duplication
			if (instance == null) {
				instance = this;
				DontDestroyOnLoad(gameObject);

			} else {
				// A duplicate removes only this component, not its GameObject.
				Destroy(this);
			}
			
			// Selecting appropriate suffix according to resolution
			if (Mathf.Max(Screen.width, Screen.height) > 640) {
				fontSuffix = "_2X";
			}
		}

		void Start()
		{
			// The handler is attached before Initialize, so an initialization event raised during
			// that call is still caught.
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;

			// Initialize the store
			SoomlaStore.Initialize(new SoccerAsset());

			// Register as an observer for the OnItemPurchased event
			StoreEvents.OnItemPurchased += this.OnItemPurchased;

		
		}
		
		/** Event Handler **/

		/*
		 * This function is called when an Item was just purchased
		 */
		public void OnItemPurchased(PurchasableVirtualItem pvi, string message) {
			Debug.Log("OnItemPurchased: " + pvi.ItemId);
            // Checks are substrings and the first match wins. "9" matches any name containing a 9
            // before 18, 36 or 72 are tested. Names matching none grant nothing.
            if(pvi.Name.Contains("30"))
            {
                CoinsController.controller.AddCoins(3000);
            }
            else if(pvi.Name.Contains("9"))
            {
                CoinsController.controller.AddCoins(9000);
            }
            else if (pvi.Name.Contains("18"))
            {
                CoinsController.controller.AddCoins(18000);
            }
            else if (pvi.Name.Contains("36"))
            {
                CoinsController.controller.AddCoins(36000);
            }
            else if (pvi.Name.Contains("72"))
            {
                CoinsController.controller.AddCoins(72000);
            }
            
		}

		public void onSoomlaStoreInitialized() {
			 
			// With no currencies defined, nothing is granted.
			if (StoreInfo.Currencies.Count > 0) {
				try {
						// The grant is not guarded, so 4000 is added every time this event fires.
						StoreInventory.GiveItem(StoreInfo.Currencies[0].ItemId, 4000);
						SoomlaUtils.LogDebug("SOOMLA ExampleEventHandler", "Currency balance:"
						                     + StoreInventory.GetItemBalance(StoreInfo.Currencies[0].ItemId));
						
				} catch (VirtualItemNotFoundException e) {
						SoomlaUtils.LogError("SOOMLA ExampleEventHandler", e.Message);
				}
			}
		}

		/// <summary>
		/// Static flag, shared by every instance.
		/// </summary>
		public static void OpenWindow()
		{
			isVisible = true;
		}

		public static void CloseWindow()
		{
			isVisible = false;
		}

		private static ShopWindow instance = null;


    }
}
