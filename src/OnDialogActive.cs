using UnityEngine;

/// <summary>
/// Start hides objects and shows objectsToActivate; RateButton reverses both lists when the player
/// rates.
/// </summary>
public class OnDialogActive : MonoBehaviour {

	public GameObject[] objects;
	public GameObject[] objectsToActivate;


	// Use this for initialization
	void Start () {
		foreach (GameObject o in objects) {
			o.SetActive (false);
		}

		foreach (GameObject o in objectsToActivate) {
			o.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
