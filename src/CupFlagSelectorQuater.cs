using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// On the quarter-final slots, the saved flag is restored only once the cup is past the quarter
/// round.
/// </summary>
public class CupFlagSelectorQuater : MonoBehaviour {

	void Start () {
		if(CupData.isStarted && GameData.cupProgress != CupProgress.ELIMINATION && GameData.cupProgress != CupProgress.QUARTER){
			this.guiTexture.texture = Resources.Load(PlayerPrefs.GetString(this.name, "flagUnknown")) as Texture2D;
		}
	}

	void OnDestroy(){
		// Saves the shown texture name under this object's name, so each slot object needs a
		// unique name that matches its flag key.
		PlayerPrefs.SetString(this.name, this.guiTexture.texture.name);
	}
}
