/*
 * Runs the in-game pause and won menus for the game type chosen by gameType, and also serves Steam
 * Workshop levels when usedForSteamWorkShop is set. Escape toggles the pause menu while
 * canUseEscape is on; for workshop use Start turns it off until a workshop level starts, and
 * winning or stopping a workshop level turns it off again. Reloads, the next level and workshop
 * loads go through the level creator, and scene changes wait one second behind a fade before
 * loading the game's prefix plus the scene name. All fades share isFading, and continueLevel sets
 * a flag that makes fadeOut bring a MindCubes player back.
 */
using System.Collections;
using System.Collections.Generic;
using LapinerTools.Steam.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OVIngameMenu : MonoBehaviour
{
    public enum GameType
    {
        MindCubes,
        MindReflection,
        MindGravnic,
        MindBounce
    }

    public GameType gameType;

    public bool usedForSteamWorkShop = false;
    public OVLevelCreator levelCreator;

    public OVPlayerController player;
    public GameObject alternativePlayer;
    public CanvasGroup pauseMenu;
    public CanvasGroup wonMenu;
    public CanvasGroup blendOverCanvas;
    public CanvasGroup steamWorkShopBlendOver;

    public Text achievementsLabel;
    public Text achievementsTotalLabel;

    public Text levelNameNameLabel;
    public Text levelNameNumberLabel;

    public Text inGameAchievementsLabel;

    public Button nextLevelButton;

    /// <summary>
    /// Shared by all fades; Update ignores Escape and fadeOut does nothing while it is set.
    /// </summary>
    bool isFading = false;
    bool reactivatePlayerOnFadeOut = false;

    /// <summary>
    /// Gates the Escape toggle; Start clears it for workshop use, starting or restarting a workshop
    /// level sets it, and winning or stopping one clears it.
    /// </summary>
    private bool canUseEscape = true;


    void OnApplicationQuit()
    {
        PlayerPrefs.SetString("LoadLevelMainType", "None");
    }

    /// <summary>
    /// Path of the running workshop level, kept so restartSteamWorkShopLevel can load it again.
    /// </summary>
    string steamWorkShopLevelPath = string.Empty;

    OVLanguageChanger languageChanger;
    // Use this for initialization
    void Start()
    {
        if (usedForSteamWorkShop)
        {
            canUseEscape = false;
        }
        // Needs a scene object named Localizer with an OVLanguageChanger; fixLanguage and
        // showWonMenu use it.
        languageChanger = GameObject.Find("Localizer").GetComponent<OVLanguageChanger>();
    }

    // Update is called once per frame
    void Update()
    {
        if (canUseEscape && Input.GetKeyDown(KeyCode.Escape) && !isFading)
        {
            if (gameType
                == GameType.MindCubes)
            {
                if (!player.isRotating)
                {
                    if (pauseMenu.alpha == 0)
                    {
                        fadeInCanvasGroup(pauseMenu);
                        player.isDead = true;
                        player.freezeAllSpikeBalls();
                    }
                    else
                    {
                        continueLevel();
                    }
                }
            }
            else if (gameType
                == GameType.MindReflection || gameType == GameType.MindGravnic || gameType == GameType.MindBounce)
            {
                if (pauseMenu.alpha == 0)
                {
                    fadeInCanvasGroup(pauseMenu);
                }
                else
                {
                    continueLevel();
                }
            }
        }
    }

    /// <summary>
    /// Example: MindGravnic gives "MG_", so changeSceneDelayed("MainMenu") loads "MG_MainMenu". A
    /// value outside the enum logs an error and returns null, and the concatenation then yields the
    /// bare scene name.
    /// </summary>
    string getGamePrefix()
    {
        if (gameType == GameType.MindCubes)
        {
            return "MC_";
        }
        else if (gameType  == GameType.MindReflection)
        {
            return "MR_";
        }
        else if (gameType == GameType.MindGravnic)
        {
            return "MG_";
        }
        else if (gameType == GameType.MindBounce)
        {
            return "MB_";
        }
        Debug.LogError("OVInGameMenu: The game is something that is not in the gameType enum.");
        return null;
    }

    public void continueLevel()
    {
        reactivatePlayerOnFadeOut = true;
        fadeOutCanvasGroup(pauseMenu);
    }

    /// <summary>
    /// Each type runs its own player death; the Gravnic die coroutine runs on this component with a
    /// null argument, and MindBounce does nothing before both menus fade out.
    /// </summary>
    public void restartLevelWithFade()
    {
        if(gameType == GameType.MindCubes)
        {
            player.playerDie();
        }else if(gameType == GameType.MindReflection)
        {
            alternativePlayer.GetComponent<OVBallPlayer>().playerDie();
        }else if(gameType == GameType.MindGravnic)
        {
            StartCoroutine(alternativePlayer.GetComponent<OVGravnicsPlayer>().die(null));
        }
        else if (gameType == GameType.MindBounce)
        {
        }
        fadeOutCanvasGroup(pauseMenu);
        fadeOutCanvasGroup(wonMenu);
    }

    public void restartLevel()
    {
        // Reloads through the level creator, unlike restartLevelWithFade, which goes through the
        // player's death routine.
        levelCreator.reloadLevel();
        fadeOutCanvasGroup(pauseMenu);
        fadeOutCanvasGroup(wonMenu);
    }

    public void nextLevel()
    {
        fadeOutCanvasGroup(wonMenu);
        // The coroutine is started on this component, so it runs only while this menu object stays
        // active.
        StartCoroutine(levelCreator.loadNextLevelWithFade());
    }

    public void mainMenuScene()
    {
        fadeInCanvasGroup(blendOverCanvas);
        StartCoroutine(changeSceneDelayed("MainMenu"));
    }
    IEnumerator changeSceneDelayed(string name)
    {
        yield return new WaitForSeconds(1.0f);
        SceneManager.LoadScene(getGamePrefix()+ name);
    }
    public void changeScene(string sceneName)
    {
        fadeInCanvasGroup(blendOverCanvas);
        StartCoroutine(changeSceneDelayed(sceneName));
    }

    public void fixLanguage()
    {
        // Asks the language changer to reapply the stored language after 0.1 seconds.
        StartCoroutine(languageChanger.SetPPLanguageDelayed(0.1f));
    }

    public void showWonMenu(int achievementAmount)
    {

        // Workshop levels skip the counters and only fade the won menu in.
        if (!usedForSteamWorkShop)
        {
            // The total comes from the TotalAchievements preference, which is 0 if it was never
            // stored; setCounterItem then rebuilds both labels in the current language.
            achievementsTotalLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = PlayerPrefs.GetInt("TotalAchievements");
            achievementsLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = achievementAmount;

            //fix to show correct language
            languageChanger.setCounterItem(achievementsTotalLabel.gameObject);
            languageChanger.setCounterItem(achievementsLabel.gameObject);
        }
        
        
        
        fadeInCanvasGroup(wonMenu);
    }

    public void startSteamworkshopLevel(string path)
    {
        steamWorkShopLevelPath = path;

        // The blend-over fades away while the level loads, and Escape works again from here on.
        fadeOutCanvasGroup(steamWorkShopBlendOver);
        levelCreator.LoadSteamworkshopLevel(path);
		canUseEscape = true;
    }

    public void restartSteamWorkShopLevel()
    {
        levelCreator.LoadSteamworkshopLevel(steamWorkShopLevelPath);
        fadeOutCanvasGroup(pauseMenu);
        fadeOutCanvasGroup(wonMenu);
		canUseEscape = true;
    }

    /// <summary>
    /// Winning and stopping both disable the door, mark the player dead and turn off Escape, so
    /// neither the player nor the pause menu reacts while this screen is shown.
    /// </summary>
    public void winSteamWorkshopsLevel()
    {
        player.doorActive = false;
        player.isDead = true;
        canUseEscape = false;
        fadeInCanvasGroup(wonMenu);
    }

    public void stopSteamworkshopLevel()
    {
        player.doorActive = false;
        player.isDead = true;
        canUseEscape = false;
        fadeInCanvasGroup(steamWorkShopBlendOver);
    }

    public void fadeInCanvasGroup(CanvasGroup canvasGroup)
    {
        StartCoroutine(fadeIn(canvasGroup));
    }

    public void fadeOutCanvasGroup(CanvasGroup canvasGroup)
    {
        StartCoroutine(fadeOut(canvasGroup));
    }

    IEnumerator fadeIn(CanvasGroup canvasGroup)
    {
        isFading = true;
        float fadeSpeed = 1;
        while (canvasGroup.alpha < 1)
        {
            canvasGroup.alpha += (Time.deltaTime * fadeSpeed);
            yield return null;
        }
        canvasGroup.alpha = 1;
        canvasGroup.interactable = true;
        canvasGroup.blocksRaycasts = true;
        isFading = false;
    }

    IEnumerator fadeOut(CanvasGroup canvasGroup)
    {
        // If any fade is already running, this fade-out is skipped entirely: the group keeps its
        // alpha and interactivity, and the player is not reactivated.
        if (!isFading)
        {
            isFading = true;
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
             
            // Only a MindCubes player is brought back (isDead cleared, spike balls unfrozen);
            // other types just clear the flag.
            if (gameType == GameType.MindCubes)
            {
                if (reactivatePlayerOnFadeOut)
                {
                    player.isDead = false;
                    reactivatePlayerOnFadeOut = false;
                    if (gameType == GameType.MindCubes)
                    {
                        player.unfreezeAllSpikeBalls();
                    }
                }
            }else
            {
                reactivatePlayerOnFadeOut = false;
            }
        }
}
}
