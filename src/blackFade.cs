/*
 * Fades this object's material from the moment it starts. With fadeIn set, alpha falls from 1 to 0
 * over fadeSpeed seconds and the object then deactivates itself. Otherwise alpha rises from 0
 * toward 1 and stays there.
 */
using UnityEngine;

public class blackFade : MonoBehaviour {

	public bool fadeIn;
	public float fadeSpeed;


	Renderer spriteRenderer;
	/// <summary>
	/// Only alpha is ever set, so red, green and blue stay at the struct default of zero and the
	/// material is tinted black.
	/// </summary>
	Color color;
	float currentTime;
	float fadeValue;
	bool isFading;


	// Use this for initialization
	void Start () {
	
		spriteRenderer = GetComponent<Renderer>();
		StartFade();
		color.a = fadeValue;
	
	}
	
	// Update is called once per frame
	void Update () {

		color.a = fadeValue;

		if(fadeIn)
		{
			if(isFading)
			{
				currentTime += Time.deltaTime;
				
				if(currentTime <= fadeSpeed)
				{
					//percentage
					fadeValue = 1-(currentTime/fadeSpeed);
					spriteRenderer.material.color = color;
				}
				else
				{
					fadeValue = 0;
					isFading = false;
				}
				
				if(fadeValue <= 0.01)
				{
					gameObject.SetActive(false);
				}
			}//if isFading

		}

		else if(fadeIn == false){

		if(isFading)
		{
			currentTime += Time.deltaTime;
			
			if(currentTime <= fadeSpeed)
			{
				//percentage
				fadeValue = 0+(currentTime/fadeSpeed);
				spriteRenderer.material.color = color;
			}
			else
			{
				isFading = false;
			}
			
			if(fadeValue >= 0.9)
			{
				fadeValue = 1;
			}
		}//if isFading
	}//if fadeIn == false

	}//Update

	void StartFade()
	{
		currentTime = 0;
		isFading = true;
	}

}
