using UnityEngine;

public class playAnimation : MonoBehaviour {
	
	public GameObject theModel;
	public string theAnimation;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Runs once, when this object first becomes active. theModel must have an Animation component.
	/// </summary>
	void Awake () {
		theModel.animation.Play (theAnimation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
