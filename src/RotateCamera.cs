/*
 * Orbits this transform around target while the right mouse button is held, then animates it back
 * to its pose at the press. A press stores the start offset and rotation, and dragging accumulates
 * yaw x and pitch y. A release lerps both angles to zero over resetTime seconds, and Reorient
 * applies the angles to the stored start pose.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {
	
	public Transform target;

	private Vector3 startDirection = Vector3.zero;
	private float xSpeed = 125.0f;
	private float ySpeed = 50.0f;
	private float x = 0.0f, y =0.0f;
	private float endX, endY;
	private Quaternion startRotation;
	private Quaternion rotation;
	private float resetTime = 1.0f;
	private bool resetting = false;
	private float resetTimer = 0;
	private float amountReset = 0;
	private float zero = 0;
	
	void Update()
	{
		
	}

	void LateUpdate(){
		if (target) {
			
			if (!resetting && Input.GetMouseButtonUp (1)) {
				resetting = true;
				endX = x;
				endY = y;
				resetTimer = 0;
			}
			
			if (!resetting) {
				if (Input.GetMouseButtonDown (1)) {
					startDirection = transform.position - target.position;
					startRotation = transform.rotation;
					x = 0;
					y = 0;
				}
				if (Input.GetMouseButton (1) && gamestate.Instance.useCamera) {
					x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
					y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
					Reorient ();
				}
				
			} else {			
				
				resetTimer += Time.deltaTime;
				
				// Fraction of the reset that is done; for example, 0.5 s into a 1 s reset the
				// angles are halfway back to zero.
				amountReset = resetTimer / resetTime;
				
				x = Mathf.LerpAngle (endX, 0.0f, amountReset);
				y = Mathf.LerpAngle (endY, 0.0f, amountReset);
				
				Reorient ();
				
				
				
				
				if (resetTimer >= resetTime)
					resetting = false;
			}
		}
	}
	
	void Reorient(){
		rotation = Quaternion.Euler (y, x, 0);
		transform.rotation = rotation * startRotation;
		transform.position = rotation * startDirection + target.position;
	}
}
