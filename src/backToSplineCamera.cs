/*
 * A clickable marker that returns the view from close inspection to the spline camera. Start shows
 * or hides the marker according to Visible and resets its colour, and hovering tints its material.
 * A click re-enables CameraDrag, disables RotateCamera, levels the camera rotation, hides this
 * marker, and re-shows each listed object while hiding that object's bomb GUI.
 */
using UnityEngine;

public class backToSplineCamera : MonoBehaviour {

    public bool useBillboarding;
    public Transform Target;
    public bool Visible;
    public Color theColor;
    public bool destroyAfterUse;
	public GameObject[] objectsToActivate;
    SpriteRenderer _spriteRenderer;
	public GameObject camera;

	public CameraDrag cameraDragScript;
	public RotateCamera cameraRotateScript;
	Color theDefaultColor;
	Vector3 cameraDefaultPosition;

    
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
        
        useBillboarding = false;

		cameraDefaultPosition.x = 0f;
		cameraDefaultPosition.y = 0f;
		cameraDefaultPosition.z = 0f;


    
    }

    void Update() {
        if (useBillboarding)
        {
            transform.LookAt(Target);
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

		cameraDragScript.enabled = true;
		cameraRotateScript.enabled = false;

		camera.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));

		// Deactivating this object does not end the method, so the loop below still runs.
		gameObject.SetActive(false);


		if(objectsToActivate != null){
			for(int i =0; i != objectsToActivate.Length; i++){
				
				cameraChangeGUI guiComponent;
				
				if(objectsToActivate[i] != null){
					objectsToActivate[i].gameObject.SetActive(true);
					
					guiComponent = objectsToActivate[i].GetComponent<cameraChangeGUI>();
					// Each listed object needs a cameraChangeGUI with bombGUI assigned, because
					// that panel is turned off here.
					guiComponent.bombGUI.gameObject.SetActive(false);
				}
			}
		}
		
	}

	void OnMouseUp()
	{
	}

	void OnGUI(){
	}



}
