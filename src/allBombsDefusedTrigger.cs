/*
 * Checks four bomb objects each frame. It loads the Win scene when all four are active and records
 * each active bomb in its matching gamestate flag.
 */
using UnityEngine;

public class allBombsDefusedTrigger : MonoBehaviour
{
	public GameObject toiletBomb;
	public GameObject briefCaseBomb;
	public GameObject ticketBomb;
	public GameObject TVBomb;
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (toiletBomb.activeSelf == true && briefCaseBomb.activeSelf == true && ticketBomb.activeSelf == true && TVBomb.activeSelf == true) 
		{
				Application.LoadLevel("Win");
		
		}

		// These flags are only ever set to true here, never cleared.
		if(toiletBomb.activeSelf == true)
		{
			gamestate.Instance.checkToilet = true;
		}
		if(briefCaseBomb.activeSelf == true)
		{
			gamestate.Instance.checkCase = true;
		}
		if(ticketBomb.activeSelf == true)
		{
			gamestate.Instance.checkTicket = true;
		}
		if(TVBomb.activeSelf == true)
		{
			gamestate.Instance.checkTV = true;
		}
	}
	
	
}
