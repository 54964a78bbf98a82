/*
 * Keeps one item of inventoryObjects visible at a time. Start picks the object named "unarmed" as
 * currentObject when none is set, and records the items already active in collectedObjects. Every
 * Update then deactivates all items and reactivates the ones whose name matches currentObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class Inventory : MonoBehaviour {

	public List<GameObject> inventoryObjects = new List<GameObject>();
	public List<GameObject> collectedObjects = new List<GameObject>();

	int currentObjectIndex;

	public GameObject currentObject;

	// Use this for initialization
	void Start () {

		currentObjectIndex = 0;
		
		for(int i =0; i != inventoryObjects.Count; i++){
			
			if(currentObject == null)
			{
				
				if(inventoryObjects[i].name == "unarmed")
				{
					currentObject = inventoryObjects[i];
					
				}
			}

			if(inventoryObjects[i].gameObject.activeSelf == true){

				collectedObjects.Add(inventoryObjects[i]);

			}
		}//for loop

	}//start
	
	// Update is called once per frame
	void Update () 
	{
		showCurrent ();
	}//update
	
	void showCurrent() 
	{
		for(int i =0; i != inventoryObjects.Count; i++)
		{
			inventoryObjects[i].gameObject.SetActive(false);
			
			// Matching is by name, so every item sharing currentObject's name stays active.
			if(currentObject.name == inventoryObjects[i].name)
			{
				inventoryObjects[i].gameObject.SetActive(true);
			}
		}//for loop
	}//showCurrent
}
