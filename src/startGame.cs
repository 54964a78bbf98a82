using UnityEngine;

public class startGame : MonoBehaviour {

	int number;

	// Use this for initialization
	void Start () {

		number = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){

		if(GUI.Button(new Rect (200, 80, 200, 50), "Defuse Some Bombs")){

			// The integer Random.Range excludes its maximum, so this loads level 1 to level 4.
			number = Random.Range(1,5);
			print (number);
			Application.LoadLevel("level " + number);
		}
	}
}
