using UnityEngine;

/// <summary>
/// Shows objectsToggle while the linked inspect hotspot reports success or the closer hotspot is
/// active. Otherwise it hides them.
/// </summary>
public class inspectTurnOffGUI : MonoBehaviour {

	public GameObject[] objectsToggle;
	public guiInspect theInspectGUI;
	public inspectCloserGUI theInspectCloserGUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (theInspectGUI != null) {
			
			if (theInspectGUI.success == true) {
				
				for (int i = 0; i != objectsToggle.Length; i++) {
					
					objectsToggle [i].SetActive (true);
					
				}
			} else {
				
				for (int i = 0; i != objectsToggle.Length; i++) {
					
					objectsToggle [i].SetActive (false);
					
				}
			}
		}
		
		
		// When both links are set, this later check hides the objects only if the inspect has no success.
		if (theInspectCloserGUI != null) {
			
			if (theInspectCloserGUI.active == true) {
				
				for (int i = 0; i != objectsToggle.Length; i++) {
					
					objectsToggle [i].SetActive (true);
					
				}
			} else if (theInspectGUI == null || theInspectGUI.success == false) {
				
				for (int i = 0; i != objectsToggle.Length; i++) {
					
					objectsToggle [i].SetActive (false);
					
				}
			}
		}

	}
}
