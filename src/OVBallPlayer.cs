/*
 * Handles level play from clicks. A mouse raycast either flips reflectors between two tilts or
 * launches a ball from its spawn point. Balls and doors are gathered by tag in Start and checked
 * later to decide a win. Death stops and hides the balls, then asks the level creator to reset.
 * Collected achievements are counted per attempt and passed to the won menu. Sound effects go
 * through one AudioSource, with extra temporary sources when it is busy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.Utility;

public class OVBallPlayer : MonoBehaviour {

	/// <summary>
	/// Filled once in Start from objects tagged SpawnPoint; both the win check and die iterate this
	/// list.
	/// </summary>
	[HideInInspector] public List<OVBall> balls;
	public GameObject rotationCam;
	[HideInInspector] public List<GameObject> doors; 
	[HideInInspector] public bool ballsHaveStarted;
	public bool usedForSteamWorkShop;
	public bool debugDirections;

	public OVLevelCreator levelCreator;
	public OVEditorMenu editorMenu;
	public OVIngameMenu ingameMenu;
	[HideInInspector] public GameObject currentLevel;
	/// <summary>
	/// Set true on a win and during death; die skips its whole body while this is true.
	/// </summary>
	[HideInInspector] public bool isDead;

	public GameObject backgroundImage;
	public Sprite[] backgroundSprites;

	public AudioClip[] soundEffects;

	private int spriteCoutner;

	/// <summary>
	/// Count for the current attempt only: cleared on death and handed to the won menu.
	/// </summary>
	private int achievements;

	//Cam Movment
	private bool shouldRotate;

	[HideInInspector] public bool inSubmissionMode;

	//Text Changer
	OVLanguageChanger languageChanger;

	void Start(){

		languageChanger = GameObject.Find("Localizer").GetComponent<OVLanguageChanger>();

		balls = new List<OVBall>();

		GameObject[] ballObjects = GameObject.FindGameObjectsWithTag("SpawnPoint");
		//get balls
		foreach(GameObject g in ballObjects){
			balls.Add(g.GetComponent<OVBall>());
		}

		doors = new List<GameObject>();

		GameObject[] doorObjects = GameObject.FindGameObjectsWithTag("Door");
		foreach(GameObject g in doorObjects){
			doors.Add(g);
		}

		//Check if Cam should rotate
		if(!levelCreator.debugMode && levelCreator.saveProgress && PlayerPrefs.GetString("LoadLevelMainType") == "AggressiveMind"){
			AutoMoveAndRotate.Vector3andSpace v = new AutoMoveAndRotate.Vector3andSpace();
			v.value = new Vector3(0,0,15);
			GameObject.Find("Camera").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond = v;
		}
	}

	void Update(){
		if(Input.GetKeyDown(KeyCode.Mouse0)){
			RaycastHit raycastHit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Clicks only register on colliders within 100 units of the camera.
			if(Physics.Raycast(ray, out raycastHit, 100f)){
				if(raycastHit.collider.tag == "Reflector" || raycastHit.collider.tag == "BreakingReflector"){
					setReflector(raycastHit.collider.gameObject);
				}
				// Frozen reflectors can still be turned until the first ball is launched.
				if(!ballsHaveStarted && raycastHit.collider.tag == "FrozenReflector"){
					setReflector(raycastHit.collider.gameObject);
				}

				//Start Ball Movement
				if(!levelCreator.inCreatorMode && raycastHit.collider.tag == "SpawnPoint"){
					playSoundEffect(9);

					raycastHit.collider.GetComponent<OVBall>().playerMiddle = null;
					raycastHit.collider.GetComponent<OVBall>().direction = OVBall.Direction.up;
					raycastHit.collider.GetComponent<OVBall>().ballState = OVBall.BallState.Moving;
					raycastHit.collider.GetComponent<BoxCollider>().enabled = false;
					ballsHaveStarted = true;	
				}
			}
		}
	}

	/// <summary>
	/// Flips a reflector between UpLeft (rotated -45 degrees about z) and UpRight (+45).
	/// </summary>
	public void setReflector(GameObject g){

		playSoundEffect(9);

		OVRefletor.ReflektorState reflektorObjectState = g.GetComponent<OVRefletor>().currentState;

		switch (reflektorObjectState) {
		case OVRefletor.ReflektorState.UpLeft:
			g.GetComponent<OVRefletor>().currentState = OVRefletor.ReflektorState.UpRight;
			g.transform.rotation = Quaternion.Euler(new Vector3(0,0,45));
			break;
		case OVRefletor.ReflektorState.UpRight:
			g.GetComponent<OVRefletor>().currentState = OVRefletor.ReflektorState.UpLeft;
			g.transform.rotation = Quaternion.Euler(new Vector3(0,0,-45));
			break;
		default:
			break;
		}
	}

	public void checkForDoors(){
		StartCoroutine(checkForDoors(1.5f));
	}

	//Check for Doors
	IEnumerator checkForDoors(float delay){

		// The 1.5 s delay runs before any check, so the state is read after that wait, not at the
		// moment of the call.
		yield return new WaitForSeconds(delay);

		bool allOpened = true;
		

		//Condiion for Level Editor
		if(!levelCreator.debugMode){

			//Check if all doors are opened
			if(doors != null){
				// Doors that are null or inactive count as opened. A null door list also counts as
				// all opened, which leads straight to a win.
				foreach(GameObject door in doors){
					if(door != null &&  door.activeSelf){
						allOpened = false;
						break;
					}
				}
			}
			// The door win ends the coroutine here, so win cannot fire a second time from the ball
			// check.
			if(allOpened){
				win();
				yield break;
			}


			//Check if all balls are finished
			allOpened = true;
			// An empty ball list leaves allOpened true and also counts as a win.
			foreach(OVBall ball in balls)
			{
				if(!ball.isFinish)
				{
					allOpened = false;
				}
			}
			if(allOpened)
			{
				win();
			}
		}
	}

	/// <summary>
	/// Picks the win path: Steam workshop levels, submission tests, or normal play. Normal play
	/// shows the won menu only when progress is saved.
	/// </summary>
	void win(){
		playSoundEffect(5);

		//If in In-Game
		if(!usedForSteamWorkShop)
		{
			//Check if Current Submissiontest was won
			if(!inSubmissionMode){
				
				//If in game
				if(levelCreator.saveProgress){
					//Save Achievements
					levelCreator.setAchievementsForLevel(achievements);
					isDead = true;
					ingameMenu.showWonMenu(achievements);
				}
			}else
			{
				editorMenu.winLevelSubmissionTest();
			}

		}else{
			ingameMenu.winSteamWorkshopsLevel();
		}

	}


	public void playerDie(){
		// Clearing isDead first makes die run its full sequence even after a win has set the flag.
		isDead = false;
		StartCoroutine(die());
	}

	/// <summary>
	/// Plays the death sound and resets achievements. It then plays particles and stops every ball,
	/// waits 0.5 s, hides the balls and resets the level.
	/// </summary>
	public IEnumerator die(){
		ballsHaveStarted = false;

		if(!isDead)
		{
			playSoundEffect(1);

			//Reset Achievements
			resetAchievements();

			isDead = true;
			foreach(OVBall ball in balls)
			{

				//Animate Death
				ball.isTeleporting = false;

				foreach(ParticleSystem ps in ball.deathParticles)
				{
					if(ps != null){
						ps.Play();
					}
				}
				ball.ballState = OVBall.BallState.NotMoving;
			}


			yield return new WaitForSeconds(0.5f);

			foreach(OVBall ball in balls)
			{
				ball.gameObject.SetActive(false);
			}

			//Reset Level
			levelCreator.resetLevel();
		}
	}

	public void resetAchievements(){
		achievements = 0;
	}

	public void achievementCollected(){
		// Achievements count only when progress is saved; the in-game label is updated from the
		// new count.
		if(levelCreator.saveProgress){
			achievements++;

			ingameMenu.inGameAchievementsLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = achievements;
			languageChanger.setCounterItem(ingameMenu.inGameAchievementsLabel.gameObject);
		}
	}


	/// <summary>
	/// index must be within soundEffects. When the main source is busy, a new child AudioSource at
	/// the same volume plays the clip, so the running sound is not cut off; it is destroyed once the
	/// clip has played.
	/// </summary>
	public void playSoundEffect(int index){

		//Play Audio Clip
		if(GetComponent<AudioSource>().isPlaying){
			GameObject audio = new GameObject();
			audio.name = "Additional Audio";
			audio.transform.parent = gameObject.transform;
			audio.AddComponent<AudioSource>();
			audio.GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume;
			audio.GetComponent<AudioSource>().playOnAwake = false;
			audio.GetComponent<AudioSource>().Stop();

			audio.GetComponent<AudioSource>().clip = soundEffects[index];
			audio.GetComponent<AudioSource>().Play();	
			Destroy(audio, soundEffects[index].length);
		}else{
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().clip = soundEffects[index];
			GetComponent<AudioSource>().Play();	
		}
	}
}
