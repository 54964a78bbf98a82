/*
 * A gesture puzzle: while the inventory holds the required object and the mouse button is down on
 * this sprite, the player must hover a fixed sequence of markers in order. Update reveals the
 * current marker and its line and advances the index when that marker is hovered. On the last
 * marker it sets success once the model is not animating. On the next frame it plays the
 * animation, deactivates itself and resets. Releasing the mouse resets progress at any point.
 */
using UnityEngine;

public class guiSwipe : MonoBehaviour {
	
	public bool Visible;
	public Inventory theInventory;

	public GameObject theRequiredObject;
	
	private Color  theColor;
	
	public GameObject model;
	public string theAnimation;
	public bool success;
	
	private bool mouseDownForColor;
	private bool mouseOverObject;
	
	public MouseOverObjectScript[] sequenceObjects;
	
	private SpriteRenderer[] sequenceObjectRenderers;
	public SpriteRenderer[] lineObjects;
	
	private int currentObjectSequenceNumber;
	
	private bool capturingGesture;
	
	
	[SerializeField]private SpriteRenderer objectSpriteRenderer;
	private Color theDefaultColor;
	
	void Start () {

		if (Visible) {
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(false);
		}

		// With no markers there is nothing to trace, so the component removes itself before the
		// per-marker arrays are built.
		if (sequenceObjects.Length == 0) {
			
			Debug.Log ("There are no objects in the sequence, what do?");
			Destroy (this); //destroy the damn script
			return;
			
		}
		
		objectSpriteRenderer = GetComponent<SpriteRenderer> ();
		
		sequenceObjectRenderers = new SpriteRenderer[sequenceObjects.Length];
		
		currentObjectSequenceNumber = 0;
		
		// Markers and lines start hidden; capture reveals them one index at a time.
		for (int i = 0; i != sequenceObjects.Length; i++) {
			
			sequenceObjectRenderers [i] = sequenceObjects [i].GetComponent<SpriteRenderer> ();
			sequenceObjectRenderers [i].enabled = false;
		}
		
		for (int i = 0; i != lineObjects.Length; i++) {
			
			lineObjects [i].enabled = false;
		}
		
		success = false;

		theDefaultColor = renderer.material.color;
		theColor = Color.cyan;

		mouseDownForColor = false;
		mouseOverObject = false;

	}
	
	void Update () {

		if (mouseDownForColor == true) {
			if (theRequiredObject != null) {

				if(theInventory.currentObject != theRequiredObject){
					objectSpriteRenderer.color = Color.red;
				}
				
			} else {
				objectSpriteRenderer.color = theColor;
			}
		} 
		
		
		if (success == true) {
			
			// The literal string "null" marks that no animation should play.
			if (theAnimation != "null") {
				model.animation.Play (theAnimation);
			}
			
			gameObject.SetActive (false);
			success = false;
			
			ResetEverything();		
		}
		
		// With no required object set, the gesture is never checked, so success stays false.
		if (success == false && theRequiredObject != null){
			
			if (theInventory.currentObject == theRequiredObject){
			
				if (capturingGesture == true) {
					
				sequenceObjectRenderers [currentObjectSequenceNumber].enabled = true;
				// lineObjects is indexed by the same counter, so it needs an entry for every
				// marker index reached.
				lineObjects [currentObjectSequenceNumber].enabled = true;
					
				if (sequenceObjects [currentObjectSequenceNumber].IsMouseOvered) {
						
					//compare the input event with the "event we want to do"
					if (currentObjectSequenceNumber + 1 == sequenceObjects.Length) {
							
						//we're at the end
							
						if (model.animation.isPlaying) {

						} else {

							success = true;
						}

							
					} else {
							
						sequenceObjectRenderers [currentObjectSequenceNumber].color = theColor;
						currentObjectSequenceNumber++;

					}
									
				}
					
				
				}
			}
		}
	}
	

	void OnMouseDown(){

		mouseDownForColor = true;

		capturingGesture = true;

	}

	void OnMouseUp(){
		
		if (mouseOverObject == false) {
			objectSpriteRenderer.color  = theDefaultColor;
		}

		mouseDownForColor = false;

		ResetEverything();
	}

	void OnMouseOver(){

		mouseOverObject = true;

		if (theRequiredObject != null) {
			
			if (theInventory.currentObject != theRequiredObject) {
				objectSpriteRenderer.color = Color.red;
			} else {

				objectSpriteRenderer.color = theColor;
			}
		}
	}

	void OnMouseExit(){

		mouseOverObject = false;

		objectSpriteRenderer.color = theDefaultColor;
	}
	
	/// <summary>
	/// Runs on release and after success, so the next press starts from the first marker with
	/// everything hidden and in the default colour.
	/// </summary>
	void ResetEverything(){
		
		capturingGesture = false;
		
		
		for (int i = 0; i != sequenceObjects.Length; i++) {
			
			sequenceObjectRenderers [i] = sequenceObjects [i].GetComponent<SpriteRenderer> ();
			sequenceObjectRenderers [i].enabled = false;
			sequenceObjectRenderers[i].color = theDefaultColor;
		}
		
		for (int i = 0; i != lineObjects.Length; i++) {
			
			lineObjects [i].enabled = false;
		}
		
		currentObjectSequenceNumber = 0;
		
	}

}
