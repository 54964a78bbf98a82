/*
 * Counts completed objectives from inspect, click and swipe triggers. Once the count equals their
 * total, it reveals the next GUI sprites, flips the active state of each listed object and
 * deactivates itself. Inspect and click success flags are cleared after counting, so each
 * completion counts once. Swipe flags are read without clearing.
 */
using UnityEngine;

public class guiTrigger : MonoBehaviour {
	
	private bool nextLevel;
	
	public guiInspect[] cameraTriggers;
	public newguiClick[] clickTriggers;
	public guiSwipe[] swipeTriggers;
	
	public GameObject[] nextGUI;
	public GameObject[] activateObjects;
	
	private int requiredNumber;
	private int successNumber;
	
	void Start () {
		requiredNumber = clickTriggers.Length + swipeTriggers.Length + cameraTriggers.Length;
	}
	
	void Update () {
		
		for(int i = 0; i != cameraTriggers.Length; i++){
			
			if(cameraTriggers[i].success == true){
				successNumber ++;
				cameraTriggers[i].success = false;
				
			}
		}
		
		for(int i = 0; i != clickTriggers.Length; i++){
			
			if(clickTriggers[i].success == true){
				successNumber ++;
				clickTriggers[i].success = false;

			}
		}
		
		for(int i = 0; i != swipeTriggers.Length; i++){
			
			if(swipeTriggers[i].success == true){
				successNumber ++;
			}
		}
		
		// Example: two click triggers and one swipe trigger give requiredNumber 3, and this fires
		// on the frame the third success is counted. With all arrays empty it fires on the first
		// Update.
		if (requiredNumber == successNumber) {
			
			//we made all the objectives, time to move on.
			
			int i = 0;
			
			while(i != nextGUI.Length){
				nextGUI[i].gameObject.GetComponent<SpriteRenderer>().enabled = true;
				nextGUI[i].gameObject.GetComponent<Collider>().enabled = true;
				nextGUI[i].SetActive(true);
				i++;
			}
			
			if(activateObjects != null){
				
				for(int l = 0; l != activateObjects.Length; l++){
					
					// Each object is toggled, so one that is already active gets hidden.
					if(activateObjects[l].activeSelf == false){
					
					activateObjects[l].SetActive(true);
					
				} else if (activateObjects[l].activeSelf == true){
					activateObjects[l].SetActive(false);
				}
				}
				
			}
			
			gameObject.SetActive(false); //sayonara, trigger

		}

	}
}
