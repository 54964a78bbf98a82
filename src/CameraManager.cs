/*
 * Each frame enables one of the ArcBallCamera and CameraDrag components on this object and
 * disables the other, with useArchBallCamera taking priority when both flags are set. Start sets
 * the flags so the spline camera is active first.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour {

	public bool useArchBallCamera;
	public bool useSplineCamera;

	public ArcBallCamera arcBallCamera;
	public CameraDrag splineCamera;

	// Use this for initialization
	void Start () {
	
		useArchBallCamera = false;
		useSplineCamera = true;

		arcBallCamera = GetComponent<ArcBallCamera>();
		splineCamera = GetComponent<CameraDrag>();
        }

	// Update is called once per frame
	void Update () {
	
		if(useArchBallCamera){

			splineCamera.enabled = false;
			arcBallCamera.enabled = true;
		}
		else if(useSplineCamera){

			arcBallCamera.enabled = false;
			splineCamera.enabled = true;

			transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
		}

	}
}
