using UnityEngine;

/// <summary>
/// Hotspot that switches the camera to arc-ball orbit around cameraTarget, using this hotspot's
/// zoom and angle limits.
/// </summary>
public class guiInspect : MonoBehaviour {
	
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
	CameraDrag splineCamera;

	private Color theColor;
	
	// Use this for initialization
	void Start () {

		success = false;

		theDefaultColor = Color.white;
		theColor = Color.cyan;

		_spriteRenderer = GetComponent<SpriteRenderer> ();

		cameraManager = theCamera.GetComponent<CameraManager>();
		arcBallCamera = theCamera.GetComponent<ArcBallCamera>();
		splineCamera = theCamera.GetComponent<CameraDrag>();	

	}
	
	// Update is called once per frame
	void Update () {

		// The hotspot is visible and clickable only while the shared game state is in spline mode.
		if (gamestate.Instance.useSplineCamera == false) {
			_spriteRenderer.enabled = false;
			gameObject.collider.enabled = false;
		} else {
			_spriteRenderer.enabled = true;
			gameObject.collider.enabled = true;
		}




		// success is cleared in spline mode and set once on the frame arc-ball mode begins, so a
		// trigger counts it once. If both mode flags are true, arc-ball wins because it is checked last.
		if (cameraManager.useSplineCamera == true) {
			active = true;
			success = false;
		} 

		if (cameraManager.useArchBallCamera == true && active == true) {
			active = false;
			success = true;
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

		// x components bound the x axis and y components bound the y axis. For example, min
		// (-30,10) and max (30,60) give x from -30 to 30 and y from 10 to 60.
		arcBallCamera._xMinMax.x = cameraMin.x;
		arcBallCamera._xMinMax.y = cameraMax.x;
		
		arcBallCamera._yMinMax.x = cameraMin.y;
		arcBallCamera._yMinMax.y = cameraMax.y;

		cameraManager.arcBallCamera.target = cameraTarget;

		cameraManager.useArchBallCamera = true;
		cameraManager.useSplineCamera = false;

		gamestate.Instance.useSplineCamera = false;

	}

	void OnMouseUp(){

		gamestate.Instance.useCamera = true;
	}

	void OnGUI(){



	}
}
