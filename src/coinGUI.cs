/*
 * A clickable sprite that takes payment. While hovered it tints cyan if the inventory holds the
 * required object and at least three coins are counted, red otherwise, and white when not hovered.
 * A valid click hides it, plays the model's animation and raises success for another script to
 * read.
 */
using UnityEngine;

public class coinGUI : MonoBehaviour {
	public bool Visible;

	public Color theColor;

	
	public GameObject model;
	public Inventory theInventory;
	public GameObject theRequiredObject;
	public coinCount theCount;
	public string theAnimation;
	
	bool mouseDownForColor;
	SpriteRenderer objectSpriteRenderer;
	Color theDefaultColor;
	public bool success;
	// Use this for initialization
	void Start () {
		success = false;
		theDefaultColor = Color.white;
		theColor = Color.cyan;
		mouseDownForColor = false;
		objectSpriteRenderer = GetComponent<SpriteRenderer>();
		objectSpriteRenderer.color = Color.white;

		if(Visible)
		{
			gameObject.SetActive(true);
		}
		else
		{
			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
		}

	}
	
	// Update is called once per frame
	void Update () {

		if(mouseDownForColor)
		{
			if(theInventory.currentObject != theRequiredObject)
			{
				objectSpriteRenderer.color = Color.red;
			}
			else
			{
				// At most two is the exact complement of the three-coin check in OnMouseDown, so
				// red always means a click would be refused.
				if(theCount.amountOfCoins <= 2)
				{
					objectSpriteRenderer.color = Color.red;
				}
				else
				{
					objectSpriteRenderer.color = Color.cyan;
				}
			}
		}

		else
		{
			objectSpriteRenderer.color = Color.white;
		}

	
	}
	void OnMouseDown()
	
	{
		if(theInventory.currentObject == theRequiredObject && theCount.amountOfCoins >= 3)
		{
			

			collider.enabled = false;
			objectSpriteRenderer.enabled = false;
			model.animation.Play(theAnimation);
			success = true;
		}
	}

	void OnMouseOver()
	{
		mouseDownForColor = true;
	}
	
	void OnMouseExit()
	{
		mouseDownForColor = false;
		objectSpriteRenderer.color = theDefaultColor;
	}
}
