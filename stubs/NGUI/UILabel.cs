// Stand-in for NGUI's UILabel (not NGUI's code): a label that keeps its text. Drawing is not rebuilt.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}
