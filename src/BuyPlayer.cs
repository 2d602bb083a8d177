/*
 * Buys the chosen character on click. It reads the price from the "Cost" label. If the balance
 * covers the price, it deducts it, marks the character as owned in PlayerPrefs and refreshes the
 * shop. Otherwise it opens the shop dialog.
 */
using UnityEngine;
using AssemblyCSharp;

[RequireComponent(typeof(GoogleAnalyticsV3))]
public class BuyPlayer : MonoBehaviour {

	public GoogleAnalyticsV3 googleAnalytics;

	public GameObject shopDialog;
	public GameObject shopLabel;
	




	void OnMouseDown () {		
		
		if (Input.GetMouseButtonDown (0))
		{	
			
			int coinsAmount=CoinsController.controller.getCoins();

			// int.Parse throws if the label text is not a plain integer.
			int cost=int.Parse(GameObject.Find("Cost").GetComponent<UILabel>().text);
			if(coinsAmount>=cost){
				
				// Deducts by adding a negative amount, after the check above ensures the balance
				// cannot drop below zero.
				CoinsController.controller.AddCoins(-cost);
				
				PlayerPrefs.SetInt(CharactersData.getChoosenPlayerCharacterResourceName(),1);
				
				GameObject.Find("ShoppingController").GetComponent<ShoppingController>().CheckIfBought();
				
				googleAnalytics.LogScreen(new AppViewHitBuilder()   .SetScreenName(Application.loadedLevelName));
				googleAnalytics.LogEvent(new EventHitBuilder()      .SetEventCategory("PlayerBuy")
				                         .SetEventLabel("Buy")
				                         .SetEventAction(CharactersData.getChoosenPlayerCharacterResourceName()));
				

				
			}else{
				
				RecommendShop();
				
			}

		}

	
	}

	void RecommendShop(){
		

		
		shopDialog.SetActive(true);
		
		shopLabel.SetActive(true);
		
		shopDialog.GetComponent<HideObjectsWhenDialogDisplayed>().Hide();
		

		
	}


	
}
