using UnityEngine;

/// <summary>
/// Copies theClock's countDown into theText every frame; both must be assigned.
/// </summary>
public class timer : MonoBehaviour {
	public Clock theClock;
	public TextMesh theText;
	private int fontSize=30;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		theText.text = theClock.countDown.ToString();
	}
}
