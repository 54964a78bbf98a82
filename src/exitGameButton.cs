using UnityEngine;

public class exitGameButton : MonoBehaviour {

	SpriteRenderer theSpriteRenderer;

	// Use this for initialization
	void Start () {
		theSpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		theSpriteRenderer.color = Color.white;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Turns cyan while hovered, and a left click during any hovered frame quits.
	/// </summary>
	void OnMouseOver(){
		theSpriteRenderer.color= Color.cyan;
		if (Input.GetMouseButtonDown(0)) {
			Application.Quit();
		}

	}
	
	void OnMouseExit(){
		theSpriteRenderer.color = Color.white;
	}
}
