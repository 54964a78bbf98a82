using UnityEngine;

public class RestartScrfipt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Pressing R reloads the "BriefCaseBomb 1" scene at any point.
		if(Input.GetKeyDown(KeyCode.R)){
			Application.LoadLevel("BriefCaseBomb 1");
		}
	}
}
