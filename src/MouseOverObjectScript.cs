/*
 * Exposes whether the mouse pointer is over this object's collider, tracked through Unity's mouse
 * enter and exit messages.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class MouseOverObjectScript : MonoBehaviour {
    
    
    private bool _mouseOvered;
    
    
    
    public bool IsMouseOvered {
        get {
            return _mouseOvered;
        }
    }
    
    private void OnMouseEnter() {
        _mouseOvered = true;
    }
    
    
    private void OnMouseExit() {
        _mouseOvered = false;
    }
}
