using UnityEngine;

public class ArcBallCamera : MonoBehaviour {

	// Has a camera

	// Uses the mouse to move around a 'surface' when the right mouse
	// button is down.

	// Does NOT directly rotate the camera.
	// Instead, the camera stays pointed at a target, and uses the surface
	// to move around
	
	public Vector2 zoomConstraint;
	/// <summary>
	/// Range only limits the inspector slider. Scroll zoom is bounded by zoomConstraint, with x the
	/// minimum and y the maximum.
	/// </summary>
	[Range(0,15)]
	public float distance = 1;
	
	public Transform target;
	Transform _transform;
	
	// +Y is forward, -Y is backward
	// -X is left, +X is right
	public Vector2 _yMinMax = new Vector2(-0.5f, 0.9f);
	public Vector2 _xMinMax = new Vector2(-1f, 1f);
	Vector2 _xyRotation = Vector2.zero;

	void Start()
	{
	}
	
	void Awake()
	{
		_transform = transform;
	}

	
	void Update()
	{
		if(Input.GetMouseButton(1)) // 1 if right button being pressed, 0 for left button/ touch screen
		{
			// Mouse x is movements back and forwards
			// Mouse y is movements left and right
			
			// X and Y because Unity is weird and starts at botton left
			Rotate(
				Input.GetAxis("Mouse X") * 0.1f,
				Input.GetAxis("Mouse Y") * 0.1f
				);
		}
		// Scrolling back moves out by 0.1 per frame while below zoomConstraint.y. The check comes
		// before the step, so a limit of 2.05 from 2.0 ends at 2.1.
		if(Input.GetAxis("Mouse ScrollWheel") < 0)
		{
			if(distance < zoomConstraint.y){
				
				distance = distance + 0.1f;
			}
		}
		// Scrolling forward moves in by 0.1 per frame and can undershoot zoomConstraint.x by up to
		// 0.1 in the same way.
		if(Input.GetAxis("Mouse ScrollWheel") > 0)
		{
			if(distance > zoomConstraint.x){
				
				distance = distance - 0.1f;
			}
		}

		// create Yaw, Pitch, and Roll Quaternion
		Quaternion quatYawPitchRoll = 
			QuaternionHelper.CreateFromYawPitchRoll(
			_xyRotation.x,  //Yaw
			-_xyRotation.y, //Pitch
			0.0f  //Roll
			);
		
		// create an adjustment vector for distance
		Vector3 posOffset = new Vector3(0f, 0f, distance);
		
		// move that vector in the coordinate directions that the 
		// 'surface' is pointing
		posOffset = Vector3Helper.Transform(posOffset, quatYawPitchRoll);
		
		// update position and rotation
		_transform.position = target.position + posOffset;
		
		// Looking at the target after positioning keeps it centred whatever direction the offset
		// points.
		_transform.LookAt(target);
	}
	
	/// <summary>
	/// Angles are radians, fed straight into Sin and Cos, so the default x range of -1 to 1 is
	/// about 57 degrees either way.
	/// </summary>
	void Rotate(float xChange, float yChange)
	{
		// make sure we don't rotate too far
		// but we need to keep tracking our rotations
		
		_xyRotation.x = 
			Mathf.Clamp (
			_xyRotation.x + xChange, 
			_xMinMax.x,  _xMinMax.y
			);
		
		// Y is stored as is and only has its sign flipped when it becomes pitch in Update.
		_xyRotation.y = 
			Mathf.Clamp (
			_xyRotation.y + yChange,
			_yMinMax.x,  _yMinMax.y
			);
		
	} // Rotate
	
} // class ArcBallCamera

/// <summary>
/// Builds a rotation from yaw about Y, pitch about X and roll about Z in radians, using half-angle
/// sines and cosines. Yaw of pi/2 with no pitch or roll gives (0, 0.707, 0, 0.707).
/// </summary>
public static class QuaternionHelper
{
	public static Quaternion CreateFromYawPitchRoll(
		float yaw, float pitch, float roll)
	{
		float halfRoll = roll * 0.5f;
		float sinRoll = Mathf.Sin(halfRoll);
		float cosRoll = Mathf.Cos(halfRoll);
		float halfPitch = pitch * 0.5f;
		float sinPitch = Mathf.Sin(halfPitch);
		float cosPitch = Mathf.Cos(halfPitch);
		float halfYaw = yaw * 0.5f;
		float sinYaw = Mathf.Sin(halfYaw);
		float cosYaw = Mathf.Cos(halfYaw);
		
		Quaternion quaternion;
		quaternion.x = ((cosYaw * sinPitch) * cosRoll) + ((sinYaw * cosPitch) * sinRoll);
		quaternion.y = ((sinYaw * cosPitch) * cosRoll) - ((cosYaw * sinPitch) * sinRoll);
		quaternion.z = ((cosYaw * cosPitch) * sinRoll) - ((sinYaw * sinPitch) * cosRoll);
		quaternion.w = ((cosYaw * cosPitch) * cosRoll) + ((sinYaw * sinPitch) * sinRoll);
		
		// Don't normalize. The 'camera surface' may need to become
		// non-round, such as a tri, pent, oct mirror
		return quaternion;
	}
	
	/// <summary>
	/// Gives the same values as the overload above, written into an out parameter.
	/// </summary>
	public static void CreateFromYawPitchRoll(float yaw,
	                                          float pitch, 
	                                          float roll, out Quaternion result)
	{
		// Convert from pitch, yaw, and roll to a usable
		// Quaternion -- Don't normalize, don't want a circular 
		// surface.
		
		float halfRoll = roll * 0.5f;
		float sinRoll = Mathf.Sin(halfRoll);
		float cosRoll = Mathf.Cos(halfRoll);
		float halfPitch = pitch * 0.5f;
		float sinPitch = Mathf.Sin(halfPitch);
		float cosPitch = Mathf.Cos(halfPitch);
		float halfYaw = yaw * 0.5f;
		float sinYaw = Mathf.Sin(halfYaw);
		float cosYaw = Mathf.Cos(halfYaw);
		
		result.x = ((cosYaw * sinPitch) * cosRoll) + ((sinYaw * cosPitch) * sinRoll);
		result.y = ((sinYaw * cosPitch) * cosRoll) - ((cosYaw * sinPitch) * sinRoll);
		result.z = ((cosYaw * cosPitch) * sinRoll) - ((sinYaw * sinPitch) * cosRoll);
		result.w = ((cosYaw * cosPitch) * cosRoll) + ((sinYaw * sinPitch) * sinRoll);
	} // CreateFromYawPitchRoll


}// QuaternionHelper

/// <summary>
/// Moves a vector in the directions a quaternion points. The quaternion is used as given, not
/// normalized, so a non-round 'camera surface' from QuaternionHelper also scales the vector.
/// </summary>
public static class Vector3Helper
{
	public static Vector3 Transform(Vector3 position, Quaternion rotation)
	{
		return rotation * position;
	}
}// Vector3Helper
