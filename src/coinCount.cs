using UnityEngine;

public class coinCount : MonoBehaviour {

	// Use this for initialization

	public int amountOfCoins;

	public TextMesh theIcon;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewritten every frame, so increments from coinPlus show without any callback.
		theIcon.text = amountOfCoins.ToString();
	}
}
