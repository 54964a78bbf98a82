/*
 * Draws zoom and cancel buttons while gamestate reports the spline camera is off. The zoom buttons
 * change the ArcBallCamera distance on theCamera within its zoomConstraint. The cancel button
 * tells both CameraManager and gamestate to return to the spline camera.
 */
using UnityEngine;

public class backToSpline : MonoBehaviour
{

	public GameObject theCamera;
	public Texture2D cancelTexture;
	public Texture2D plusTexture;
	public Texture2D minusTexture;

	CameraManager cameraManager;
	ArcBallCamera arcBallCamera;
	CameraDrag splineCamera;

	float zoomSpeed = 0.01f;

	// Use this for initialization
	void Start ()
	{
		cameraManager = theCamera.GetComponent<CameraManager>();
		arcBallCamera = theCamera.GetComponent<ArcBallCamera>();
		splineCamera = theCamera.GetComponent<CameraDrag>();

	}
	
	// Update is called once per frame
	void Update ()
	{
		 
	}


	void OnGUI(){


		if(gamestate.Instance.useSplineCamera == false){
			// The limit is tested before the step is added, so with zoomSpeed 0.01 a distance of
			// 4.995 under a limit of 5 becomes 5.005.
			if(GUI.RepeatButton(new Rect(Screen.width - 100, Screen.height - 100, 80, 80), minusTexture)){

				if(arcBallCamera.distance < arcBallCamera.zoomConstraint.y){
					
					arcBallCamera.distance = arcBallCamera.distance + zoomSpeed;
				}
			}
			if(GUI.RepeatButton(new Rect(20, Screen.height - 100, 80, 80), plusTexture)){
				
				if(arcBallCamera.distance > arcBallCamera.zoomConstraint.x){
					
					arcBallCamera.distance = arcBallCamera.distance - zoomSpeed;
				}
			}

			if(GUI.Button(new Rect(20, Screen.height - 200, 80, 80), cancelTexture)){

				cameraManager.useArchBallCamera = false;
				cameraManager.useSplineCamera = true;

				gamestate.Instance.useSplineCamera = true;

			}
		}



	}
}
