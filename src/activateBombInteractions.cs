using UnityEngine;

public class activateBombInteractions : MonoBehaviour {
		
	public guiInspect inspectGUI;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Logs the inspect GUI's active state on every frame.
		if(inspectGUI.active == true){
			Debug.Log ("ITS TRUE");
		}
		if(inspectGUI.active == false){

			Debug.Log ("ITS FALSE");

		}
	}
}
