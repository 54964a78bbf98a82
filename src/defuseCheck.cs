/*
 * Counts successes from the click and swipe triggers each frame, and loads the defuse scene when
 * the count equals the total number of triggers.
 */
using UnityEngine;

public class defuseCheck : MonoBehaviour
{
	public newguiClick[] clickTriggers;
	public guiSwipe[] swipeTriggers;

	public GameObject[] nextGUI;

	private int requiredNumber;
	private int successNumber;


	// Use this for initialization
	void Start ()
	{

		requiredNumber = clickTriggers.Length + swipeTriggers.Length;
	}

	// Update is called once per frame
	void Update ()
	{
		//check through each click
		for(int i=0; i != clickTriggers.Length; i++){

			if(clickTriggers[i].success){
				successNumber++;
				// Each click success is counted once, because its flag is reset right after
				// counting.
				clickTriggers[i].success = false;
			
			}
		}

		for(int i=0; i != swipeTriggers.Length; i++){
			
			if(swipeTriggers[i].success){
				successNumber++;
				
			}
		}

		if(requiredNumber == successNumber){

			Application.LoadLevel ("defuse");

		}
	}
		
}
