using UnityEngine;

public class codeScript : MonoBehaviour
{
	
	public Sprite[] theSprite;
	
	public int requiredNumber;
	
	
	public bool success;
	
	
	
	public int theNumber;
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		//will only cycle through a few parts. we do not require endless cycling.
		if(theNumber >= 10) {
			theNumber = 0;
		}
		
		GetComponent<SpriteRenderer>().sprite = theSprite[theNumber];
		
		// requiredNumber is 1-based, so a value of 3 succeeds when theNumber is 2.
		if(theNumber == requiredNumber - 1) {
			
			success = true;
		}
		else {
			
			success = false;
		}
		
	}
	
	void OnMouseOver() {
		
		// Each left click while hovered advances one step.
		if(Input.GetMouseButtonDown(0)) {
			
			theNumber += 1;
			
		}
		
	}
	
	void OnMouseEnter() {
		
		GetComponent<SpriteRenderer>().color = Color.cyan;
	}
	void OnMouseExit() {
		
		GetComponent<SpriteRenderer>().color = Color.white;
	}
}
