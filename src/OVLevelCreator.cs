/*
 * Builds, saves, loads and starts tile-based puzzle levels for several player types, and in
 * creator mode lets the mouse place and remove tiles. Start picks the path: creator mode builds an
 * empty level root, debug mode loads levelName directly, and normal play asks an OVLevelMapper for
 * the current level name taken from player prefs. A level on disk is a list of OVSaveObject
 * records (tile index into the tiles array, position, rotation, and link names for paired
 * objects), written and read with BinaryFormatter under StreamingAssets. loadLevel clears the old
 * area, deserializes, refreshes menu labels, background and colour grading, then rebuilds through
 * createLevel, and startLevel places and enables the player. The area field holds the current
 * level root for nearly every method and is assigned only in setUpArea.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityStandardAssets.ImageEffects;

public class OVLevelCreator : MonoBehaviour
{
    /// <summary>
    /// Chooses which player component, level mapper game, save folder and placement rules apply
    /// everywhere below.
    /// </summary>
    public PlayerType playerType;
    
    /// <summary>
    /// When set, levels load by levelName without the mapper's progression, the camera LUT is not
    /// changed, and resetLevel reloads "TestLevel".
    /// </summary>
    public bool debugMode;
    /// <summary>
    /// When set, Start does nothing beyond the object lookups and saveProgress; levels then arrive
    /// through LoadSteamworkshopLevel.
    /// </summary>
    public bool usedForSteamWorkShop;
    public string levelName;

    /// <summary>
    /// Turns on mouse editing in Update; startLevel and LoadGolemLevel clear it and testLevel sets
    /// it again.
    /// </summary>
    public bool inCreatorMode;
    /// <summary>
    /// Prefab palette whose indices are the tile IDs stored in save files and hard-coded in Update
    /// and getIDForObject, so reordering it changes what existing level files load as.
    /// </summary>
    [SerializeField] private GameObject[] tiles;
	/// <summary>
	/// Shown while editing and hidden while a test run is playing.
	/// </summary>
	[SerializeField] private GameObject buildingBackground;

	public SpriteRenderer background;
	public Sprite[] backgroundImages;
    [SerializeField] private AudioClip[] backgroundMusic;
    public bool playRandomBackgroundMusic;

    /// <summary>
    /// Index into tiles of the prefab the left mouse button places; set through changeTile.
    /// </summary>
    private int tileID;
    private GameObject player;
    private GameObject cam;
    private OVIngameMenu ingameMenu;
    //contains the level level which is created
    private GameObject newLevel;
    //contains the area of newLevel (that is rotated)
    private GameObject area;

    /// <summary>
    /// The two most recent placements; pairing a teleporter or activator button links these two
    /// objects.
    /// </summary>
    private GameObject lastPlacedTile;
    private GameObject secondLastPlacedTile;

    /// <summary>
    /// True between placing the first and second object of a pair; placeTile and the removal code
    /// read these flags.
    /// </summary>
    private bool connectTeleports;
    private bool connectActivatorButton;

    private OVLevelMapper levelMapper;

    /// <summary>
    /// Mirrors area, because setUpArea writes both; saveLevel hands it back to setUpArea before
    /// reading the level's children.
    /// </summary>
    [SerializeField]
    private GameObject overrideArea;

	private int levelCounter = 1;

    public OVSteamController steamController;

    public GameObject golemLevel;
    /// <summary>
    /// Instance made by LoadGolemLevel, kept so the next call can destroy it before creating
    /// another.
    /// </summary>
    public GameObject savedGolemLevel;
    public float fadeSpeed = 1.0f;

    //hide this, because we never need to turn this off
    [HideInInspector]
    public bool saveProgress = true;

    public enum PlayerType
    {
        MINDCUBE,
        MINDREFLECTION,
        MINDGRAVNIC,
        MINDBOUNCE,
        MINDTANKS
    }

    /// <summary>
    /// Looks scene objects up by name, so objects named "Player", "Camera" and, outside creator
    /// mode, "MenuController" must exist before this runs.
    /// </summary>
    private void Start()
    {
        player = GameObject.Find("Player");
        cam = GameObject.Find("Camera");

        if (inCreatorMode)
        {
            saveProgress = false;
        } else
        {
            saveProgress = true;
        }

        // In creator mode ingameMenu stays null; loadLevel only touches it inside its saveProgress
        // block.
        if (saveProgress)
        {
            ingameMenu = GameObject.Find("MenuController").GetComponent<OVIngameMenu>();
        }

        if (!usedForSteamWorkShop)
        {
            if (inCreatorMode)
            {
                //loadLevel and loadLevelWithFade read the level mapper unless in debug mode
                initLevelMapper();
                createLevelStructure();
            }
            else
            {
                if (debugMode)
                {
                    initLevelMapper();
                    loadLevel(levelName);
                    startLevel();

                }
                else
                {
                    // The mapper reads the level type from player prefs and the sub level from the
                    // "LoadLevelID" key before the name is asked for.
                    initLevelMapper();
                    levelMapper.setLevelTypeFromPP();
                    levelMapper.setSubLevelID(PlayerPrefs.GetInt("LoadLevelID"));

                    UnityEngine.Debug.Log("LoadLevel: " + levelMapper.getCurrentLevelName());

                    levelName = levelMapper.getCurrentLevelName();

                    loadLevel(levelName);
                    startLevel();

                    // Fixed music follows the level type and sub level through setMusic; otherwise
                    // a random clip is picked.
                    if (!playRandomBackgroundMusic)
                    {
                        setMusic();
                    }else
                    {
                        playRandomMusic();
                    }
                    

                }

                // The steam controller is handed over after the first level is loaded, in both
                // debug and normal play.
                levelMapper.SetSteamController(steamController);
            }
        }
    }

    /// <summary>
    /// Only the MINDTANKS variant counts as flipped; it moves placement offsets from the z axis to
    /// the y axis and keeps spikes from turning upside down.
    /// </summary>
    private bool hasFlippedScreen()
    {
        if (playerType == PlayerType.MINDTANKS)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Creates a fresh mapper each call, so any sub level state of the previous one is dropped.
    /// </summary>
    private void initLevelMapper()
    {
        levelMapper = new OVLevelMapper();
        if (playerType == PlayerType.MINDCUBE)
        {
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindCubes);
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindReflection);
        }
        else if (playerType == PlayerType.MINDGRAVNIC)
        {
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindGravnic);
        }
        else if (playerType == PlayerType.MINDTANKS)
        {
            levelMapper.initLevelMapper(OVLevelMapper.GameName.MindTanks);
        }
    }

    /// <summary>
    /// Mouse buttons are read with GetKey, so holding a button acts on every frame the ray keeps
    /// hitting something.
    /// </summary>
    private void Update()
    {
        if (inCreatorMode)
        {
            if (Input.GetKey(KeyCode.Mouse0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit, 100f))
                {
                    // Ordinary tiles go only onto background cells, while a FakeGround tile may
                    // also be placed onto any collider that is not itself FakeGround, such as a
                    // tile already placed.
                    if (hit.collider.tag == "Background" || (hit.collider.tag != "FakeGround" && tiles[tileID].tag == "FakeGround"))
                    {
                        Vector3 placementVector = Vector3.zero;
                        // The new tile sits one unit in front of the hit cell: at y+1 when the
                        // screen is flipped, otherwise at z-1 toward the camera.
                        if (hasFlippedScreen())
                        {
                            placementVector = new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y + 1, hit.collider.transform.position.z);
                        }
                        else {
                            placementVector = new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 1);
                        }

                        // History shifts before placing so that secondLastPlacedTile is the first
                        // half when a pair is completed.
                        secondLastPlacedTile = lastPlacedTile;
                        lastPlacedTile = placeTile(placementVector);
                        // These tile numbers are tied to the order of the tiles array; 3 and 4 get
                        // spike alignment, 6 a door, 11 and 12 plants.
                        if (tileID == 3 || tileID == 4)
                        {

                            adjustSpikes(lastPlacedTile);
                        }
                        else if (tileID == 6)
                        {
                            if(playerType == PlayerType.MINDCUBE)
                            adjustDoor(lastPlacedTile);
                        }
                        else if (tileID == 9)
                        {
                            if (playerType == PlayerType.MINDCUBE || playerType == PlayerType.MINDREFLECTION)
                            {
                                // The first teleporter only raises the flag; the second links both
                                // by giving them names built from one hash of Time.time and
                                // storing each other's name, so a pair becomes Teleport<hash> and
                                // Teleport2<hash> and can be found with GameObject.Find.
                                if (!connectTeleports)
                                {
                                    connectTeleports = true;
                                }
                                else
                                {
                                    connectTeleports = false;
                                    secondLastPlacedTile.name = "Teleport" + calculateMD5Hash(Time.time.ToString());
                                    lastPlacedTile.name = "Teleport2" + calculateMD5Hash(Time.time.ToString());
                                    lastPlacedTile.GetComponent<OVTeleporter>().referenceTeleporterName = secondLastPlacedTile.name;
                                    secondLastPlacedTile.GetComponent<OVTeleporter>().referenceTeleporterName = lastPlacedTile.name;
                                }
                            }

                        }
                        else if (tileID == 11)
                        {
                            adjustRightPlant(lastPlacedTile);
                        }
                        else if (tileID == 12)
                        {
                            adjustLeftPlant(lastPlacedTile);
                        }
                        else if (tileID == 19)
                        {
                            // Works like teleporter pairing, but placeTile adds one to the tile
                            // index while the flag is set, so the second object comes from the
                            // next prefab and is marked Receiver while the first becomes the
                            // Activator.
                            if (!connectActivatorButton)
                            {
                                connectActivatorButton = true;
                            }
                            else
                            {
                                connectActivatorButton = false;
                                secondLastPlacedTile.name = "ButtonActivator" + calculateMD5Hash(Time.time.ToString());
                                lastPlacedTile.name = "ButtonReceiver" + calculateMD5Hash(Time.time.ToString());
                                lastPlacedTile.GetComponent<OVActivatorButton>().referenceName = secondLastPlacedTile.name;
                                lastPlacedTile.GetComponent<OVActivatorButton>().activatorButtonType = OVActivatorButton.ActivatorButtonType.Receiver;
                                secondLastPlacedTile.GetComponent<OVActivatorButton>().referenceName = lastPlacedTile.name;
                                secondLastPlacedTile.GetComponent<OVActivatorButton>().activatorButtonType = OVActivatorButton.ActivatorButtonType.Activator;
                            }
                        }
                    }
                }
            }
            else if (Input.GetKey(KeyCode.Mouse1))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit, 100f))
                {
                    // Anything except background cells and the object named "UI" can be removed.
                    if (hit.collider.tag != "Background" && hit.collider.name != "UI")
                    {
                        //prevent crash
                        if (hit.collider.gameObject.GetComponent<OVTeleporter>() != null)
                        {
                            // A linked teleporter takes its partner with it; an unlinked one is a
                            // pending first half, so clearing the flag lets the next placement
                            // start a new pair.
                            if (hit.collider.gameObject.GetComponent<OVTeleporter>().referenceTeleporterName != string.Empty)
                            {
                                Destroy(GameObject.Find(hit.collider.gameObject.GetComponent<OVTeleporter>().referenceTeleporterName));
                            }
                            else
                            {
                                connectTeleports = false;
                            }
                        }

                        // Activator buttons follow the same rule: linked partner destroyed by
                        // name, pending half clears the flag.
                        if (hit.collider.gameObject.GetComponent<OVActivatorButton>() != null)
                        {
                            if (hit.collider.gameObject.GetComponent<OVActivatorButton>().referenceName != string.Empty)
                            {
                                Destroy(GameObject.Find(hit.collider.gameObject.GetComponent<OVActivatorButton>().referenceName));
                            }
                            else
                            {
                                connectActivatorButton = false;
                            }
                        }

                        Destroy(hit.collider.gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A half-finished pair would leave an unlinked teleporter, so the lone first half (still
    /// lastPlacedTile) is destroyed and the flag cleared.
    /// </summary>
    private void resetTeleportCounterIfNeeded()
    {
        if (connectTeleports)
        {
            connectTeleports = false;
            Destroy(lastPlacedTile);
        }
    }

    private void resetActivatorCounterIfNeeded()
    {
        if (connectActivatorButton)
        {
            connectActivatorButton = false;
            Destroy(lastPlacedTile);
        }
    }

    /// <summary>
    /// Pending pairs are dropped before the new ID is stored, otherwise placeTile would still add
    /// one to the index for an activator pair.
    /// </summary>
    public void changeTile(int tileID)
    {
        resetTeleportCounterIfNeeded();
        resetActivatorCounterIfNeeded();
        this.tileID = tileID;
    }

    /// <summary>
    /// The "Area" child is what becomes area and receives placed tiles; its root sits at (10.5,
    /// 10.5, 1), the same place createLevel puts loaded levels.
    /// </summary>
    private void createLevelStructure()
    {
        GameObject level = new GameObject();
        level.name = "NewLevel";
        newLevel = level;

        GameObject _area = new GameObject();
        _area.name = "Area";
        _area.transform.parent = newLevel.transform;

        level.transform.position = new Vector3(10.5f, 10.5f, 1.0f);
        setUpArea(_area);
    }

    /// <summary>
    /// While an activator pair is pending the index is shifted by one, for example tileID 19
    /// instantiates tiles[20].
    /// </summary>
    private GameObject placeTile(Vector3 position)
    {
        int ID = tileID;
        if (connectActivatorButton)
        {
            ID = tileID + 1;
        }

        GameObject tile = Object.Instantiate(tiles[ID]);
        tile.transform.position = position;
        tile.transform.parent = area.transform;
        return tile;
    }


    /// <summary>
    /// Probes up, left and right for 0.5 units and the first hit decides the turn; every branch
    /// then moves the door 0.25 along its rotated up axis, so with an unrotated prefab and a
    /// ceiling hit the door turns 180 degrees about z and moves 0.25 down.
    /// </summary>
    private void adjustDoor(GameObject g)
    {
        //a mask that ignores layer 8
        int layerMask = 1 << 8;
        layerMask = ~layerMask;

	    if (Physics.Raycast (g.transform.position, Vector3.up, 0.5f, layerMask)) {
				g.transform.rotation = g.transform.rotation * Quaternion.Euler(0,0,180);
				g.transform.position = g.transform.position + 0.25f * g.transform.up;
		} else if (Physics.Raycast (g.transform.position, Vector3.left, 0.5f, layerMask)) {
				g.transform.rotation = g.transform.rotation * Quaternion.Euler(0,0,-90);
				g.transform.position = g.transform.position + 0.25f * g.transform.up;
		} else if (Physics.Raycast (g.transform.position, Vector3.right, 0.5f, layerMask)) {
				g.transform.rotation = g.transform.rotation * Quaternion.Euler(0,0,90);
				g.transform.position = g.transform.position + 0.25f * g.transform.up;
		} else {
				g.transform.position = g.transform.position + 0.25f * g.transform.up;
		}
    }

    /// <summary>
    /// Probes up, down, right then left and turns the plant about x toward the first neighbour
    /// found, then moves it half a unit against its new up axis; with no neighbour only the move
    /// happens.
    /// </summary>
    private void adjustLeftPlant(GameObject g)
    {
        //a mask that ignore the player
        int layerMask = 1 << 8;
        layerMask = ~layerMask;

        if (Physics.Raycast(g.transform.position, Vector3.up, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(90, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, -Vector3.up, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(-90, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, Vector3.right, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(0, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, Vector3.left, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(180, 0, 0);
        }

        g.transform.position = g.transform.position - 0.5f * g.transform.up;
    }

    /// <summary>
    /// Same as adjustLeftPlant but with the side checks mirrored: left is tested before right and
    /// the right case turns by -180 degrees.
    /// </summary>
    private void adjustRightPlant(GameObject g)
    {
        //a mask that ignore the player
        int layerMask = 1 << 8;
        layerMask = ~layerMask;

        if (Physics.Raycast(g.transform.position, Vector3.up, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(90, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, -Vector3.up, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(-90, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, -Vector3.right, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(0, 0, 0);
        }
        else if (Physics.Raycast(g.transform.position, Vector3.right, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(-180, 0, 0);
        }

        g.transform.position = g.transform.position - 0.5f * g.transform.up;
    }



    /// <summary>
    /// Spikes turn toward a ceiling, left or right neighbour found within half a unit, then drop
    /// half a unit along their rotated down direction; on a floor, with no hit, they simply move
    /// 0.5 down.
    /// </summary>
    private void adjustSpikes(GameObject g)
    {
        int layerMask = 1 << 8;
        // This would cast rays only against colliders in layer 8.
        // But instead we want to collide against everything except layer 8. The ~ operator does this, it inverts a bitmask.
        layerMask = ~layerMask;

        if (Physics.Raycast(g.transform.position, Vector3.up, 0.5f, layerMask))
        {
            // On the flipped screen a neighbour above leaves the rotation as it is.
            if (!hasFlippedScreen())
            {
                g.transform.rotation = g.transform.rotation * Quaternion.Euler(0, 0, 180);
            }
        }
        else if (Physics.Raycast(g.transform.position, Vector3.left, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(0, 0, -90);
        }
        else if (Physics.Raycast(g.transform.position, Vector3.right, 0.5f, layerMask))
        {
            g.transform.rotation = g.transform.rotation * Quaternion.Euler(0, 0, 90);
        }

        g.transform.position = g.transform.position + (g.transform.up) * (-0.5f);
    }

    public void saveLevel(string tmpLevelName)
    {
        // setUpArea resets the area's rotation before the children are read, so positions and
        // rotations are stored in the level's unrotated frame.
        setUpArea(overrideArea);
        List<OVSaveObject> s = new List<OVSaveObject>();
        foreach (Transform g in area.transform)
        {
            OVSaveObject go;
            
			// A moving saw stores its movement direction in the x and z fields of the quaternion
			// instead of its rotation; createLevel reads it back the same way.
			if (g.gameObject.tag == "MovingSaw") {
				go = new OVSaveObject(getIDForObject(g.gameObject), g.position, new Quaternion(g.GetComponent<OVBounceMove>().direction.x, 0, g.GetComponent<OVBounceMove>().direction.z, 0));
            } else {
				go = new OVSaveObject(getIDForObject(g.gameObject), g.position, g.rotation);
            }

            // Link names and object names are stored so linked pairs can find each other again by
            // name after loading.
            if (g.gameObject.tag == "Teleporter")
            {
                go.objRef = g.gameObject.GetComponent<OVTeleporter>().referenceTeleporterName;
                go.overrideName = g.gameObject.name;
            }

            if (g.gameObject.tag == "ActivatorButton")
            {
                go.objRef = g.gameObject.GetComponent<OVActivatorButton>().referenceName;
                go.overrideName = g.gameObject.name;
            }

            // Entries equal to one already listed, by OVSaveObject's equality, are written only
            // once.
            if (!s.Contains(go))
            {
                s.Add(go);
            }
        }

        // An empty name falls back to levelName at the StreamingAssets root; otherwise the
        // per-game folder is added when saving progress, so MINDCUBE with "L1" writes
        // StreamingAssets/MC/L1 and creator mode writes StreamingAssets/L1.
        string filename = Application.dataPath + "/StreamingAssets/" + levelName;

        if (tmpLevelName != string.Empty)
        {
            if (saveProgress)
            {
                filename = Application.dataPath + "/StreamingAssets/" + getFolderName() + "/" + tmpLevelName;
            }
            else
            {
                filename = Application.dataPath + "/StreamingAssets/" + tmpLevelName;
            }
        }

        // FileMode.Create overwrites an existing file; the finally block closes the stream even
        // when Serialize throws, and the exception still propagates.
        FileStream newData = new FileStream(filename, FileMode.Create);

        BinaryFormatter binaryFormatter = new BinaryFormatter();

        try
        {
            binaryFormatter.Serialize(newData, s);
        }
        finally
        {
            newData.Close();
            Debug.Log("Done with Serialization");
        }
    }

    /// <summary>
    /// After advancing the mapper, startLevel is skipped only for MINDCUBE twisted sub level 14,
    /// because loadLevel then went through LoadGolemLevel, which places and enables the player
    /// itself.
    /// </summary>
    public void loadNextLevel()
    {
        if (debugMode)
        {
            loadLevel(levelName);
            startLevel();
        }
        else
        {
            levelMapper.setSubLevelIDToNextLevel();

            levelName = levelMapper.getCurrentLevelName();

            loadLevel(levelName);
            if (playerType != PlayerType.MINDCUBE || levelMapper.currentMainLevelType != OVLevelMapper.LevelType.twisted || levelMapper.subLevelID != 14)
                startLevel();

        }
    }

    /// <summary>
    /// Waits until rampOffset is exactly 0, which every fade leaves it at when it finishes, then
    /// ramps it to -1 at one unit per second, swaps the level at full darkness and ramps back; at
    /// 60 frames per second each half takes about 60 frames.
    /// </summary>
    public IEnumerator loadNextLevelWithFade()
    {
        Grayscale grayScale = cam.GetComponent<Grayscale>();
        grayScale.enabled = true;
        float speed = 1f;
        while (grayScale.rampOffset != 0)
            yield return null;

        while (grayScale.rampOffset > -1f)
        {
            grayScale.rampOffset -= Time.deltaTime * speed;
            yield return null;
        }
        //fade to black
        grayScale.rampOffset = -1f;

        if (debugMode)
        {
            loadLevel(levelName);
            startLevel();
        }
        else
        {
            levelMapper.setSubLevelIDToNextLevel();

            levelName = levelMapper.getCurrentLevelName();

            loadLevel(levelName);
            if (playerType != PlayerType.MINDCUBE || levelMapper.currentMainLevelType != OVLevelMapper.LevelType.twisted || levelMapper.subLevelID != 14)
                startLevel();
            // Music is only swapped at the sub level bands where setMusic's index changes.
            changeMusicIfNeeded();

        }

        //fade to normal
        while (grayScale.rampOffset < 0f)
        {
            grayScale.rampOffset += Time.deltaTime * speed;
            yield return null;

        }

        grayScale.rampOffset = 0f;
        grayScale.enabled = false;
    }

    /// <summary>
    /// Rebuilds the current level from its file and starts it without a fade.
    /// </summary>
    public void reloadLevel()
    {
        loadLevel(levelName);
        startLevel();
    }


    /// <summary>
    /// Same fade as loadNextLevelWithFade, but only MINDCUBE, MINDREFLECTION and MINDGRAVNIC reload
    /// anything; for MINDTANKS only the fade runs, and in MINDCUBE creator mode nothing is loaded.
    /// </summary>
    public IEnumerator loadLevelWithFade(string tmpLevelName)
    {
        Grayscale grayScale = cam.GetComponent<Grayscale>();
        grayScale.enabled = true;
        float speed = 1f;
        while (grayScale.rampOffset != 0)
            yield return null;

        while (grayScale.rampOffset > -1f)
        {
            grayScale.rampOffset -= Time.deltaTime * speed;
            yield return null;
        }
        //fade to black
        grayScale.rampOffset = -1f;

        if (playerType == PlayerType.MINDCUBE)
        {
            if (!inCreatorMode && !debugMode)
            {
                if (levelMapper.currentMainLevelType == OVLevelMapper.LevelType.twisted && levelMapper.subLevelID == 14)
                {
                    LoadGolemLevel();
                }else
                {
                    loadLevel(tmpLevelName);
                    startLevel();
                }
            }
            else
            {
                if (!inCreatorMode)
                {
                    loadLevel(tmpLevelName);
                    startLevel();
                }
            }
        }
        else if (playerType == PlayerType.MINDREFLECTION || playerType == PlayerType.MINDGRAVNIC)
        {
            loadLevel(tmpLevelName);
            startLevel();
        }

        //fade to normal
        while (grayScale.rampOffset < 0f)
        {
            grayScale.rampOffset += Time.deltaTime * speed;
            yield return null;

        }

        grayScale.rampOffset = 0f;
        grayScale.enabled = false;
    }

    /// <summary>
    /// MINDTANKS and any other type get an empty folder name.
    /// </summary>
    public string getFolderName()
    {
        if (playerType == PlayerType.MINDCUBE)
        {
            return "MC";
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            return "MR";
        }
        else if (playerType == PlayerType.MINDGRAVNIC)
        {
            return "MG";
        }
        else if (playerType == PlayerType.MINDTANKS)
        {
            return string.Empty;
        }

        return string.Empty;
    }

    /// <summary>
    /// clearLevel runs first so the old area is gone before the new one is built.
    /// </summary>
    public void loadLevel(string tmpLevelName)
    {
        clearLevel();

        //hard code to debug last level
        if (playerType == PlayerType.MINDCUBE && !inCreatorMode && !debugMode && levelMapper.currentMainLevelType == OVLevelMapper.LevelType.twisted && levelMapper.subLevelID == 14)
        {
            LoadGolemLevel();
            return;
        }

        List<OVSaveObject> s = new List<OVSaveObject>();
        // The path is chosen exactly as in saveLevel, so a save and a load with the same name and
        // saveProgress value use the same file.
        string filename = Application.dataPath + "/StreamingAssets/" + levelName;

        if (tmpLevelName != string.Empty)
        {
            if (saveProgress)
            {
                filename = Application.dataPath + "/StreamingAssets/" + getFolderName() + "/" + tmpLevelName;
            }
            else
            {
                filename = Application.dataPath + "/StreamingAssets/" + tmpLevelName;
            }
        }

        // FileMode.Open throws if the file does not exist, and a failed Deserialize leaves the
        // area already cleared.
        FileStream saveData = new FileStream(filename, FileMode.Open);
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Binder = new OVSaveObjectBinder();

        
        try
        {
            s = (List<OVSaveObject>)binaryFormatter.Deserialize(saveData);
        }
        finally
        {
            saveData.Close();
            Debug.Log("Done with Deserialization");
        }
        

        
        //just reset if something was not loaded
        if (saveProgress)
        {
            if (playerType == PlayerType.MINDCUBE)
            {
                player.GetComponent<OVPlayerController>().resetAchievements();
            }
            else if (playerType == PlayerType.MINDREFLECTION)
            {
                player.GetComponent<OVBallPlayer>().resetAchievements();
            }
            else if (playerType == PlayerType.MINDGRAVNIC)
            {
                player.GetComponent<OVGravnicsPlayer>().resetAchievements();
            }
        
            ingameMenu.inGameAchievementsLabel.text = "0 OUT OF 3";
            ingameMenu.inGameAchievementsLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = 0;
            ingameMenu.levelNameNameLabel.text = levelMapper.getCurrentmainLevelTypeAsGUIString();
            // subLevelID counts from zero, so sub level 0 is shown as "1".
            ingameMenu.levelNameNumberLabel.text = "" + (levelMapper.subLevelID + 1);

            // At subLevelID 14, shown as 15, the next level button is hidden.
            if (levelMapper.subLevelID == 14)
            {
                ingameMenu.nextLevelButton.gameObject.SetActive(false);
            }
            ingameMenu.fixLanguage();

            setBackground();
        }

        if (playRandomBackgroundMusic)
        {
            playRandomMusic();
        }

        if (!debugMode)
        {
            SetLut();
        }

        // The level is built last, after the UI, music and LUT are set.
        createLevel(s);
    }

    /// <summary>
    /// Takes a full path instead of a level name, touches neither the mapper nor the menu, and
    /// starts the level right away.
    /// </summary>
    public void LoadSteamworkshopLevel(string fullPath)
    {
        clearLevel();

        List<OVSaveObject> s = new List<OVSaveObject>();
        FileStream saveData = new FileStream(fullPath, FileMode.Open);
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Binder = new OVSaveObjectBinder();

        try
        {
            s = (List<OVSaveObject>)binaryFormatter.Deserialize(saveData);
        }
        finally
        {
            saveData.Close();
        }


        createLevel(s);
        startLevel();

        if (playRandomBackgroundMusic)
        {
            playRandomMusic();
        }
    }

    /// <summary>
    /// Instead of reading a file, clones the golemLevel prefab as the area and repeats the UI,
    /// background and player setup that loadLevel and startLevel do for MINDCUBE, with the player
    /// at (12, 3, -1).
    /// </summary>
    private void LoadGolemLevel()
    {
        if (playerType == PlayerType.MINDCUBE)
        {
            if (savedGolemLevel != null)
            {
                Destroy(savedGolemLevel);
            }
            GameObject level = Object.Instantiate(golemLevel);
            savedGolemLevel = level;
            level.SetActive(true);
            player.transform.position = new Vector3(12f, 3f, -1f);
            setUpArea(level);
            if (playerType == PlayerType.MINDCUBE)
            {
                player.GetComponent<OVPlayerController>().resetAchievements();
            }

            ingameMenu.inGameAchievementsLabel.text = "0 OUT OF 3";
            ingameMenu.inGameAchievementsLabel.gameObject.GetComponent<OVLocalizationHelper>().haveValue = 0;
            ingameMenu.levelNameNameLabel.text = levelMapper.getCurrentmainLevelTypeAsGUIString();
            ingameMenu.levelNameNumberLabel.text = "" + (levelMapper.subLevelID + 1);

            if (levelMapper.subLevelID == 14)
            {
                ingameMenu.nextLevelButton.gameObject.SetActive(false);
            }
            ingameMenu.fixLanguage();

            setBackground();

            SetLut();

            // The player is deactivated while it is moved and reparented, then reactivated with
            // its controller enabled.
            player.SetActive(false);
            player.transform.position = new Vector3(12f, 3f, -1f);
            inCreatorMode = false;
            player.transform.parent = area.transform;
            player.GetComponent<OVPlayerController>().animator.gameObject.SetActive(true);
            player.SetActive(true);
            player.GetComponent<OVPlayerController>().isDead = false;
            player.GetComponent<OVPlayerController>().enabled = true;
        }
    }

    /// <summary>
    /// Reads the whole file as UTF-8 text; StreamToString disposes the reader and with it this
    /// stream.
    /// </summary>
    public string getStringFromLevelData(string path)
    {
        FileStream saveData = new FileStream(path, FileMode.Open);

        return StreamToString(saveData);
    }

    /// <summary>
    /// Rewinds to the start first, so the stream must support seeking.
    /// </summary>
    public string StreamToString(Stream stream)
    {
        stream.Position = 0;
        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    public void clearLevel()
    {
        // Detaching the player first keeps it from being destroyed along with the area.
        player.transform.parent = null;
        //the destroy waits for the end of the frame, so the old tiles must not be found until then
        if (area != null) area.SetActive(false);
        // area keeps referring to the destroyed object until setUpArea assigns a new root.
        Object.Destroy(area);
    }

    /// <summary>
    /// Toggles between editing and playing: in creator mode it saves to "TestLevel" and starts play
    /// on the objects in place; otherwise it reloads that file for editing with the player hidden.
    /// </summary>
    public void testLevel()
    {
        //player can not test a level when he is rotating...
        if (playerType == PlayerType.MINDCUBE)
        {
            if (player.GetComponent<OVPlayerController>().isRotating)
            {
                return;
            }
        }

        if (inCreatorMode)
        {
            buildingBackground.SetActive(false);
            saveLevel("TestLevel");
            startLevel();
        }
        else
        {
            buildingBackground.SetActive(true);
			player.SetActive (false);
			player.transform.parent = null;
            loadLevel("TestLevel");
			inCreatorMode = true;
			// Play may rotate the area, so editing resumes in the unrotated frame.
			area.transform.rotation = new Quaternion(0,0,0,0);
        }

    }


    public void resetLevel()
    {
        if (debugMode)
        {
            StartCoroutine(loadLevelWithFade("TestLevel"));
        }
        else
        {
            // The camera's rotation is overwritten before the reload.
            GameObject.Find("Camera").transform.rotation = new Quaternion(0, 0, 0, 0); //little hack to fix the rotation
            StartCoroutine(loadLevelWithFade(levelName));
        }
    }

    /// <summary>
    /// The new root takes the place and name of the current level and becomes area before any tile
    /// is added; each record's ID indexes tiles directly, so an ID outside the array, such as the
    /// 999999 from getIDForObject, throws there.
    /// </summary>
    private void createLevel(List<OVSaveObject> s)
    {
        GameObject go = new GameObject();
        go.transform.position = new Vector3(10.5f, 10.5f, 1.0f);
        setUpArea(go);
        go.name = levelName;

        foreach (OVSaveObject g in s)
        {
            GameObject o = Instantiate(tiles[g.ID]);
            if (o.tag == "Teleporter")
            {
                o.GetComponent<OVTeleporter>().referenceTeleporterName = g.objRef;
                o.name = g.overrideName;
            }

            if (o.tag == "ActivatorButton")
            {
                o.GetComponent<OVActivatorButton>().referenceName = g.objRef;
                o.name = g.overrideName;
            }

			// Saws keep the prefab rotation; the stored quaternion's x and z become the movement
			// direction.
			if (o.tag == "MovingSaw") {
				o.transform.position = g.returnPos ();
				o.transform.parent = go.transform;
				Quaternion direction = g.returnRot ();
				o.GetComponent<OVBounceMove>().direction = new Vector3 (direction.x, 0, direction.z);
			} else {
				o.transform.position = g.returnPos ();
				o.transform.rotation = g.returnRot ();
				o.transform.parent = go.transform;
			}
        }
    }

    /// <summary>
    /// Finishes a freshly built level: variant-specific setup first, then special items, then the
    /// player is parented to the area and enabled.
    /// </summary>
    private void startLevel()
    {
        if (playerType == PlayerType.MINDCUBE)
        {
            player.SetActive(false);
            // Spawn markers are hidden and disabled; with several markers the player ends at the
            // last one returned.
            foreach (GameObject spawnPosition in GameObject.FindGameObjectsWithTag("SpawnPoint"))
            {
                spawnPosition.GetComponent<MeshRenderer>().enabled = false;
                spawnPosition.GetComponent<Collider>().enabled = false;
                spawnPosition.GetComponentInChildren<SkinnedMeshRenderer>().enabled = false;
                player.transform.position = spawnPosition.transform.position;
            }
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            player.GetComponent<OVBallPlayer>().ballsHaveStarted = false;
            player.GetComponent<OVBallPlayer>().balls = new List<OVBall>();
            // In MINDREFLECTION every spawn point is itself a ball, which is registered with the
            // player and set to start moving up.
            foreach (GameObject spawnPosition in GameObject.FindGameObjectsWithTag("SpawnPoint"))
            {
                spawnPosition.GetComponent<OVBall>().ballController = player.GetComponent<OVBallPlayer>();

                spawnPosition.GetComponent<OVBall>().direction = OVBall.Direction.up;

                player.GetComponent<OVBallPlayer>().balls.Add(spawnPosition.GetComponent<OVBall>());
            }

            player.GetComponent<OVBallPlayer>().doors = new List<GameObject>();
            foreach (GameObject door in GameObject.FindGameObjectsWithTag("Door"))
            {
                player.GetComponent<OVBallPlayer>().doors.Add(door);
            }

        }
        else if (playerType == PlayerType.MINDTANKS)
        {
            // For MINDTANKS the area is lowered one unit on each call and every saw with a bounce
            // mover starts moving.
            area.transform.position -= new Vector3(0, 1, 0);
            foreach(GameObject saw in GameObject.FindGameObjectsWithTag("MovingSaw"))
            {
                if (saw.GetComponent<OVBounceMove>() != null)
                {
                    saw.GetComponent<OVBounceMove>().setMovement(true);
                }
            }
        }

        //setup all spezial items
        foreach (GameObject spezialItem in GameObject.FindGameObjectsWithTag("SpecialItem"))
        {
            spezialItem.GetComponent<MeshRenderer>().enabled = false;
            spezialItem.GetComponent<Collider>().isTrigger = true;
        }

        inCreatorMode = false;
		// Parenting makes the player follow any rotation applied to the area.
		player.transform.parent = area.transform;

        if (playerType == PlayerType.MINDCUBE)
        {
            player.GetComponent<OVPlayerController>().animator.gameObject.SetActive(true);
            player.SetActive(true);
            player.GetComponent<OVPlayerController>().isDead = false;
            player.GetComponent<OVPlayerController>().enabled = true;
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            player.SetActive(true);
            player.GetComponent<OVBallPlayer>().isDead = false;
            player.GetComponent<OVBallPlayer>().enabled = true;
        }
        else if (playerType == PlayerType.MINDGRAVNIC)
        {
            player.SetActive(true);
            player.GetComponent<OVGravnicsPlayer>().isDead = false;
            player.GetComponent<OVGravnicsPlayer>().activateMovement();
            player.GetComponent<OVGravnicsPlayer>().enabled = true;
        }

    }

    /// <summary>
    /// Points both area and overrideArea at the new root, overwrites its rotation and the player's,
    /// and tells the active player component which level it is in.
    /// </summary>
    private void setUpArea(GameObject newArea)
    {
        overrideArea = newArea;
        area = newArea;
        area.transform.rotation = new Quaternion(0, 0, 0, 0);
        if (playerType == PlayerType.MINDCUBE)
        {
            player.GetComponent<OVPlayerController>().currentLevel = newArea;
        }
        else if (playerType == PlayerType.MINDREFLECTION)
        {
            player.GetComponent<OVBallPlayer>().currentLevel = newArea;
        }
        else if (playerType == PlayerType.MINDGRAVNIC)
        {
            player.GetComponent<OVGravnicsPlayer>().currentLevel = newArea;
        }
        player.transform.rotation = new Quaternion(0, 0, 0, 0);
    }

    /// <summary>
    /// Instantiate appends "(Clone)" to names, so matching that recovers the prefab index; the tag
    /// checks sit inside the loop, so a teleporter or activator button that does not match tiles[0]
    /// by name returns 9, 19 or 20 at once.
    /// </summary>
    private int getIDForObject(GameObject g)
    {
        for (int i = 0; i < tiles.Length; i++)
        {
            if (g.name == tiles[i].name + "(Clone)" || g.name == tiles[i].name + "(Clone) ")
            {
                return i;
            }
            else if (g.tag == "Teleporter")
            {
                return 9;
            }
            else if (g.tag == "ActivatorButton")
            {
                if (g.GetComponent<OVActivatorButton>().activatorButtonType == OVActivatorButton.ActivatorButtonType.Activator)
                    return 19;
                else
                    return 20;
            }
        }
        Debug.LogError("Tile ID does not match tile pattern: " + g.name);
        // When nothing matches, an error is logged and 999999 is returned.
        return 999999;
    }


    /// <summary>
    /// Hashes the ASCII bytes of the input and writes each of the 16 bytes as two uppercase hex
    /// digits, giving a 32 character string used to make pair names unique.
    /// </summary>
    public string calculateMD5Hash(string input)
    {
        // step 1, calculate MD5 hash from input
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
        byte[] hash = md5.ComputeHash(inputBytes);

        // step 2, convert byte array to hex string
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Resets the visible counter and lets the mapper store achievements for sub level i.
    /// </summary>
    public void setAchievementsForLevel(int i)
    {
        ingameMenu.inGameAchievementsLabel.text = "0 OUT OF 3";
        levelMapper.saveAchievementsForSubLevel(i);
    }

	/**
	 This method sets the game background.
	*/
	public void setBackground()
	{
		// The index is three times the level type's position plus a band from the sub level (0
		// below 5, 1 below 10, else 2), so calm at sub level 7 uses image 4 and twisted at sub
		// level 12 uses image 20; an unknown type starts at 0.
		int backroundNumber = 0;
	
		if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.simple)
		{
			backroundNumber += 0;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.calm)
		{
			backroundNumber += 3;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.bright)
		{
			backroundNumber += 6;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.creative)
		{
			backroundNumber += 9;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.clouded)
		{
			backroundNumber += 12;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.aggressive)
		{
			backroundNumber += 15;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.twisted)
		{
			backroundNumber += 18;
		}

		if(levelMapper.subLevelID < 5)
		{
			backroundNumber += 0;
		}else if(levelMapper.subLevelID < 10)
		{
			backroundNumber += 1;
		}else
		{
			backroundNumber += 2;
		}

		background.sprite = backgroundImages[backroundNumber];
	}

    public void playRandomMusic()
    {
        GetComponent<AudioSource>().Stop();
        // The integer overload excludes the upper bound, so the index runs from 0 to Length - 1.
        int randomClip = Random.Range(0, backgroundMusic.Length);
        GetComponent<AudioSource>().clip = backgroundMusic[randomClip];
        GetComponent<AudioSource>().Play();
    }

	public void changeMusicIfNeeded()
	{
		UnityEngine.Debug.Log(levelMapper.subLevelID);
		// Sub levels 5 and 10 are the first ones in a new band of setMusic's index.
		if (levelMapper.subLevelID == 5 || levelMapper.subLevelID == 10) {
			setMusic();
		}
	}

	/*
	 * Sets the level music.
	 */
	public void setMusic()
	{
		GetComponent<AudioSource>().Stop();

		// Uses the same type-and-band index as setBackground, here into backgroundMusic.
		int backroundNumber = 0;
	
		if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.simple)
		{
			backroundNumber += 0;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.calm)
		{
			backroundNumber += 3;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.bright)
		{
			backroundNumber += 6;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.creative)
		{
			backroundNumber += 9;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.clouded)
		{
			backroundNumber += 12;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.aggressive)
		{
			backroundNumber += 15;
		}else if(levelMapper.currentMainLevelType == OVLevelMapper.LevelType.twisted)
		{
			backroundNumber += 18;
		}

		if(levelMapper.subLevelID < 5)
		{
			backroundNumber += 0;
		}else if(levelMapper.subLevelID < 10)
		{
			backroundNumber += 1;
		}else
		{
			backroundNumber += 2;
		}

		GetComponent<AudioSource>().clip = backgroundMusic[backroundNumber];
		GetComponent<AudioSource>().Play();
	}

    private void SetLut()
    {
        // Picks a random lookup texture from the OVLutChangeHelper on this object and applies it
        // to the camera's colour effect.
        int i = Random.Range(0, gameObject.GetComponent<OVLutChangeHelper>().luts.Length);
        cam.GetComponent<AmplifyColorEffect>().LutTexture = gameObject.GetComponent<OVLutChangeHelper>().luts[i];
    }


}
