/*
 * Holds cross-scene flags for camera mode and level-one bomb scoring in one shared component. On
 * each frame in the scene named "level1", Update turns the four check flags into 0 or 1 and writes
 * their sum to the bombScore component. The count is rebuilt from the flags each frame, not added
 * to. Other scripts reach the shared object through Instance, which creates a new GameObject the
 * first time it is read while none is cached.
 */
using UnityEngine;


public class gamestate : MonoBehaviour {

	static gamestate instance;
	private string activeLevel;

	//bomb score pieces for level 1
	public bool bombExploded;
	public bool checkToilet;
	public bool checkTV;
	public bool checkCase;
	public bool checkTicket;
	public int toiletInt;
	public int TVInt;
	public int caseInt;
	public int ticketInt;
	public bombScore theBombScore;
	public int gameStateBombScore;

	public bool useCamera = true;
	public bool useSplineCamera = true;

	void Awake(){

		DontDestroyOnLoad (theBombScore);
		theBombScore = GameObject.Find ("bombScoreScene").GetComponent<bombScore> ();
		gameStateBombScore = theBombScore.theBombScore;


	}

	void Start(){

		DontDestroyOnLoad (theBombScore);

	}

	void Update(){

		if (Application.loadedLevelName == "level1") {

			if (checkToilet == true) {
				toiletInt = 1;
			} else {
				toiletInt = 0;
			}
			
			if (checkTV == true) {
				TVInt = 1;
			} else {
				TVInt = 0;
			}
			
			
			if (checkCase == true) {
				caseInt = 1;
			} else {
				caseInt = 0;
			}
			
			if (checkTicket == true) {
				ticketInt = 1;
			} else {
				ticketInt = 0;
			}
			
			// Example: toilet and TV checked, case and ticket not, gives 1 + 0 + 1 + 0 = 2.
			theBombScore.theBombScore = toiletInt + ticketInt + TVInt + caseInt;

		}
	}
	
	// Static singleton property
	public static gamestate Instance {
		get {
			if (instance == null) {
				// instance is only ever assigned here, so a gamestate placed in a scene by other
				// means is not what Instance returns.
				instance = new GameObject ("gamestate").AddComponent<gamestate> ();
			}
			return instance;
		}
	}
	
	// Will be called when the game state is no more
	public void OnApplicationQuit(){
		instance = null;
	}
	
	public void startState() {
		print ("Creating a new game state");
		useCamera = true;
		Application.LoadLevel ("level1");
	}
	
	public string getLevel(){
		return activeLevel;
	}
	
	public void setLevel(string newLevel){
		activeLevel = newLevel;
	}
	
	public string getName(){
		return name;
	}
}
