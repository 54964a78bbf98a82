/*
 * Draws a Reset button that reloads the scene named "C4 Disarm" when clicked.
 */
using UnityEngine;

public class levelgui : MonoBehaviour {

	private string theTime;

	// Use this for initialization
	void Start () {
	
	}

	void OnGUI(){
		//Reset
		if(GUI.Button(new Rect(300,30,150,30), "Reset") == true){
			
			Application.LoadLevel("C4 Disarm");
			
		}
	}
}
