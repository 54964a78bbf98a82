/*
 * On waking, reveals the coin icon and adds one coin to the counter.
 */
using UnityEngine;

public class coinPlus : MonoBehaviour {
	public GameObject theCoinIcon;
	public coinCount theCount;

	void Awake()
	{
		if(theCoinIcon.activeSelf != true)
		{
			theCoinIcon.SetActive(true);
		}

		theCount.amountOfCoins++;
	}

}
