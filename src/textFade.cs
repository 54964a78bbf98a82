using UnityEngine;

/// <summary>
/// Fades the material alpha over fadeSpeed seconds: with fadeIn set it falls from 1 to 0 and the
/// object deactivates, otherwise it rises from 0 to 1.
/// </summary>
public class textFade : MonoBehaviour {
	public bool fadeIn;
	public float fadeSpeed;

	private Renderer spriteRenderer;
	private Color color;
	private float currentTime;
	private float fadeValue;
	private bool isFading = false;
	// Use this for initialization
	void Start () {
		color = Color.white;
		color.a = fadeValue;

		//get the sprites renderer
		spriteRenderer = GetComponent<Renderer>();

		//set opacity based on case
		if (fadeIn)
		{
			fadeValue = 1.0f;
			spriteRenderer.material.color = color;
		}
		else
		{
			fadeValue = 0.0f;
			spriteRenderer.material.color = color;
		}
		//set material to be invisible
		spriteRenderer.material.color = color;
		//call function
		StartFade ();
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha takes the previous frame's fadeValue, so the material trails the computed value by
		// one frame.
		color.a = fadeValue;
		if( fadeIn )		//if fading in
		{
			if( isFading )		//if animation is playing
			{
				currentTime += Time.deltaTime;
				if( currentTime <= fadeSpeed )	//update the current duration
				{
					// With fadeSpeed 2 and 0.5 seconds elapsed, alpha is 1 - 0.25 = 0.75.
					fadeValue = 1.0f - currentTime/fadeSpeed;
					spriteRenderer.material.color = color;
				}
				else		//if the game object has been faded in for its paramatered time
				{
					fadeValue = 0.0f;
					isFading = false;	//stop fading effect
				}

				if (fadeValue <= .01)
				{
					gameObject.SetActive(false); //fade out then turn off game object
				}
			}
		}
		//if fading out
		else if( !fadeIn && isFading )	//if animation is playing
		{
			currentTime += Time.deltaTime;
			if( currentTime <= fadeSpeed )	//update the current duration
			{
				fadeValue = 0.0f + currentTime/fadeSpeed;
				spriteRenderer.material.color = color;
			}
			else		//if the game object has been faded in for its paramatered time
			{
				isFading = false;	//stop fading effect
			}
			
			if (fadeValue >= .9)
			{
				fadeValue = 1;
			}
		}
	}

	/// <summary>
	/// Resets the clock and starting alpha so the fade runs from the first Update.
	/// </summary>
	void StartFade()
	{
		currentTime = 0.0f;
		if( fadeIn)
		{
			fadeValue = 1.0f;		//start from fully opaque
		}
		else
		{
			fadeValue = 0.0f;		//start from fully transparent
		}
		isFading = true;
	}
}
