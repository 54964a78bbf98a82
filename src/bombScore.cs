using UnityEngine;

public class bombScore : MonoBehaviour {

	/// <summary>
	/// setBombScore reads this to pick which bomb, 0 to 4, to enable.
	/// </summary>
	public int theBombScore;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
