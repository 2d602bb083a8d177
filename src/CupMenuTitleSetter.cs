/*
 * Sets this object's UILabel once at start: "CUP" in cup mode, "LEAGUE" in every other mode.
 */
using UnityEngine;
using AssemblyCSharp;

public class CupMenuTitleSetter : MonoBehaviour
{

		void Start ()
		{
				UILabel txt = GetComponent<UILabel> ();
				if (GameData.mode == GameMode.CUP) {
						txt.text = "CUP";
				} else {
						txt.text = "LEAGUE";
				}
		}

		void Update ()
		{
		}
}
