/*
 * Holds three inspector-set label strings; its handlers have empty bodies.
 */
using UnityEngine;

public class PauseDialog : MonoBehaviour {

	public string decideLabel;
	public string cancelLabel;
	public string closeLabel;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseOver()
	{
	}
}
