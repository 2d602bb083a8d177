/*
 * Restores the flag saved under this object's name, defaulting to "flagUnknown", only once the cup
 * is past the elimination, quarter and semi rounds. It saves the texture name again when
 * destroyed.
 */
using UnityEngine;
using AssemblyCSharp;

public class CupFlagSelectorSemi : MonoBehaviour {

	void Start () {
		if(CupData.isStarted && GameData.cupProgress != CupProgress.ELIMINATION && GameData.cupProgress != CupProgress.QUARTER
		                               && GameData.cupProgress != CupProgress.SEMI){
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
