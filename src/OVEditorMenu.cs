/*
 * Runs the level editor's pause menu and level-file actions for the game type chosen by
 * playerType. Escape toggles the pause menu: pausing fades the menu in, stops the active player
 * and turns creator mode off, while continuing restores that mode and restarts the player once the
 * fade-out has finished. Levels are saved, overwritten and loaded under StreamingAssets/Workshops,
 * one DistributionMC-prefixed folder per level, and both dropdowns are refilled after each new
 * save. A submission test saves the level, gives its folder to the Steam Workshop upload UI, takes
 * a screenshot and plays the level; winning that test fills in the upload item's name, description
 * and icon. All fades share the isFading flag, which Update checks before it toggles anything.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LapinerTools.Steam;
using LapinerTools.Steam.Data;
using LapinerTools.Steam.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OVEditorMenu : MonoBehaviour {

    public PlayerType playerType;
    public OVPlayerController player;
    public OVBallPlayer reflectionPlayer;
    public OVGravnicsPlayer gravnicPlayer;
    public OVLevelCreator levelCreator;
    public CanvasGroup pauseMenu;
    public CanvasGroup wonMenu;
    public CanvasGroup blendOverCanvas;
    public InputField saveInput;
    public InputField submittionInput;
    public InputField submittionDescriptionInput;

    public Dropdown loadDropDown;
    public Dropdown overrideDropDown;

    /// <summary>
    /// Set by each fade coroutine for its whole run and shared by every canvas group, so a fade of
    /// any group blocks the Escape toggle.
    /// </summary>
    bool isFading = false;
    /// <summary>
    /// Set by continueLevel and read when fadeOut ends, which then lets the active player move
    /// again and clears the flag.
    /// </summary>
    bool reactivatePlayerOnFadeOut = false;
    /// <summary>
    /// Creator mode as it was found when pausing, kept so continuing can restore it; false until
    /// the first pause.
    /// </summary>
    bool creationModeBeforePause;
    
    public enum PlayerType
	{
		MINDCUBE,
        MINDREFLECTION,
        MINDGRAVNIC,
        MINDBOUNCE
	}

    void OnApplicationQuit()
    {
        PlayerPrefs.SetString("LoadLevelMainType", "None");
    }

    void Awake()
    {
        // Runs before any Start, so both dropdowns list the saved levels as soon as the scene
        // opens.
        updateDropDowns();
    }

    void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, and isFading stops the menu
        // toggling again while a fade (about one second) is running.
        if (Input.GetKeyDown(KeyCode.Escape) && !isFading)
        {
            if (playerType
                == PlayerType.MINDCUBE)
            {
                // In MINDCUBE the toggle is ignored while the player is rotating, so a pause
                // cannot begin mid-rotation.
                if (!player.isRotating)
                {
                    if (pauseMenu.alpha == 0)
                    {
                        fadeInCanvasGroup(pauseMenu);
                        // isDead and the frozen spike balls stay in place until fadeOut undoes
                        // them after continueLevel.
                        player.isDead = true;
                        player.freezeAllSpikeBalls();
                        setCreationModeOnOff(false);
                    }
                    else
                    {
                        // Calling setCreationModeOnOff(true) here and again inside continueLevel
                        // gives the same result, since only the false call records the mode.
                        setCreationModeOnOff(true);
                        continueLevel();
                    }
                }
            }
            else if (playerType
                == PlayerType.MINDREFLECTION)
            {
                if (pauseMenu.alpha == 0)
                {
                    fadeInCanvasGroup(pauseMenu);
                    reflectionPlayer.isDead = true;
                    setCreationModeOnOff(false);
                }
                else
                {
                    setCreationModeOnOff(true);
                    continueLevel();
                }
            }
            else if( playerType == PlayerType.MINDGRAVNIC)
            {
                if (pauseMenu.alpha == 0)
                {
                    fadeInCanvasGroup(pauseMenu);
                    // Gravnic is stopped through canMove instead of isDead; fadeOut calls
                    // activateMovement to undo this.
                    gravnicPlayer.canMove = false;
                    setCreationModeOnOff(false);
                }
                else
                {
                    setCreationModeOnOff(true);
                    continueLevel();
                }
            }
        }
    }

    /// <summary>
    /// Lists every file one folder below Workshops whose folder is named DistributionMC plus the
    /// file's name, skipping .meta, .png and .xml names. Both
    /// dropdowns get the same list. Directory.GetDirectories throws if the Workshops folder does
    /// not exist, so it must exist before Awake.
    /// </summary>
    void updateDropDowns()
    {
        loadDropDown.ClearOptions();
        overrideDropDown.ClearOptions();
        List<Dropdown.OptionData> options = new List<Dropdown.OptionData>();

        string ROOTPATH = Application.dataPath + "/StreamingAssets/Workshops/";
        foreach (var dir in Directory.GetDirectories(ROOTPATH))
        {
            if (
                   dir.Substring(dir.Length - 5) != ".meta"
                && dir.Substring(dir.Length - 4) != ".png"
                && dir.Substring(dir.Length - 4) != ".xml"
            ) {
                foreach (var file in Directory.GetFiles(dir))
                {
                    if (
                           file.Substring(file.Length - 5) != ".meta"
                        && file.Substring(file.Length - 4) != ".png"
                        && file.Substring(file.Length - 4) != ".xml"
                        && Path.GetFileName(dir) == "DistributionMC" + Path.GetFileName(file)
                    ) {
                        // The folder prefix and separator are cut off, so
                        // ".../Workshops/DistributionMCfoo/foo" is listed as "foo". Save and load
                        // rebuild the path from this name, so only files named like that are listed.
                        options.Add(new Dropdown.OptionData(file.Substring(dir.Length + 1)));
                    }
                }
            }
        }

        // If no file matches, both dropdowns are left with no options.
        loadDropDown.AddOptions(options);
        overrideDropDown.AddOptions(options);
    }

    /// <summary>
    /// The player is reactivated only after the fade-out completes, so play resumes once the menu
    /// has gone.
    /// </summary>
    public void continueLevel()
    {
        setCreationModeOnOff(true);
        reactivatePlayerOnFadeOut = true;
        fadeOutCanvasGroup(pauseMenu);
    }

    //Used in distribution
    public void distrubution_saveNewLevel()
    {
        string levelName = saveInput.text;

        // Example: saveInput "foo" gives .../StreamingAssets/Workshops/DistributionMCfoo, which is
        // created if missing before saveLevel is called.
        string where = Application.dataPath + "/StreamingAssets/Workshops/DistributionMC" + levelName;

        if (!Directory.Exists(where))
        {
            Directory.CreateDirectory(where);
        }

        // saveLevel gets the same location without the dataPath/StreamingAssets prefix, here
        // "Workshops/DistributionMCfoo/foo".
        levelCreator.saveLevel("Workshops/DistributionMC" + levelName + "/" + levelName);

        // Rebuilds both dropdowns so the new level can be picked straight away.
        updateDropDowns();
    }

    public void distrubution_overrideLevel()
    {
        // The caption shows the selected option, which is the bare level name, so the path is
        // rebuilt the same way as when saving; no folder is created and the dropdowns are not
        // refreshed.
        string level = overrideDropDown.captionText.text;

        levelCreator.saveLevel("Workshops/DistributionMC" + level + "/" + level);
    }

    public void distrubution_loadLevel()
    {
        // Same pattern as saving: option "foo" becomes "Workshops/DistributionMCfoo/foo".
        string levelPath = "Workshops/DistributionMC" + loadDropDown.captionText.text + "/" + loadDropDown.captionText.text;
        
        //Should load the level
        levelCreator.loadLevel(levelPath);
    }

    //State for submission test
    public void startLevelSubmissionTest()
    {
        // Saves the same way as distrubution_saveNewLevel, but takes the name from submittionInput
        // and keeps the absolute folder path for the Workshop upload.
        string levelName = submittionInput.text;
        string path = Application.dataPath + "/StreamingAssets/Workshops/DistributionMC" + levelName;
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
            Debug.LogError("DEVELOPER: OVEditorMenu: Creating Path: " + path);
        }

        levelCreator.saveLevel("Workshops/DistributionMC" + levelName + "/" + levelName);
        Debug.LogError("DEVELOPER: OVEditorMenu: Save level for submitting content here: " + path);

        // The remaining steps run in a coroutine because they wait before the screenshot is taken.
        StartCoroutine(TakeScreenshotAndStartLevel(path));
    }

    public void cancelLevelSubmissionTest()
    {
        // The flag is cleared before testLevel, so the player already has it off when the level
        // restarts.
        setInSubmissionMode(false);
        levelCreator.testLevel();//resets player
    }

    void setInSubmissionMode(bool value)
    {
        // Sets the flag only on the player of the current playerType; MINDBOUNCE has no player
        // here, so nothing changes for it.
        if (playerType == PlayerType
                .MINDCUBE)
        {
            player.inSubmissionMode = value;
        }
        else if (playerType == PlayerType
                        .MINDREFLECTION)
        {
            reflectionPlayer.inSubmissionMode = value;
        }
        else if(playerType == PlayerType.MINDGRAVNIC)
        {
            gravnicPlayer.inSubmissionMode = value;
        }
    }

    //State for winning the submission test
    public void winLevelSubmissionTest()
    {
        // Turns on the Steam Workshop helper's debug log before the upload data is built.
        SteamWorkshopMain.Instance.IsDebugLogEnabled = true;

        string levelName = submittionInput.text;
        string path = Application.dataPath + "/StreamingAssets/Workshops/DistributionMC" + levelName;
        Debug.LogError("DEVELOPER: OVEditorMenu: Trying to submit content from: " + path);

        WorkshopItemUpdate UIItemData = new WorkshopItemUpdate();
        UIItemData.ContentPath = path;
        UIItemData.Name = submittionInput.text;
        UIItemData.Description = submittionDescriptionInput.text;
        // The icon path is carried over from the item data the upload UI already holds, so
        // replacing the item with SetItemData keeps it.
        UIItemData.IconPath = SteamWorkshopUIUpload.Instance.m_itemData.IconPath;
        SteamWorkshopUIUpload.Instance.SetItemData(UIItemData);

        // The won menu accepts clicks only once its fade-in has finished.
        fadeInCanvasGroup(wonMenu);
    }

    /// <summary>
    /// Runs after the level has been saved: it gives the upload UI the folder, name and
    /// description, waits 1.2 seconds, takes the screenshot, then switches creator mode and
    /// submission mode on and starts the test.
    /// </summary>
    IEnumerator TakeScreenshotAndStartLevel(string path)
    {
        //Give steamworkshop the paths
        SteamWorkshopUIUpload.Instance.SetContentPath(path, submittionInput.text, submittionDescriptionInput.text);

        //wait for settings to commit
        yield return new WaitForSeconds(1.2f);

        //Take screenshot
        SteamWorkshopUIUpload.Instance.TakeAScreenshoot();

        //Load the level as the player
        levelCreator.inCreatorMode = true;

        setInSubmissionMode(true);

        //Start level
        levelCreator.testLevel();
    }

    public void EnableDisable(GameObject g)
    {
        // Flips the object's active state, so two calls restore it.
        g.SetActive(!g.activeSelf);
    }

    /// <summary>
    /// Flips interactable on the Button of each child of parentTransform and on each Button two
    /// levels below it, skipping objects named "Test" at the first and third levels; the children
    /// in between are never toggled. Because it flips rather than sets, two calls restore the
    /// buttons, and it returns without changes while a MINDCUBE player is rotating.
    /// </summary>
    public void DisableEverythingButTest(Transform parentTransform)
    {
        if (playerType == PlayerType.MINDCUBE)
        {
            if (player.isRotating)
                return;
        }

        foreach (Transform layer in parentTransform)
        {
            if (layer.name != "Test")
            {
                if (layer.GetComponent<Button>() != null)
                {
                    layer.GetComponent<Button>().interactable = !layer.GetComponent<Button>().interactable;
                }
                foreach (Transform item in layer)
                {
                    foreach (Transform subItem in item)
                    {
                        if (subItem.name != "Test")
                        {
                            if (subItem.GetComponent<Button>() != null)
                            {
                                subItem.GetComponent<Button>().interactable = !subItem.GetComponent<Button>().interactable;
                            }
                        }
                    }
                }
            }
        }

    }

    public void mainMenuScene()
    {
        // The blend-over canvas fades in during the same second that mainMenuDelayed waits, so the
        // scene changes once the screen is covered.
        fadeInCanvasGroup(blendOverCanvas);
        StartCoroutine(mainMenuDelayed());
    }

    IEnumerator mainMenuDelayed()
    {
        yield return new WaitForSeconds(1.0f);
        if (playerType == PlayerType.MINDCUBE)
        {
            SceneManager.LoadScene("MC_MainMenu");
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            SceneManager.LoadScene("MR_MainMenu");
        }
        else if (playerType == PlayerType.MINDGRAVNIC)
        {
            SceneManager.LoadScene("MG_MainMenu");
        }
        else if (playerType == PlayerType.MINDBOUNCE)
        {
            SceneManager.LoadScene("MB_MainMenu");
        }
    }

    public void fadeInCanvasGroup(CanvasGroup canvasGroup)
    {
        StartCoroutine(fadeIn(canvasGroup));
    }

    public void fadeOutCanvasGroup(CanvasGroup canvasGroup)
    {
        StartCoroutine(fadeOut(canvasGroup));
    }

    /// <summary>
    /// Example: pausing while editing stores true and sets false; continuing sets true &amp;&amp;
    /// true, which goes back to editing. A call with true before any pause gives false, because
    /// creationModeBeforePause starts as false.
    /// </summary>
    public void setCreationModeOnOff(bool onOff)
    {
        // Continuing gives back the mode that pausing found, so a test play stays a test play.
        if (!onOff) creationModeBeforePause = levelCreator.inCreatorMode;
        levelCreator.inCreatorMode = onOff && creationModeBeforePause;
    }

    /// <summary>
    /// Alpha rises by deltaTime each frame, so from 0 it reaches 1 in about a second at any frame
    /// rate; the group accepts clicks and raycasts only once it is fully shown.
    /// </summary>
    IEnumerator fadeIn(CanvasGroup canvasGroup)
    {
        isFading = true;
        float fadeSpeed = 1;
        while (canvasGroup.alpha < 1)
        {
            canvasGroup.alpha += (Time.deltaTime * fadeSpeed);
            yield return null;
        }
        // Sets the alpha back to exactly 1 after the last frame overshoots it.
        canvasGroup.alpha = 1;
        canvasGroup.interactable = true;
        canvasGroup.blocksRaycasts = true;
        isFading = false;
    }

    IEnumerator fadeOut(CanvasGroup canvasGroup)
    {
        isFading = true;
        // Input is switched off at the start of a fade-out, whereas fadeIn switches it on only at
        // the end.
        canvasGroup.interactable = false;
        canvasGroup.blocksRaycasts = false;
        float fadeSpeed = 1;
        while (canvasGroup.alpha > 0)
        {
            canvasGroup.alpha -= (Time.deltaTime * fadeSpeed);
            yield return null;
        }
        canvasGroup.alpha = 0;
        isFading = false;
        // In this class only continueLevel sets the flag, so other fade-outs leave the player as
        // it is; the flag is cleared only for the three player types handled here.
        if (reactivatePlayerOnFadeOut)
        {
            if (playerType == PlayerType.MINDCUBE)
            {
                player.isDead = false;
                reactivatePlayerOnFadeOut = false;
                player.unfreezeAllSpikeBalls();
            }
            else if(playerType == PlayerType.MINDREFLECTION)
            {
                reflectionPlayer.isDead = false;
                reactivatePlayerOnFadeOut = false;
            }
            else if (playerType == PlayerType.MINDGRAVNIC)
            {
                gravnicPlayer.activateMovement();
                reactivatePlayerOnFadeOut = false;
            }
        }
    }
}
