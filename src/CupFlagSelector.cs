/*
 * Restores a flag texture saved under this object's name, defaulting to "flagUnknown", once the
 * cup is past elimination, and saves its name when destroyed.
 */
using UnityEngine;
using AssemblyCSharp;

public class CupFlagSelector : MonoBehaviour {

	void Start () {
		if(CupData.isStarted && GameData.cupProgress != CupProgress.ELIMINATION){
			this.guiTexture.texture = Resources.Load(PlayerPrefs.GetString(this.name, "flagUnknown")) as Texture2D;
		}
	}

	void OnDestroy(){
		try{
			PlayerPrefs.SetString(this.name, this.guiTexture.texture.name);
		}finally{
		}
	}
}
