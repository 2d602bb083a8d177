using UnityEngine;

public class StartDevelop : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		// Fires once per click, on the frame the left button goes down.
		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel("DevelopPhysics");			
		}		
	}
}
