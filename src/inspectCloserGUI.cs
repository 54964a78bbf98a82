/*
 * A clickable sprite that points the shared arc-ball camera at a target with its own zoom and
 * angle limits. Pressing it sets the limits and target and marks success. Releasing it clears the
 * active flag on each linked sibling and sets its own. Update hides the sprite and collider of
 * whichever one is active, so in a group only the last one released stays hidden.
 */
using UnityEngine;

public class inspectCloserGUI : MonoBehaviour {

	public inspectCloserGUI[] inspectCloserGUIs;
	public GameObject theCamera;
	
	public Transform cameraTarget;
	public Vector2 zoomConstraint;
	
	public Vector2 cameraMax;
	public Vector2 cameraMin;
	
	public bool active;
	public bool success;
	
	private SpriteRenderer _spriteRenderer;
	private Color theDefaultColor;
	
	CameraManager cameraManager;
	ArcBallCamera arcBallCamera;
	
	private Color theColor;

	// Use this for initialization
	void Start () {

		success = false;

		theDefaultColor = Color.white;
		theColor = Color.cyan;
		
		_spriteRenderer = GetComponent<SpriteRenderer> ();
		
		cameraManager = theCamera.GetComponent<CameraManager>();
		arcBallCamera = theCamera.GetComponent<ArcBallCamera>();

	}
	
	// Update is called once per frame
	void Update () {

		if (active == false) {
			_spriteRenderer.enabled = true;
			collider.enabled = true;
		} else if (active == true) {
			_spriteRenderer.enabled = false;
			collider.enabled = false;

		}
	
	}

	void OnMouseOver(){
		renderer.material.color = theColor;
	}
	
	void OnMouseExit(){
		renderer.material.color = theDefaultColor;
	}
	
	void OnMouseDown(){
		
		arcBallCamera.zoomConstraint = zoomConstraint;
		
		// The x components of cameraMin and cameraMax form the x range, and the y components form
		// the y range.
		arcBallCamera._xMinMax.x = cameraMin.x;
		arcBallCamera._xMinMax.y = cameraMax.x;
		
		arcBallCamera._yMinMax.x = cameraMin.y;
		arcBallCamera._yMinMax.y = cameraMax.y;
		
		cameraManager.arcBallCamera.target = cameraTarget;


		success = true;

		
	}

	void OnMouseUp(){

		gamestate.Instance.useCamera = true;

		// If this instance is in its own list it is cleared here too, but active is set after the
		// loop, so it ends up true.
		for (int i = 0; i != inspectCloserGUIs.Length; i++) {
			inspectCloserGUIs[i].active = false;
		}

		active = true;

	}

	void OnGUI(){
		
		


	}

}
