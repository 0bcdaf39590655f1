using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The cube of the MindCubes game. An arrow key rolls it one cell that way unless the cell blocks;
/// spikes, spike balls and saws kill it, special items count, and the door wins the level.
/// </summary>
public class OVPlayerController : MonoBehaviour {

	public OVLevelCreator levelCreator;
	public OVEditorMenu editorMenu;
	public OVIngameMenu ingameMenu;
	public bool usedForSteamWorkShop;
	public Animator animator;
	public float rollTime = 0.25f;

	[HideInInspector] public GameObject currentLevel;
	[HideInInspector] public bool isRotating;
	[HideInInspector] public bool isDead;
	[HideInInspector] public bool doorActive;
	[HideInInspector] public bool inSubmissionMode;

	private int achievements;

	//velocities of the spike balls while they are frozen
	Dictionary<Rigidbody, Vector3> frozenSpikeBalls = new Dictionary<Rigidbody, Vector3>();

	//Text Changer
	OVLanguageChanger languageChanger;

	void OnEnable(){
		doorActive = true;
	}

	void Start(){
		languageChanger = GameObject.Find("Localizer").GetComponent<OVLanguageChanger>();
	}

	void Update(){
		if(isDead || isRotating || levelCreator.inCreatorMode){
			return;
		}

		if(Input.GetKey(KeyCode.LeftArrow)){
			roll(Vector3.left);
		}else if(Input.GetKey(KeyCode.RightArrow)){
			roll(Vector3.right);
		}else if(Input.GetKey(KeyCode.UpArrow)){
			roll(Vector3.up);
		}else if(Input.GetKey(KeyCode.DownArrow)){
			roll(Vector3.down);
		}
	}

	void roll(Vector3 direction){
		RaycastHit hit;
		GameObject enteredTile = null;
		if(Physics.Raycast(transform.position, direction, out hit, 1f)){
			string tag = hit.collider.tag;
			if(hit.collider.GetComponent<OVEnemyGiant>() != null){
				hit.collider.GetComponent<OVEnemyGiant>().registerHit();
				return;
			}
			bool isButton = hit.collider.GetComponent<OVActivatorButton>() != null && hit.collider.GetComponent<OVActivatorButton>().activatorButtonType == OVActivatorButton.ActivatorButtonType.Activator;
			if(!(tag == "FakeGround" || tag == "SpecialItem" || tag == "Door" || tag == "Teleporter" || tag == "Spikes" || tag == "SpikeBall" || tag == "MovingSaw" || isButton)){
				return;
			}
			enteredTile = hit.collider.gameObject;
		}
		StartCoroutine(rollTo(transform.position + direction, direction, enteredTile));
	}

	/// <summary>
	/// Turns the cube by 90 degrees about the edge it rolls over while it moves to the next cell.
	/// </summary>
	IEnumerator rollTo(Vector3 target, Vector3 direction, GameObject enteredTile){
		isRotating = true;
		Vector3 start = transform.position;
		Quaternion startRotation = transform.rotation;
		Vector3 axis = new Vector3(direction.y, -direction.x, 0);
		float time = 0;
		while(time < rollTime){
			time += Time.deltaTime;
			float part = Mathf.Min(time / rollTime, 1f);
			transform.position = start + (target - start) * part;
			transform.rotation = Quaternion.AngleAxis(90f * part, axis) * startRotation;
			yield return null;
		}
		transform.position = target;
		isRotating = false;

		if(enteredTile != null && !isDead){
			enter(enteredTile);
		}
	}

	/// <summary>
	/// Moving spike balls, saws and axes report here when they come to overlap the cube.
	/// </summary>
	void OnCollisionEnter(Collision other){
		string tag = other.gameObject.tag;
		if(!isDead && (tag == "Spikes" || tag == "SpikeBall" || tag == "MovingSaw")){
			playerDie();
		}
	}

	void enter(GameObject tile){
		string tag = tile.tag;
		if(tag == "Spikes" || tag == "SpikeBall" || tag == "MovingSaw"){
			playerDie();
		}else if(tag == "SpecialItem"){
			tile.SetActive(false);
			achievementCollected();
		}else if(tag == "Teleporter"){
			GameObject exit = tile.GetComponent<OVTeleporter>().linkedTeleporter();
			if(exit != null){
				transform.position = exit.transform.position;
			}
		}else if(tag == "Door"){
			if(doorActive){
				doorActive = false;
				win();
			}
		}else if(tile.GetComponent<OVActivatorButton>() != null){
			tile.GetComponent<OVActivatorButton>().activate();
		}
	}

	/// <summary>
	/// Workshop levels, submission tests and saved-progress play each report the win differently.
	/// </summary>
	void win(){
		if(!usedForSteamWorkShop)
		{
			if(!inSubmissionMode){
				if(levelCreator.saveProgress){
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
		StartCoroutine(die());
	}

	IEnumerator die(){
		resetAchievements();
		isDead = true;

		// Waits half a second before the level is reset.
		yield return new WaitForSeconds(0.5f);

		if(usedForSteamWorkShop){
			ingameMenu.restartSteamWorkShopLevel();
		}else{
			levelCreator.resetLevel();
		}
	}

	public void resetAchievements(){
		achievements = 0;
	}

	/// <summary>
	/// Bonus items count only when progress is saved.
	/// </summary>
	public void achievementCollected(){
		if(levelCreator.saveProgress){
			achievements++;

			ingameMenu.inGameAchievementsLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = achievements;
			languageChanger.setCounterItem(ingameMenu.inGameAchievementsLabel.gameObject);
		}
	}

	public void freezeAllSpikeBalls(){
		foreach(GameObject spikeBall in GameObject.FindGameObjectsWithTag("SpikeBall")){
			Rigidbody r = spikeBall.GetComponent<Rigidbody>();
			if(r != null && !frozenSpikeBalls.ContainsKey(r)){
				frozenSpikeBalls.Add(r, r.velocity);
				r.velocity = Vector3.zero;
				r.isKinematic = true;
			}
		}
	}

	public void unfreezeAllSpikeBalls(){
		foreach(KeyValuePair<Rigidbody, Vector3> frozen in frozenSpikeBalls){
			if(frozen.Key != null){
				frozen.Key.isKinematic = false;
				frozen.Key.velocity = frozen.Value;
			}
		}
		frozenSpikeBalls.Clear();
	}
}
