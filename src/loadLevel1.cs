using UnityEngine;

public class loadLevel1 : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Loads level1 as soon as this object wakes, replacing the current scene.
		Application.LoadLevel("level1");
	}
	
	void Start () {
	
	}

	void Update (){

	}
}
