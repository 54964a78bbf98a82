/*
 * A clickable sprite that switches the camera back to spline mode and places it on a chosen spline
 * at a chosen position. The click turns arc-ball off and spline on in both the camera manager and
 * the shared game state. That makes guiInspect sprites visible again and re-arms their success on
 * their next Update.
 */
using UnityEngine;

public class nextSpline : MonoBehaviour {
	public bool Visible;
	
	public Color theColor;
	
	private bool mouseDownForColor;
	
	private SpriteRenderer objectSpriteRenderer;

	private Color theDefaultColor;
	
	public CameraDrag cameraScript;
	public Spline theNextSpline;
	public float positionInLerp;

	public CameraManager cameraManager;

	void Start () {

		theDefaultColor = renderer.material.color;
		theColor = Color.cyan;
		mouseDownForColor = false;
		
		objectSpriteRenderer = GetComponent<SpriteRenderer>();
		
		if(Visible == true){
			gameObject.SetActive(true);
		} else {
			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
		}
	}

	void Update () {
		if(mouseDownForColor == true){
			objectSpriteRenderer.color = theColor;
		}

	}
	
	void OnMouseDown(){
		
		mouseDownForColor = true;

		cameraManager.useArchBallCamera = false;
		cameraManager.useSplineCamera = true;

		gamestate.Instance.useSplineCamera = true;

		// The spline and its lerp value are set together so the camera resumes at positionInLerp
		// on the new path, not at the old path's value.
		cameraScript.currentSpline = theNextSpline;
		cameraScript.lerp = positionInLerp;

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
