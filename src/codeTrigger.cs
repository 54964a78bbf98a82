/*
 * Each frame copies every listed code's success flag into a parallel bool list; once all are set
 * it plays the model's animation, turns on the target and deactivates itself so this runs once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class codeTrigger : MonoBehaviour {

	public List<codeScript> theCodes = new List<codeScript>();
	List<bool> theCodeBools = new List<bool>();
	public GameObject objectToTurnOn;
	public string theAnimation;
	public GameObject theModel;
	int successCount;
	// Use this for initialization
	void Start () {
		for(int i = 0; i != theCodes.Count; i++)
		{
			theCodeBools.Add(theCodes[i]);
			theCodeBools[i] = false;
		}

	}
	
	// Update is called once per frame
	void Update () {
		for(int i = 0; i != theCodes.Count; i++)
		{
			if(theCodes[i].success)
			{
				successCount++;
			}
		}
		for(int i = 0; i != theCodes.Count; i++)
		{
			if(theCodes[i].success)
			{
				theCodeBools[i] = true;
			}
			else
			{
				theCodeBools[i] = false;
			}
		}
		
		// All returns true for an empty list, so with no codes assigned this fires on the first
		// frame.
		if(theCodeBools.All (t => t))
		{
			theModel.animation.Play(theAnimation);
			objectToTurnOn.SetActive(true);
			gameObject.SetActive(false);
		}
	
	}
	

}
