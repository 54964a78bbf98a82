/*
 * Copies the world positions of the points objects into vectorPoints once, on the first Update
 * after Start, for CameraDrag to interpolate between.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spline : MonoBehaviour {
    public List<GameObject> points = new List<GameObject>();
	public List<Vector3> vectorPoints = new List<Vector3>();
	
	bool addToList;
	int listNum;
	
	// Use this for initialization
	void Start () {
	
		addToList = true;
		listNum = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
		// After one copy pass listNum equals points.Count, which stops further copying.
		if(listNum >= points.Count){
			addToList = false;
		}
		
		
		if(addToList && points != null){
			for(int i = 0; i < points.Count; i++){
				vectorPoints.Add(points[i].GetComponent<Transform>().position);
				listNum += 1;
			}
			
		}
	}
}
