/*
 * Shows whether the chosen player character has been bought, read from a PlayerPrefs int keyed by
 * the character's resource name, where 0 or no entry means not bought. If not bought, it shows the
 * coins panel, the price and the buy label with a grey start button. If bought, it hides them and
 * shows the normal start button.
 */
using UnityEngine;

using AssemblyCSharp;

public class ShoppingController : MonoBehaviour {

    public GameObject buyLabel;
    public GameObject coinsPanel;
    public GameObject price;
    public GameObject startButton;

	// Use this for initialization
	void Start () {

        CheckIfBought();
	}

    public void CheckIfBought()
    {
        if (PlayerPrefs.GetInt(CharactersData.getChoosenPlayerCharacterResourceName(), 0) == 0)
        {
            coinsPanel.SetActive(true);
            price.SetActive(true);
            buyLabel.SetActive(true);

            startButton.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("button_start_grey");
        }
        else
        {
            coinsPanel.SetActive(false);
            price.SetActive(false);
            buyLabel.SetActive(false);

            startButton.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("button_start");
        }
    }
}
