/*
 * Slides this object along the straight segment between the first two points of currentSpline.
 * Horizontal input, the pressingLeft and pressingRight flags and two on-screen arrow buttons all
 * change the same lerp value, clamped to 0..1, and Update turns that value into a position each
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraDrag : MonoBehaviour {

	public List<Spline> splines = new List<Spline>();

	public Texture2D rightArrowTexture;
	public Texture2D LeftArrowTexture;

	Vector3 dragOrigin;
	public float dragSpeed = 2;
	public Spline currentSpline;
	Transform myTransform;
	/// <summary>
	/// Blend factor from vectorPoints[0] at 0 to vectorPoints[1] at 1; holding a direction key for
	/// one second moves it across the whole segment.
	/// </summary>
	public float lerp;

	public bool pressingLeft;
	public bool pressingRight;

	bool nextPoint = false;

	// Use this for initialization
	void Start () {

        myTransform = GetComponent<Transform>();

		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetAxisRaw ("Horizontal") > 0 || pressingRight) {
			lerp += Time.deltaTime;
			
			lerp = Mathf.Clamp01(lerp);

		} else if (Input.GetAxisRaw ("Horizontal") < 0 || pressingLeft) {
			lerp -= Time.deltaTime;
			
			lerp = Mathf.Clamp01(lerp);
			
		}


		if (currentSpline != null) {

			myTransform.position = Vector3.Lerp (currentSpline.vectorPoints[0], currentSpline.vectorPoints[1], lerp);

		}
	}//update

	void OnGUI(){
		
		if(GUI.RepeatButton(new Rect(Screen.width - 100 ,Screen.height - 100, 80, 80), rightArrowTexture)){


			lerp += Time.deltaTime;
			
			lerp = Mathf.Clamp01(lerp);

        }

		
		if(GUI.RepeatButton(new Rect(20,Screen.height - 100, 80, 80), LeftArrowTexture)){

			lerp -= Time.deltaTime;
			
			lerp = Mathf.Clamp01(lerp);
		}
	}
}
