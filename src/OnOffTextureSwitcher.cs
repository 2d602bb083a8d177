/*
 * Shows and toggles one on/off setting, chosen by the object's name. A name containing "Music" is
 * checked first, then "Sound", and anything else means Alerts. Start reads the stored value,
 * defaulting to 1 (on), and picks the matching texture. Each left click flips isOn and swaps the
 * texture. OnDestroy writes isOn back to PlayerPrefs, so a change is saved only when the object is
 * destroyed.
 */
using UnityEngine;

public class OnOffTextureSwitcher : MonoBehaviour
{
	
	/// <summary>
	/// 1 means on; any other stored value shows the off texture, and a click turns it into 1.
	/// </summary>
	private int isOn;
	void Start ()
	{
		if (name.Contains ("Music")) {
			isOn = PlayerPrefs.GetInt ("Music", 1);
			if (isOn == 1) {
				gameObject.guiTexture.texture = Resources.Load ("music_on") as Texture2D;
			} else {
				gameObject.guiTexture.texture = Resources.Load ("music_off") as Texture2D;
			}
		} else if (name.Contains ("Sound")) {
			isOn = PlayerPrefs.GetInt ("Sound", 1);
            if (isOn == 1)
            {
                gameObject.guiTexture.texture = Resources.Load("sounds_on") as Texture2D;
            }
            else
            {
                gameObject.guiTexture.texture = Resources.Load("Sounds_off") as Texture2D;
            }
		} else {
			isOn = PlayerPrefs.GetInt ("Alerts", 1);
			if (isOn == 1) {
				gameObject.guiTexture.texture = Resources.Load ("Alerts_on") as Texture2D;
			} else {
				gameObject.guiTexture.texture = Resources.Load ("Alerts_off") as Texture2D;
			}
		}
	}

	void OnMouseDown() {

		if (Input.GetMouseButton(0)) {
			// A click turns 1 into 0 and every other value into 1.
			if (isOn == 1) {
				isOn=0;
			}else{
				isOn=1;


			}
			if (name.Contains ("Music")) {
				
				if (isOn == 1) {
					gameObject.guiTexture.texture = Resources.Load ("music_on") as Texture2D;
				} else {
					gameObject.guiTexture.texture = Resources.Load ("music_off") as Texture2D;
				}
			} else if (name.Contains ("Sound")) {
				if (isOn == 1) {
					gameObject.guiTexture.texture = Resources.Load ("sounds_on") as Texture2D;
				} else {
					gameObject.guiTexture.texture = Resources.Load ("sounds_off") as Texture2D;
				}
			} else {
				if (isOn == 1) {
					gameObject.guiTexture.texture = Resources.Load ("Alerts_on") as Texture2D;
				} else {
					gameObject.guiTexture.texture = Resources.Load ("Alerts_off") as Texture2D;
				}
			}

		}
	}

	void OnDestroy(){
		if (name.Contains ("Music")) {
			PlayerPrefs.SetInt("Music",isOn);
		}else if (name.Contains ("Sound")) {
			PlayerPrefs.SetInt("Sound",isOn);

		}else{
			PlayerPrefs.SetInt("Alerts",isOn);
			
		}
				
	}
}
