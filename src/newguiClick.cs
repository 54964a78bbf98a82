/*
 * A one-shot click target: when no required object is set, a click marks success, hides the sprite
 * and collider, and plays the named animation on the model if one is given. A trigger panel reads
 * success and clears it. With a required object set, clicks do nothing.
 */
using UnityEngine;

public class newguiClick : MonoBehaviour {
	
	public bool Visible;
	
	public Color theColor;
	
	public GameObject model;
	public GameObject theRequiredObject;

	public string theAnimation;
	public bool success;
	
	private bool mouseDownForColor;
	
	private SpriteRenderer objectSpriteRenderer;
	
	private Color theDefaultColor;
	
	void Start () {

		success = false;

		theDefaultColor = renderer.material.color;
		theColor = Color.cyan;
		mouseDownForColor = false;
		
		objectSpriteRenderer = GetComponent<SpriteRenderer>();
		
		if(Visible == true){
			gameObject.SetActive(true);
		} else {
			// Hidden targets keep running but cannot be seen or clicked; guiTrigger enables both
			// again when this target is in its nextGUI list.
			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
		}
		
	}
	
	void Update () {
		
		if(mouseDownForColor == true){
			objectSpriteRenderer.color = theColor;
		}
		
		if(success == true){
		}	
	}

	void OnMouseDown(){

		if (theRequiredObject == null) {

			mouseDownForColor = true;
		
			if(model != null){
				success = true;
				collider.enabled = false;
				objectSpriteRenderer.enabled = false;
			// The string "null" means skip the animation.
			if (theAnimation == "null") {
					//we don't need this, let's carry on
				} else {
					
					model.animation.Play (theAnimation);
				}
				
			} else {
				success = true;
				collider.enabled = false;
				objectSpriteRenderer.enabled = false;
			}

		}
	}
	
	void OnMouseUp(){
		mouseDownForColor = false;
	}
	
	void OnMouseEnter(){
		objectSpriteRenderer.color = theColor;
	}
	
	void OnMouseExit(){
		objectSpriteRenderer.color = theDefaultColor;
	}
}
