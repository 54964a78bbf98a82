using UnityEngine;

public class coinTrigger : MonoBehaviour {
	bool nextLevel;
	public coinGUI[] clickTriggers;
	public GameObject[] nextGUI;
	public GameObject[] activateObjects;
	int requiredNumber;
	int  successNumber;
	// Use this for initialization
	void Start () {
		requiredNumber = clickTriggers.Length;
	}
	
	// Update is called once per frame
	void Update () {
		for(int i = 0; i != clickTriggers.Length; i++)
		{
			if(clickTriggers[i].success)
			{
				successNumber ++;
				// Clearing the flag makes each solved target count only once.
				clickTriggers[i].success = false;
			}
		}

		// Needs one success per target; an empty array matches at once.
		if(requiredNumber == successNumber)
		{
			for(int i = 0; i != nextGUI.Length; i++)
			{
				nextGUI[i].gameObject.GetComponent<SpriteRenderer>().enabled = true;
				nextGUI[i].gameObject.GetComponent<Collider>().enabled = true;
				nextGUI[i].SetActive(true);
			}

			if(activateObjects != null)
			{
				for(int i = 0; i != activateObjects.Length; i++)
				{
				
					if(activateObjects[i].activeSelf != true)
					{
						activateObjects[i].SetActive(true);
					}
					else
					{
						activateObjects[i].SetActive(false);
					}
				}
			}

			// Turning itself off once every target has paid ends Update, so the reveal happens once.
			gameObject.SetActive(false);
		}
	}
}
