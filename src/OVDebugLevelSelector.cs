/*
 * Holds inspector settings for level, LUT and background keys. In this code it only deactivates
 * the disableElements array at start when disableElementsOnStart is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class OVDebugLevelSelector : MonoBehaviour {

	public bool loadNextLevel;
	public OVLevelCreator levelCreator;
	public bool useFolderPrefix;
	public string namePrefix;
	public int levelIndex;
	public bool disableElementsOnStart;
	public GameObject[] disableElements;

	//Set Key Info
	public KeyCode nextLevelKey;
	public KeyCode prevLevelKey;
	public KeyCode nextLutKey;
	public KeyCode prevLutKey;
	int lutIndex = 0;
	
	//for Background
	public KeyCode nextBackgroundKey;
	public KeyCode prevBackgroundKey;
	int backgroundIndex = 0;

	//Test Game
	public KeyCode testGameKey;

	void Start(){
		if(disableElementsOnStart){
			foreach(GameObject g in disableElements)
			{
				// Every entry is deactivated, so a null element here would throw.
				g.SetActive(false);
			}
		}
	}
	
	void Update () {
	}
}
