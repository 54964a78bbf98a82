/*
 * Eases this object toward moveToTarget when E is pressed, and each frame turns it toward the
 * direction from moveToTarget's position to lookAtTarget.
 */
using UnityEngine;

public class ObjectSlerpScript : MonoBehaviour {
    public Transform cameraPosition;
    public Transform moveToTarget;
    public Transform lookAtTarget;
    
    public float unitMovementSpeed = 1;
    public float rotationSpeedModifier = 1;
    
    //cache
    private Transform _transform;
    
    
    
    // Use this for initialization
    private void Awake() {
        _transform = transform;
        cameraPosition = transform;
    }
    
    
    
    // Update is called once per frame
    void Update () {
        if(moveToTarget && Input.GetKeyDown(KeyCode.E)) {
            // This runs only on the frame E goes down, so each press moves part of the way, with t
            // = Time.deltaTime * unitMovementSpeed, about 0.017 at 60 fps and speed 1.
            _transform.position = Vector3.Slerp(_transform.position, moveToTarget.position, Time.deltaTime * unitMovementSpeed);
        }
        
        if(lookAtTarget) {
            Quaternion targetRot = Quaternion.LookRotation(lookAtTarget.position - moveToTarget.position);
            _transform.rotation = Quaternion.Slerp(_transform.rotation, targetRot, Time.deltaTime * rotationSpeedModifier);
        }
	}
}
