/*
 * Sprite button: hovering tints it cyan, leaving restores white, and a left click while hovering
 * loads the scene named by theLevel.
 */
using UnityEngine;

public class startGameButton : MonoBehaviour {

	SpriteRenderer theSpriteRenderer;
	public string theLevel;

	// Use this for initialization
	void Start () {
		theSpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		theSpriteRenderer.color = Color.white;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseOver(){
		theSpriteRenderer.color= Color.cyan;
		// Button 0 is the left mouse button, checked only on the frame it goes down.
		if (Input.GetMouseButtonDown(0)) {
			Application.LoadLevel(theLevel);
		}

	}

	void OnMouseExit(){
		theSpriteRenderer.color = Color.white;
	}
}
