/*
 * Each frame inverts the object's active state, along with its children; both branches do the
 * same, so the resource-name test does not change the result.
 */
using UnityEngine;
using AssemblyCSharp;

public class PanelShower : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		if (CharactersData.getChoosenPlayerCharacterResourceName().Contains("0")) {
			gameObject.SetActiveRecursively(!gameObject.active);
		}else{
			gameObject.SetActiveRecursively(!gameObject.active);
		}
	}
}
