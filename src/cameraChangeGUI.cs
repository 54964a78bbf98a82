/*
 * A clickable marker that switches from the spline camera to inspecting one bomb. Clicking it
 * disables CameraDrag, enables RotateCamera aimed at objectToTarget, moves the camera to
 * cameraDefaultPosition, hides this marker and shows the cancel button and bombGUI;
 * backToSplineCamera reverses this. Once isDisarmed becomes true, Update destroys both the marker
 * and its bombGUI.
 */
using UnityEngine;

public class cameraChangeGUI : MonoBehaviour {


    public bool Visible;
    public Color theColor;
    public bool destroyAfterUse;
    SpriteRenderer _spriteRenderer;
	public GameObject cameraDefaultPosition;
	public GameObject objectToTarget;
	public GameObject camera;

	public CameraDrag cameraDragScript;
	public RotateCamera cameraRotateScript;

	public backToSplineCamera cancelButton;

	public bool triggerBombGUI;
	public GameObject bombGUI;

	public bool isDisarmed;

	Color theDefaultColor;
    
    // Use this for initialization
    void Start () {

		theDefaultColor = Color.white;
		theColor = Color.cyan;
        
        _spriteRenderer = null;
        if (!_spriteRenderer) {
            _spriteRenderer = GetComponent<SpriteRenderer>();
        }
        
        _spriteRenderer.color = Color.white;
        if (Visible) {
            gameObject.SetActive(true);
        }
        else { // Visible false
            gameObject.SetActive(false);
        }

		triggerBombGUI = false;
        
    }

	void Update() {


		if(isDisarmed == true){

			print ("Bomb Disarmed");
			Destroy(gameObject);
			Destroy(bombGUI);
		}
	}

	
	void OnMouseOver () {
		renderer.material.color = theColor;
	}
	
	void OnMouseExit()
	{
		renderer.material.color = theDefaultColor;
	}

    

	void OnMouseDown()
	{
		cameraDragScript.enabled = false;
		cameraRotateScript.enabled = true;

		gameObject.SetActive(false);

		camera.transform.position = cameraDefaultPosition.transform.position;
		cancelButton.gameObject.SetActive(true);

		// RotateCamera orbits this target on the next right-button press, taking its start offset
		// from the camera position set just above.
		cameraRotateScript.target = objectToTarget.transform;

		triggerBombGUI = true;

		bombGUI.gameObject.SetActive(true);

	}
	
	void OnMouseUp()
	{
		
	}
	
	void OnGUI(){
	}
}
