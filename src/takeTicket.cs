/*
 * A click target that needs a specific inventory object. While hovered it shows red for the wrong
 * item and cyan for the right one. Clicking with the right item hides it, plays the animation and
 * sets success for a trigger panel to read.
 */
using UnityEngine;

public class takeTicket : MonoBehaviour {
	
	public bool Visible;
	
	public Color theColor;
	
	public GameObject model;
	public Inventory theInventory;
	
	public GameObject theRequiredObject;
	
	public string theAnimation;
	public bool success;
	
	private bool mouseDownForColor;
	
	private SpriteRenderer objectSpriteRenderer;
	
	private Color theDefaultColor;
	
	// Use this for initialization
	void Start () {
		
		success = false;

		theDefaultColor = Color.white;
		theColor = Color.cyan;
		mouseDownForColor = false;
		
		objectSpriteRenderer = GetComponent<SpriteRenderer>();
		objectSpriteRenderer.color = Color.white;
		
		if(Visible == true){
			gameObject.SetActive(true);
		} else {
			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Here mouseDownForColor is set by hovering, not by a press, so the tint shows while the
		// cursor is over the sprite and resets to white when it leaves.
		if(mouseDownForColor == true){
			
			if(theInventory.currentObject != theRequiredObject){
				
				objectSpriteRenderer.color = Color.red;

			} else {
				
				objectSpriteRenderer.color = Color.cyan;
				
			}
		}	else {
			objectSpriteRenderer.color = Color.white;
		}

	}
	
	void OnMouseDown(){
		
		// A click with the wrong item does nothing beyond the red tint.
		if(theInventory.currentObject == theRequiredObject){
			
			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
			
			//perform the animation needed
			model.animation.Play(theAnimation);
			
			success = true;
			
		}
		
	}
	
	void OnMouseOver(){
		mouseDownForColor = true;
	}
	
	void OnMouseExit(){
		mouseDownForColor = false;

		objectSpriteRenderer.color = theDefaultColor;

	}
}
