/*
 * At start, reads the score from the bombScore component on the object named bombScoreScene and
 * activates the one bomb object matching a score of 0 through 4; any other score activates none.
 */
using UnityEngine;

public class setBombScore : MonoBehaviour
{
	public bombScore theBombScore;

	public GameObject bomb0;
	public GameObject bomb1;
	public GameObject bomb2;
	public GameObject bomb3;
	public GameObject bomb4;

	void Start ()
	{
		theBombScore = GameObject.Find ("bombScoreScene").GetComponent<bombScore>();

		if(theBombScore.theBombScore == 0){
			bomb0.SetActive(true);
		}
		if(theBombScore.theBombScore == 1){
			bomb1.SetActive(true);
		}
		if(theBombScore.theBombScore == 2){
			bomb2.SetActive(true);
		}
		if(theBombScore.theBombScore == 3){
			bomb3.SetActive(true);
		}
		if(theBombScore.theBombScore == 4){
			bomb4.SetActive(true);
		}
	}

	void Update ()
	{

	}

}
