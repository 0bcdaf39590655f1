/*
 * Drives a level-select menu shared by four games. Awake configures an OVLevelMapper for the
 * chosen game, unlocks category buttons from the saved "TotalAchievements" count, then either
 * fades in the main menu or, if "LoadLevelMainType" names a category, opens that category's
 * sub-level list directly. Choosing a category goes through setUpMainLevel, which records it in
 * the mapper and shows achievement icons on the first 15 level buttons. startLevel writes the
 * level ID and current category to PlayerPrefs before loading the game scene. Fades are coroutines
 * that step a CanvasGroup's alpha once per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class OVMenuController : MonoBehaviour {

    public enum GameType{MindCubes, MindReflection, MindGravnic, MindBounce}; // Set game type in inspector
    /// <summary>
    /// Selects the mapper setup, unlock thresholds, counter maximum, icon layout and game scene
    /// used throughout this class.
    /// </summary>
    public GameType gameType;

	public Text subLevelHeader;
	/// <summary>
	/// setUpSubLevelAchievements and setUpSingleSubLevelAchievements read indices 0 to 14, so this
	/// needs at least 15 entries.
	/// </summary>
	public Button[] levelButtons;
	/// <summary>
	/// Indexed 0 to 6 by category order (simple, calm, bright, creative, clouded, aggressive,
	/// twisted); each entry needs a Button and a Text, and entries 1 and up a child named "Index".
	/// </summary>
	public GameObject[] levelCategoriesSelectors;
	public CanvasGroup mainMenu;
	public CanvasGroup subLevelMenu;
	public CanvasGroup blendOverCanvas;
	/// <summary>
	/// Must carry an OVLocalizationHelper, which unlockContent fills before handing the counter to
	/// languageChanger.
	/// </summary>
	public Text counter;
    public OVLanguageChanger languageChanger;
    /// <summary>
    /// Built in Awake; holds the category chosen in setUpMainLevel, which startLevel later saves.
    /// </summary>
    OVLevelMapper levelMapper;

	void Awake() {

        // The mapper must be initialised first because unlockContent's callees and
        // fadeInCorrectMainMenuType both query it.
        levelMapper = new OVLevelMapper();

        if (gameType == GameType.MindCubes) {
            
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindCubes);
        } else if (gameType == GameType.MindReflection) {
            
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindReflection);
        } else if (gameType == GameType.MindGravnic) {
            
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindGravnic);
        } else if (gameType == GameType.MindBounce) {
            
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindBounce);
        } 

		unlockContent ();

		fadeInCorrectMainMenuType ();
	}

	void Update() {

		// Only while all four keys are held together, every category button becomes clickable; the
		// "Index" children stay visible and nothing is saved, so unlockContent alone decides the
		// state after a reload.
		if (Input.GetKey(KeyCode.M) && Input.GetKey(KeyCode.I) && Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.D)) {
			foreach (GameObject item in levelCategoriesSelectors) {
				item.GetComponent<Button>().interactable = true;
			}
		}

    }

	 void OnApplicationQuit() {
		
		 // On the next launch fadeInCorrectMainMenuType compares "None" with the category strings
		 // and, if nothing matches, shows the main menu.
		 PlayerPrefs.SetString ("LoadLevelMainType", "None");

	}
	
    public void quit() {
	
		Application.Quit ();

	}

	public void fadeInCorrectMainMenuType() {

		// A key that is missing or matches no category string falls through to the else branch and
		// the main menu.
		string levelType =  PlayerPrefs.GetString ("LoadLevelMainType");

		if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.simple)) {
			setUpMainLevel (levelCategoriesSelectors[0]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.calm)) {
			setUpMainLevel (levelCategoriesSelectors[1]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.bright)) {
			setUpMainLevel (levelCategoriesSelectors[2]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.creative)) {
			setUpMainLevel (levelCategoriesSelectors[3]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.clouded)) {
			setUpMainLevel (levelCategoriesSelectors[4]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.aggressive)) {
			setUpMainLevel (levelCategoriesSelectors[5]);
		} else if (levelType == levelMapper.getLevelTypeAsString(OVLevelMapper.LevelType.twisted)) {
			setUpMainLevel (levelCategoriesSelectors[6]);
		} else {

			// Returning here leaves the sub-level menu exactly as the scene set it up.
			fadeInCanvasGroup (mainMenu);
			return;
		}

		// The main menu is hidden instantly rather than faded, and the sub-level menu is made
		// interactive right away so it accepts input while its alpha is still rising.
		mainMenu.blocksRaycasts = false;
		mainMenu.interactable = false;
		mainMenu.alpha = 0f;

		fadeInCanvasGroup (subLevelMenu);
		subLevelMenu.interactable = true;
		subLevelMenu.blocksRaycasts = true;

	}

	/// <summary>
	/// Thresholds use a strict greater-than: with 80 achievements in MindCubes, selectors 1 and 2
	/// unlock (over 25 and 50) but 3 does not, since 80 is not over 80. Selector 0 is never changed
	/// here, so its state comes from the scene. Each unlock also hides that selector's "Index"
	/// child.
	/// </summary>
	void unlockContent() {

        if (gameType == GameType.MindCubes) {
            
            counter.gameObject.GetComponent<OVLocalizationHelper> ().haveValue = PlayerPrefs.GetInt ("TotalAchievements");
            // maxValue is 315 for the first two games and 105 for the other two.
            counter.gameObject.GetComponent<OVLocalizationHelper> ().maxValue = 315;
            languageChanger.setCounterItem (counter.gameObject);
            
            if (PlayerPrefs.GetInt ("TotalAchievements") > 25) {
                levelCategoriesSelectors [1].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [1].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 50) {
                levelCategoriesSelectors [2].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [2].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 80) {
                levelCategoriesSelectors [3].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [3].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") >115) {
                levelCategoriesSelectors [4].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [4].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 155) {
                levelCategoriesSelectors [5].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [5].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 225) {
                levelCategoriesSelectors [6].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [6].transform.FindChild ("Index").gameObject.SetActive (false);
            }
        } else if (gameType == GameType.MindReflection) {
            // Same counter maximum and first five thresholds as MindCubes, but selector 6 is never
            // unlocked for this game.
            counter.gameObject.GetComponent<OVLocalizationHelper> ().haveValue = PlayerPrefs.GetInt ("TotalAchievements");
            counter.gameObject.GetComponent<OVLocalizationHelper> ().maxValue = 315;
            languageChanger.setCounterItem (counter.gameObject);

            if (PlayerPrefs.GetInt ("TotalAchievements") > 25) {
                levelCategoriesSelectors [1].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [1].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 50) {
                levelCategoriesSelectors [2].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [2].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 80) {
                levelCategoriesSelectors [3].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [3].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") >115) {
                levelCategoriesSelectors [4].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [4].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 155) {
                levelCategoriesSelectors [5].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [5].transform.FindChild ("Index").gameObject.SetActive (false);
            }
        } else if (gameType == GameType.MindGravnic) {
            // Steps of 10 up to 50: with 35 achievements, selectors 1 to 3 unlock and 4 stays
            // locked.
            counter.gameObject.GetComponent<OVLocalizationHelper> ().haveValue = PlayerPrefs.GetInt ("TotalAchievements");
            counter.gameObject.GetComponent<OVLocalizationHelper> ().maxValue = 105;
            languageChanger.setCounterItem (counter.gameObject);

            if (PlayerPrefs.GetInt ("TotalAchievements") > 10) {
                levelCategoriesSelectors [1].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [1].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 20) {
                levelCategoriesSelectors [2].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [2].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 30) {
                levelCategoriesSelectors [3].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [3].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") >40) {
                levelCategoriesSelectors [4].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [4].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 50) {
                levelCategoriesSelectors [5].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [5].transform.FindChild ("Index").gameObject.SetActive (false);
            }
        } else if(gameType == GameType.MindBounce) {
            // Identical counter maximum and thresholds to MindGravnic.
            counter.gameObject.GetComponent<OVLocalizationHelper> ().haveValue = PlayerPrefs.GetInt ("TotalAchievements");
            counter.gameObject.GetComponent<OVLocalizationHelper> ().maxValue = 105;
            languageChanger.setCounterItem (counter.gameObject);

            if (PlayerPrefs.GetInt ("TotalAchievements") > 10) {
                levelCategoriesSelectors [1].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [1].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 20) {
                levelCategoriesSelectors [2].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [2].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 30) {
                levelCategoriesSelectors [3].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [3].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") >40) {
                levelCategoriesSelectors [4].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [4].transform.FindChild ("Index").gameObject.SetActive (false);
            }
            if (PlayerPrefs.GetInt ("TotalAchievements") > 50) {
                levelCategoriesSelectors [5].GetComponent<Button> ().interactable = true;
                levelCategoriesSelectors [5].transform.FindChild ("Index").gameObject.SetActive (false);
            }
        }
	}

	/// <summary>
	/// Saving the category means that coming back to this menu reopens the same sub-level list
	/// through fadeInCorrectMainMenuType. PlayerPrefs.Save writes the values out before the scene
	/// switch; the load here is immediate, with no overlay fade.
	/// </summary>
	public void startLevel(int levelID) {

		PlayerPrefs.SetInt ("LoadLevelID", levelID);
        PlayerPrefs.SetString ("LoadLevelMainType", levelMapper.getCurrentmainLevelTypeAsString());
        PlayerPrefs.Save ();

        if (gameType == GameType.MindCubes) {

            SceneManager.LoadScene ("MC_GameScene");
        } else if (gameType == GameType.MindReflection) {

            SceneManager.LoadScene ("MR_GameScene");
        } else if (gameType == GameType.MindGravnic) {
            SceneManager.LoadScene ("MG_GameScene");
        } else if (gameType == GameType.MindBounce) {
            SceneManager.LoadScene ("MB_GameScene");
        }
        
    }

	/// <summary>
	/// The overlay fades at a speed of 1 per second, so the one-second delay lets it reach roughly
	/// full opacity before the new scene loads.
	/// </summary>
	public void changeScene(string sceneName) {

		fadeInCanvasGroup (blendOverCanvas);

		StartCoroutine (changeSceneDelayed (sceneName));
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the load would never happen;
	/// stopping this component's coroutines also cancels it.
	/// </summary>
	IEnumerator changeSceneDelayed(string name) {

		yield return new WaitForSeconds (1);
		SceneManager.LoadScene (name);
	}

	public void fadeInCanvasGroup(CanvasGroup canvasGroup) {
		StartCoroutine (fadeIn (canvasGroup));
	}

	public void fadeOutCanvasGroup(CanvasGroup canvasGroup) {
		StartCoroutine (fadeOut (canvasGroup));
	}

	/// <summary>
	/// Alpha rises by Time.deltaTime each frame, so a fade from 0 lasts about one second. Alpha is
	/// then clamped to exactly 1 and input enabled; a group already at 1 skips the loop and is only
	/// made interactive.
	/// </summary>
	IEnumerator fadeIn(CanvasGroup canvasGroup) {

		float fadeSpeed = 1f;

		while (canvasGroup.alpha < 1.0f) {
			
			canvasGroup.alpha += Time.deltaTime * fadeSpeed;

			yield return null;
		}

		canvasGroup.alpha = 1;
		canvasGroup.interactable = true;
		canvasGroup.blocksRaycasts = true;
	}

	/// <summary>
	/// Input is switched off before the fade starts so the group ignores clicks while disappearing;
	/// alpha ends clamped at exactly 0.
	/// </summary>
	IEnumerator fadeOut(CanvasGroup canvasGroup) {

		canvasGroup.interactable = false;
		canvasGroup.blocksRaycasts = false;

		float fadeSpeed = 1f;

		while (canvasGroup.alpha > 0f) {

			canvasGroup.alpha -= Time.deltaTime * fadeSpeed;

			yield return null;
		}

		canvasGroup.alpha = 0;
	}

	/// <summary>
	/// The header copies the selector's own Text, so every selector passed in needs a Text
	/// component. The mapper records the category before the icon setup, which reads per-level
	/// counts for that category.
	/// </summary>
	public void setUpMainLevel(GameObject parent) {
		subLevelHeader.text = parent.GetComponent<Text> ().text;

        levelMapper.setLevelType (parent);

        if (gameType == GameType.MindCubes || gameType == GameType.MindReflection) {
            setUpSubLevelAchievements ();
        } else if (gameType == GameType.MindGravnic || gameType == GameType.MindBounce) {
            
            setUpSingleSubLevelAchievements ();
        }
	}

	/// <summary>
	/// Shows at most one icon per button: every child of each of the first 15 buttons is hidden,
	/// then "Achievement1" is reactivated when that level has any achievement.
	/// </summary>
	void setUpSingleSubLevelAchievements() {

        for (int i = 0; i < 15; i++) {

            GameObject parent = levelButtons[i].gameObject;

            foreach (Transform child in parent.transform) {
                child.gameObject.SetActive (false);
            }

            if (levelMapper.getAchievementsForSubLevel (i) > 0) {
                foreach (Transform child in parent.transform) {
                    if (child.gameObject.name == "Achievement1") {
                        child.gameObject.SetActive (true);
                    }
                }
            }
        }

    }

	/// <summary>
	/// Shows up to three icons per button: a level with 2 achievements gets "Achievement1" and
	/// "Achievement2" but not "Achievement3". Every child is hidden first, so icons from a
	/// previously chosen category do not remain.
	/// </summary>
	void setUpSubLevelAchievements() {

		for (int i = 0; i < 15; i++) {

			GameObject parent = levelButtons[i].gameObject;

			foreach (Transform child in parent.transform) {
				child.gameObject.SetActive (false);
			}

			if (levelMapper.getAchievementsForSubLevel (i) > 0) {
				foreach (Transform child in parent.transform) {
					if (child.gameObject.name == "Achievement1") {
						child.gameObject.SetActive (true);
					}
				}
			}

			if (levelMapper.getAchievementsForSubLevel (i) > 1) {
				foreach (Transform child in parent.transform) {
					if (child.gameObject.name == "Achievement2") {
						child.gameObject.SetActive (true);
					}
				}
			} 

			if (levelMapper.getAchievementsForSubLevel (i) > 2) {
				foreach (Transform child in parent.transform) {
					if (child.gameObject.name == "Achievement3") {
						child.gameObject.SetActive (true);
					}
				}
			}
		}

	}
}
