using UnityEngine;

/// <summary>
/// Persistent singleton holding the coin balance, saved to PlayerPrefs under "coins".
/// </summary>
public class CoinsController : MonoBehaviour {

	public static CoinsController controller;
	private int coins;
	private bool saved;

	//Awake is always called before any Start functions
	void Awake()
	{
		// The first instance survives scene loads and loads the balance once.
		if (controller == null) {
			//persist the object
			DontDestroyOnLoad (gameObject);
			//assign the new instance to the object
			controller = this;

			Load ();
		}
		// Later copies destroy themselves so only one balance exists.
		if (controller != this) {
			//DestroyObject gets rid of this object
			Destroy(gameObject);
		}
	}

	void Start (){
		try {
			// The label is looked up by name; if it is missing the exception is ignored.
			GameObject.Find ("CoinsAmount").GetComponent<UILabel> ().text = coins + "";
		} catch (System.Exception e) {
		}
	}

	void Update(){
		try {
			GameObject.Find ("CoinsAmount").GetComponent<UILabel> ().text = coins + "";
		} catch (System.Exception e) {
		}

		// Saves once each time scene 0 is entered; leaving it rearms the flag.
		if (Application.loadedLevel == 0 && !saved) {
			Save ();
			saved = true;
		} else if (Application.loadedLevel != 0) {
			saved = false;
		}
	}

	void OnDestroy(){
		// A copy destroyed in Awake never loaded the balance, so only the kept one saves.
		if (controller == this)
			Save ();
	}

	public void Save(){
		PlayerPrefs.SetInt ("coins", coins);
	}

	public void Load(){
		coins = PlayerPrefs.GetInt ("coins", 0);
	}

	/// <summary>
	/// Saves right away so purchased coins persist even without a later save.
	/// </summary>
	public void AddCoins(int amount){
		this.coins += amount;
		this.Save ();
	}

	public int getCoins(){
		return this.coins;
	}

	[System.Serializable]
	class CoinsData{
		public int coins;
	}
}
