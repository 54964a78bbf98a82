using UnityEngine;

public class playAgain : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		// RepeatButton fires on every frame it is held, and any press goes to the main menu.
		if(GUI.RepeatButton(new Rect(20 ,Screen.height - 130, 120, 120), "Play Again?")){
			
			Application.LoadLevel("mainMenu");
		}
	}
}
