using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Controller of a gravnic level: the blocks are the level's SpawnPoint tiles. An arrow key slides
/// every block that way, cell by cell, each until a cell blocks it. A block on a door is finished;
/// when every block is finished the level is won.
/// </summary>
public class OVGravnicsPlayer : MonoBehaviour {

	public OVLevelCreator levelCreator;
	public OVEditorMenu editorMenu;
	public OVIngameMenu ingameMenu;
	public bool usedForSteamWorkShop;
	//seconds a block takes for one cell
	public float stepTime = 0.1f;

	[HideInInspector] public GameObject currentLevel;
	[HideInInspector] public bool isDead;
	[HideInInspector] public bool canMove;
	[HideInInspector] public bool inSubmissionMode;

	private bool isSliding;
	private int achievements;

	//Text Changer
	OVLanguageChanger languageChanger;

	void Start(){
		languageChanger = GameObject.Find("Localizer").GetComponent<OVLanguageChanger>();
	}

	void Update(){
		if(!canMove || isDead || isSliding || levelCreator.inCreatorMode){
			return;
		}

		if(Input.GetKey(KeyCode.LeftArrow)){
			StartCoroutine(slide(Vector3.left));
		}else if(Input.GetKey(KeyCode.RightArrow)){
			StartCoroutine(slide(Vector3.right));
		}else if(Input.GetKey(KeyCode.UpArrow)){
			StartCoroutine(slide(Vector3.up));
		}else if(Input.GetKey(KeyCode.DownArrow)){
			StartCoroutine(slide(Vector3.down));
		}
	}

	public void activateMovement(){
		canMove = true;
	}

	List<GameObject> getBlocks(){
		List<GameObject> blocks = new List<GameObject>();
		foreach(GameObject block in GameObject.FindGameObjectsWithTag("SpawnPoint")){
			if(currentLevel != null && block.transform.parent == currentLevel.transform){
				blocks.Add(block);
			}
		}
		return blocks;
	}

	bool isOnDoor(GameObject block){
		foreach(GameObject door in GameObject.FindGameObjectsWithTag("Door")){
			if(door.transform.position == block.transform.position){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Each step moves every block that can go one cell, the blocks in front first, so a row of
	/// blocks slides together. The slide ends when no block moved.
	/// </summary>
	IEnumerator slide(Vector3 direction){
		isSliding = true;
		List<GameObject> moving = getBlocks();
		moving.RemoveAll(isOnDoor);
		moving.Sort((a, b) => distanceAlong(b.transform.position, direction).CompareTo(distanceAlong(a.transform.position, direction)));

		while(moving.Count > 0 && !isDead){
			//blocks of a level that was reloaded meanwhile are gone
			moving.RemoveAll(block => block == null);
			foreach(GameObject block in moving.ToArray()){
				if(!step(block, direction)){
					moving.Remove(block);
				}
				if(isDead){
					break;
				}
			}
			yield return new WaitForSeconds(stepTime);
		}
		isSliding = false;

		if(!isDead){
			checkForWin();
		}
	}

	static float distanceAlong(Vector3 a, Vector3 b){
		return a.x * b.x + a.y * b.y + a.z * b.z;
	}

	/// <summary>
	/// Moves the block one cell if that cell lets it in; false when the block stops.
	/// </summary>
	bool step(GameObject block, Vector3 direction){
		RaycastHit hit;
		if(!Physics.Raycast(block.transform.position, direction, out hit, 1f)){
			block.transform.position = block.transform.position + direction;
			return true;
		}

		GameObject tile = hit.collider.gameObject;
		string tag = tile.tag;
		if(tag == "Spikes" || tag == "SpikeBall" || tag == "MovingSaw"){
			StartCoroutine(die(block));
			return false;
		}
		if(tile.GetComponent<OVActivatorButton>() != null && tile.GetComponent<OVActivatorButton>().activatorButtonType == OVActivatorButton.ActivatorButtonType.Activator){
			tile.GetComponent<OVActivatorButton>().activate();
		}else if(tag == "SpecialItem"){
			tile.SetActive(false);
			achievementCollected();
		}else if(tag == "Teleporter"){
			GameObject exit = tile.GetComponent<OVTeleporter>().linkedTeleporter();
			if(exit != null){
				block.transform.position = exit.transform.position;
				return true;
			}
		}else if(tag == "Door"){
			block.transform.position = tile.transform.position;
			return false;
		}else if(tag != "FakeGround"){
			return false;
		}
		block.transform.position = tile.transform.position;
		return true;
	}

	void checkForWin(){
		List<GameObject> blocks = getBlocks();
		if(blocks.Count == 0 || !blocks.TrueForAll(isOnDoor)){
			return;
		}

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

	/// <summary>
	/// block is the block that died, or null when the level is restarted from the menu.
	/// </summary>
	public IEnumerator die(GameObject block){
		resetAchievements();
		isDead = true;
		canMove = false;
		if(block != null){
			block.SetActive(false);
		}

		// Waits half a second before the level is reset.
		yield return new WaitForSeconds(0.5f);

		levelCreator.resetLevel();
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
}
