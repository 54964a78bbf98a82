using UnityEngine;

public class Clock : MonoBehaviour {
	
	public int minutes;
	public int seconds;

	Color theColour;

	public CountdownTimer countDown;

	private int fontSize = 75;


	// Use this for initialization
	void Start () {

		theColour = Color.green;

		// minutes and seconds are read only here, so inspector changes after Start have no effect.
		countDown = new CountdownTimer(minutes, seconds);
	}
	
	// Update is called once per frame
	void Update () {

		countDown.Update();

		//change text to red
		if(countDown._timer <= 15)
		{
			theColour = Color.red;
		}

		//if time runs out:
		if(countDown._timer <= 0)
		{
			//go to Bomb Exploded scene
			Application.LoadLevel("Boom");
		}
	}

	void OnGUI(){

		// The time shows only in the last 30 seconds, and it turns red from 15 seconds.
		if(countDown._timer <= 30)
		{
			GUI.color = theColour;
			GUI.skin.label.fontSize = fontSize;
			GUI.Label(new Rect(Screen.width/2 - 150, Screen.height - 100, 400, 200),countDown.ToString());
		}
	}
}
