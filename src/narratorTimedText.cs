/*
 * After delayBeforeSpeech seconds, and then timeToDisplay seconds more, flips the active state of
 * each listed object and deactivates itself.
 */
using UnityEngine;

public class narratorTimedText : MonoBehaviour {

	public int delayBeforeSpeech;
	public float timeToDisplay;
	public GameObject[] ObjectsToTrigger;

	void Awake(){
		// Scheduled from Awake, so the delay counts from load. Example: a delay of 2 and a display
		// time of 3 toggle the objects about 5 seconds in.
		Invoke ("StartSpeaking", delayBeforeSpeech);
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	void StartSpeaking(){


			
			Invoke ("wipeNarratorText", timeToDisplay);

	}

	void wipeNarratorText(){
		
		if(ObjectsToTrigger != null){
			
			for(int i = 0; i!= ObjectsToTrigger.Length; i++){
				
				if(ObjectsToTrigger[i].gameObject.activeSelf == true){
					
					ObjectsToTrigger[i].gameObject.SetActive(false);

				}	else if (ObjectsToTrigger[i].gameObject.activeSelf == false){
					ObjectsToTrigger[i].gameObject.SetActive(true);

				}
			}
		}

		gameObject.SetActive (false);

	}
}
