// The host's scene builders: each scene holds the objects and inspector fields that its scripts read,
// as the Unity scenes do. Sprites, clips, LUTs and tiles are blank placeholders built in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Utility;

/// <summary>
/// Host.Start registers Build as Engine.SceneLoader, so a scene load asked for by a script also
/// comes back through these builders and gets a fresh set of objects and wiring.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Build accepts only these names; Program prints them in its usage line. The first two letters
    /// pick the game (MC, MR or MG), and the ending picks the main menu, a level, the creator or
    /// the workshop.
    /// </summary>
    public static readonly string[] Names =
    {
        "MC_MainMenu", "MR_MainMenu", "MG_MainMenu", "MC_GameScene", "MR_GameScene", "MG_GameScene",
        "MC_LevelCreator", "MR_LevelCreator", "MG_LevelCreator", "MC_Workshop"
    };

    /// <summary>
    /// One selector is built per entry. MainMenu casts each index to OVLevelMapper.LevelType and
    /// reads its thresholds arrays by the same index, so the seven entries, both thresholds arrays
    /// and that enum's first seven values must stay in step.
    /// </summary>
    public static readonly string[] Categories = { "SimpleMind", "CalmMind", "BrightMind", "CreativeMind", "CloudedMind", "AggressiveMind", "TwistedMind" };

    /// <summary>
    /// The index is the tile ID; TileTags and TileLabels are parallel arrays of the same 21
    /// entries. Tiles adds components by fixed index (5, 9, 10, 13, 14 to 16, 17 to 20), so
    /// inserting or reordering a name shifts those indices too.
    /// </summary>
    static readonly string[] TileNames =
    {
        "Ground", "BreakingGround", "FakeGround", "Spikes", "FakeSpikes", "SpawnPoint", "Door", "SpecialItem", "Degree180",
        "Teleporter", "SpikeBall", "KillerPlantRight", "KillerPlantLeft", "Saw", "Reflector", "BreakingReflector",
        "FrozenReflector", "Axe", "Giant", "Button", "ReceiverWall"
    };

    /// <summary>
    /// These are the tags the game scripts test. OVBall lets a ball enter Reflector,
    /// BreakingReflector, FrozenReflector, Door, Teleporter, SpecialItem and FakeGround tiles and
    /// activator buttons, and any other tile kills it; OVGravnicsPlayer kills a block on Spikes,
    /// SpikeBall or MovingSaw. So the axe (index 17) and both killer plants, tagged Spikes, kill a
    /// gravnic block.
    /// </summary>
    static readonly string[] TileTags =
    {
        "Ground", "Ground", "FakeGround", "Spikes", "Untagged", "SpawnPoint", "Door", "SpecialItem", "Untagged",
        "Teleporter", "SpikeBall", "Spikes", "Spikes", "MovingSaw", "Reflector", "BreakingReflector",
        "FrozenReflector", "Spikes", "Untagged", "ActivatorButton", "ActivatorButton"
    };

    /// <summary>The creator's tile list as its dropdown shows it, in the language changer's English wording.</summary>
    static readonly string[] TileLabels =
    {
        "ground", "breaking ground", "fake ground", "spikes", "fake spikes", "spawn point", "door", "special item", "180 degree",
        "teleporter", "spike ball", "killer plant (right)", "killer plant (left)", "saw 2x2", "reflector", "breaking reflector",
        "frozen reflector", "spikes", "target", "button & receiver wall", "button & receiver wall"
    };

    /// <summary>
    /// Collects the objects handed to the language changer. Label, Counter and DropdownObj add to
    /// it, so they work only while Build runs, after the list has been replaced.
    /// </summary>
    static List<GameObject> localized;

    /// <summary>Builds the named scene; Awake runs once every field is set.</summary>
    public static void Build(string scene)
    {
        // The name is checked before Engine.BeginScene, so nothing of the new scene has been
        // started when an unknown name throws.
        if (Array.IndexOf(Names, scene) < 0) throw new ArgumentException("Unknown scene: " + scene);
        // For example, "MR_GameScene" gives "MR".
        string prefix = scene.Substring(0, 2);
        Engine.BeginScene(scene);
        localized = new List<GameObject>();
        // The Localizer object is built first; OVGravnicsPlayer.Start looks it up by this exact
        // name.
        OVLanguageChanger languageChanger = Obj("Localizer").AddComponent<OVLanguageChanger>();
        // "GameScene" reaches Level with both flags false, "LevelCreator" sets creator, and
        // "Workshop" sets workshop.
        if (scene.EndsWith("MainMenu")) MainMenu(prefix, languageChanger);
        else Level(prefix, scene.EndsWith("LevelCreator"), scene.EndsWith("Workshop"));
        // This is assigned only after the builders have run, so it holds every label that was
        // marked for localizing.
        languageChanger.LocalizedElements = localized.ToArray();
        Engine.EndScene();
    }

    /// <summary>
    /// Coordinates are in grid cells. With no arguments the object sits at the origin at the root,
    /// tagged Untagged.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        if (parent != null) g.transform.SetParent(parent.transform);
        return g;
    }

    /// <summary>
    /// Pass localize false to keep a label out of the language changer's list, as is done for the
    /// volume readout, the level number and the dropdown captions.
    /// </summary>
    static Text Label(string name, string text, GameObject parent, bool localize = true, string tag = "Untagged")
    {
        Text t = Obj(name, parent, tag: tag).AddComponent<Text>();
        t.text = text;
        if (localize) localized.Add(t.gameObject);
        return t;
    }

    /// <summary>
    /// The CounterLabel tag and the helper's maxValue go together.
    /// OVGravnicsPlayer.achievementCollected sets the helper's haveValue on the in-game counter and
    /// then asks the language changer to rewrite that counter.
    /// </summary>
    static Text Counter(string name, GameObject parent, int maxValue)
    {
        Text t = Label(name, "", parent, true, "CounterLabel");
        t.gameObject.AddComponent<OVLocalizationHelper>().maxValue = maxValue;
        return t;
    }

    /// <summary>
    /// Any alpha above 0 also makes the panel interactable and lets it block raycasts. Every panel
    /// here starts at alpha 0 except WorkshopBlendOver in the workshop scene. Host.Show reports the
    /// alpha and interactable values.
    /// </summary>
    static CanvasGroup Panel(string name, float alpha)
    {
        CanvasGroup c = Obj(name).AddComponent<CanvasGroup>();
        c.alpha = alpha;
        c.interactable = c.blocksRaycasts = alpha > 0;
        return c;
    }

    /// <summary>
    /// The label child is named after the button plus "Label". For example, ("StartGame", menu,
    /// "Start Game") gives StartGame with a StartGameLabel child reading "Start Game", and Host's
    /// press command finds the button by that name.
    /// </summary>
    static Button ButtonObj(string name, GameObject parent, string text = null)
    {
        Button b = Obj(name, parent).AddComponent<Button>();
        if (text != null) Label(name + "Label", text, b.gameObject);
        return b;
    }

    /// <summary>
    /// Reaches fields that have no public setter. If the field name is not found, GetField returns
    /// null and the call throws.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// Blank&lt;Sprite&gt;("Background", 21) gives the sprites "Background 0" to "Background 20".
    /// </summary>
    static T[] Blank<T>(string name, int count) where T : UnityEngine.Object, new()
    {
        T[] items = new T[count];
        for (int i = 0; i < count; i++) items[i] = new T { name = name + " " + i };
        return items;
    }

    /// <summary>
    /// MC and MR share the larger total.
    /// </summary>
    static int MaxAchievements(string prefix) { return prefix == "MG" ? 105 : 315; }

    static void MainMenu(string prefix, OVLanguageChanger languageChanger)
    {
        CanvasGroup mainMenu = Panel("MainMenu", 0);
        foreach (string text in new[] { "Start Game", "level creator", "community cubes", "options", "quit" })
            ButtonObj(text.Replace(" ", ""), mainMenu.gameObject, text);
        // There is one threshold per category, read by index i. For MC and MR, category 1 gets 25
        // + 1, written as " 26". MG's seventh entry is 0, so its last label gets " 1".
        int[] thresholds = prefix == "MG" ? new[] { 0, 10, 20, 30, 40, 50, 0 } : new[] { 0, 25, 50, 80, 115, 155, 225 };
        OVLevelMapper mapper = new OVLevelMapper();
        // The mapper is used only to read each category's display name, by setting
        // currentMainLevelType before each read.
        mapper.initLevelMapper(prefix == "MC" ? OVLevelMapper.GameName.MindCubes : prefix == "MR" ? OVLevelMapper.GameName.MindReflection : OVLevelMapper.GameName.MindGravnic);
        GameObject[] selectors = new GameObject[Categories.Length];
        for (int i = 0; i < Categories.Length; i++)
        {
            mapper.currentMainLevelType = (OVLevelMapper.LevelType)i;
            // The object is named by the English category, so it can be found by name; only its
            // text uses the mapper's lower-cased wording.
            Text selector = Label(Categories[i], mapper.getCurrentmainLevelTypeAsGUIString().ToLower(), mainMenu.gameObject);
            // Only the first category's selector starts interactable.
            selector.gameObject.AddComponent<Button>().interactable = i == 0;
            // The first category's index label stays out of the localized list and is hidden two
            // lines below.
            Text index = Label("Index", "", selector.gameObject, i > 0, "UnlockLabel");
            index.gameObject.AddComponent<OVLocalizationHelper>().name = " " + (thresholds[i] + 1);
            if (i == 0) index.gameObject.SetActive(false);
            selectors[i] = selector.gameObject;
        }
        Text counter = Counter("Counter", mainMenu.gameObject, MaxAchievements(prefix));

        CanvasGroup subLevelMenu = Panel("SubLevelMenu", 0);
        Text header = Label("Header", "", subLevelMenu.gameObject);
        Button[] levelButtons = new Button[15];
        // The buttons are named "Level 1" to "Level 15", and each has three hidden Achievement
        // children.
        for (int i = 0; i < 15; i++)
        {
            levelButtons[i] = ButtonObj("Level " + (i + 1), subLevelMenu.gameObject);
            for (int a = 1; a <= 3; a++) Obj("Achievement" + a, levelButtons[i].gameObject).SetActive(false);
        }
        ButtonObj("Back", subLevelMenu.gameObject, "back");
        CanvasGroup blendOver = Panel("BlendOver", 0);

        GameObject controller = Obj("MenuController");
        controller.AddComponent<AudioSource>().volume = 0.8f;
        OVMenuController menu = controller.AddComponent<OVMenuController>();
        menu.gameType = prefix == "MC" ? OVMenuController.GameType.MindCubes : prefix == "MR" ? OVMenuController.GameType.MindReflection : OVMenuController.GameType.MindGravnic;
        menu.subLevelHeader = header;
        menu.levelButtons = levelButtons;
        menu.levelCategoriesSelectors = selectors;
        menu.mainMenu = mainMenu;
        menu.subLevelMenu = subLevelMenu;
        menu.blendOverCanvas = blendOver;
        menu.counter = counter;
        menu.languageChanger = languageChanger;

        GameObject options = Obj("Options");
        Label("VolumeTitle", "volume", options);
        options.AddComponent<AudioSource>().volume = 0.5f;
        // The volume readout is not localized.
        options.AddComponent<OVAudioAdjuster>().text = Label("Volume", "", options, false);
    }

    static void Level(string prefix, bool creator, bool workshop)
    {
        int maxAchievements = MaxAchievements(prefix);
        CanvasGroup pauseMenu = Panel("PauseMenu", 0);
        foreach (string text in new[] { "continue", "restart", "main menu" })
            ButtonObj(text.Replace(" ", ""), pauseMenu.gameObject, text);
        CanvasGroup wonMenu = Panel("WonMenu", 0);
        // The creator and the game scenes share this won menu; only the title text differs.
        Label("WonTitle", creator ? "well done!" : "mindcube solved!", wonMenu.gameObject);
        Text achievements = Counter("Achievements", wonMenu.gameObject, 3);
        Text achievementsTotal = Counter("AchievementsTotal", wonMenu.gameObject, maxAchievements);
        Button nextLevel = ButtonObj("NextLevel", wonMenu.gameObject, "next mindcube");
        CanvasGroup blendOver = Panel("BlendOver", 0);
        // WorkshopBlendOver starts visible only in the workshop scene.
        CanvasGroup workshopBlendOver = Panel("WorkshopBlendOver", workshop ? 1 : 0);
        GameObject hud = Obj("HUD");
        Text levelNameLabel = Label("LevelName", "", hud, true, "LocalizeFromEnglish");
        Text levelNumberLabel = Label("LevelNumber", "", hud, false);
        Text inGameAchievements = Counter("InGameAchievements", hud, 3);

        // The menu of the other mode stays null and is passed on as null to the player scripts
        // below, so in the creator they get no ingameMenu, and elsewhere no editorMenu.
        OVIngameMenu ingameMenu = null;
        OVEditorMenu editorMenu = null;
        GameObject buildingBackground = null;
        if (!creator)
        {
            ingameMenu = Obj("MenuController").AddComponent<OVIngameMenu>();
            ingameMenu.gameType = prefix == "MC" ? OVIngameMenu.GameType.MindCubes : prefix == "MR" ? OVIngameMenu.GameType.MindReflection : OVIngameMenu.GameType.MindGravnic;
            ingameMenu.usedForSteamWorkShop = workshop;
            ingameMenu.pauseMenu = pauseMenu;
            ingameMenu.wonMenu = wonMenu;
            ingameMenu.blendOverCanvas = blendOver;
            ingameMenu.steamWorkShopBlendOver = workshopBlendOver;
            ingameMenu.achievementsLabel = achievements;
            ingameMenu.achievementsTotalLabel = achievementsTotal;
            ingameMenu.levelNameNameLabel = levelNameLabel;
            ingameMenu.levelNameNumberLabel = levelNumberLabel;
            ingameMenu.inGameAchievementsLabel = inGameAchievements;
            ingameMenu.nextLevelButton = nextLevel;
        }
        else
        {
            editorMenu = Obj("EditorMenu").AddComponent<OVEditorMenu>();
            editorMenu.playerType = prefix == "MC" ? OVEditorMenu.PlayerType.MINDCUBE : prefix == "MR" ? OVEditorMenu.PlayerType.MINDREFLECTION : OVEditorMenu.PlayerType.MINDGRAVNIC;
            editorMenu.pauseMenu = pauseMenu;
            editorMenu.wonMenu = wonMenu;
            editorMenu.blendOverCanvas = blendOver;
            editorMenu.saveInput = Obj("SaveInput").AddComponent<InputField>();
            editorMenu.submittionInput = Obj("SubmissionInput").AddComponent<InputField>();
            editorMenu.submittionDescriptionInput = Obj("SubmissionDescriptionInput").AddComponent<InputField>();
            editorMenu.loadDropDown = DropdownObj("LoadDropdown", false);
            editorMenu.overrideDropDown = DropdownObj("OverrideDropdown", false);
            // Only the tile dropdown is localized. Its options are added in TileNames order, so
            // option i names tile i.
            Dropdown tiles = DropdownObj("TileDropdown", true);
            tiles.AddOptions(TileLabels.Select(label => new Dropdown.OptionData(label)).ToList());
            GameObject buttons = Obj("Buttons");
            foreach (string name in new[] { "Save", "Load", "Override", "Upload", "Test", "MainMenu" })
                ButtonObj(name, buttons);
            // The grid is 15 by 11 cells, x 0 to 14 and y 0 to 10 at z 1, which makes 165 cells,
            // each with a collider and tagged Background. Outside the creator buildingBackground
            // stays null and is stored as null.
            buildingBackground = Obj("Background");
            for (int x = 0; x <= 14; x++)
                for (int y = 0; y <= 10; y++)
                    Obj("Cell", buildingBackground, x, y, 1, "Background").AddComponent<BoxCollider>();
        }

        // (7, 5) is the middle of the building grid, 14 / 2 and 10 / 2, seen from z -10.
        GameObject cam = Obj("Camera", null, 7, 5, -10, "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<AutoMoveAndRotate>();
        cam.AddComponent<Grayscale>().enabled = false;
        cam.AddComponent<AmplifyColorEffect>();
        // The background image has the same centre but sits at z 2, behind the grid's z 1.
        SpriteRenderer background = Obj("BackgroundImage", null, 7, 5, 2).AddComponent<SpriteRenderer>();
        OVSteamController steamController = Obj("SteamController").AddComponent<OVSteamController>();

        // Off the creator's building grid, as in a Unity creator scene; startLevel moves it onto the spawn point.
        GameObject player = Obj("Player", null, -2, -2);
        player.layer = 8;
        GameObject levelCreatorObject = Obj("LevelCreator");
        OVLevelCreator levelCreator = levelCreatorObject.AddComponent<OVLevelCreator>();
        // Only the cube gets a collider, an Animator model and the golem level. The MR and MG
        // player objects carry no collider.
        if (prefix == "MC")
        {
            player.AddComponent<BoxCollider>();
            OVPlayerController cube = player.AddComponent<OVPlayerController>();
            cube.animator = Obj("Model", player).AddComponent<Animator>();
            cube.levelCreator = levelCreator;
            cube.ingameMenu = ingameMenu;
            cube.editorMenu = editorMenu;
            cube.usedForSteamWorkShop = workshop;
            if (ingameMenu != null) ingameMenu.player = cube;
            if (editorMenu != null) editorMenu.player = cube;
            levelCreator.golemLevel = GolemLevel();
        }
        else if (prefix == "MR")
        {
            player.AddComponent<AudioSource>();
            OVBallPlayer balls = player.AddComponent<OVBallPlayer>();
            balls.rotationCam = cam;
            balls.levelCreator = levelCreator;
            balls.ingameMenu = ingameMenu;
            balls.editorMenu = editorMenu;
            balls.backgroundImage = background.gameObject;
            // Each list holds only placeholders: 21 blank background sprites and 10 silent clips.
            balls.backgroundSprites = Blank<Sprite>("Background", 21);
            balls.soundEffects = Blank<AudioClip>("Sound", 10);
            if (editorMenu != null) editorMenu.reflectionPlayer = balls;
        }
        else
        {
            // The gravnic blocks themselves are the level's SpawnPoint tiles, found by
            // OVGravnicsPlayer.getBlocks; this object only controls them.
            OVGravnicsPlayer blocks = player.AddComponent<OVGravnicsPlayer>();
            blocks.levelCreator = levelCreator;
            blocks.ingameMenu = ingameMenu;
            blocks.editorMenu = editorMenu;
            if (editorMenu != null) editorMenu.gravnicPlayer = blocks;
        }
        if (ingameMenu != null)
        {
            ingameMenu.levelCreator = levelCreator;
            ingameMenu.alternativePlayer = player;
        }
        if (editorMenu != null) editorMenu.levelCreator = levelCreator;

        levelCreator.playerType = prefix == "MC" ? OVLevelCreator.PlayerType.MINDCUBE : prefix == "MR" ? OVLevelCreator.PlayerType.MINDREFLECTION : OVLevelCreator.PlayerType.MINDGRAVNIC;
        levelCreator.inCreatorMode = creator;
        // debugMode is on only in the MC creator.
        levelCreator.debugMode = creator && prefix == "MC";
        levelCreator.usedForSteamWorkShop = workshop;
        levelCreator.levelName = creator ? "TestLevel" : "";
        levelCreator.background = background;
        levelCreator.backgroundImages = Blank<Sprite>("Background", 21);
        levelCreator.steamController = steamController;
        AudioClip[] music = Blank<AudioClip>("Music", 21);
        // Each music placeholder is given a length of 120 seconds.
        foreach (AudioClip clip in music) clip.length = 120;
        Set(levelCreator, "backgroundMusic", music);
        Set(levelCreator, "buildingBackground", buildingBackground);
        // These three fields are set through Set because they cannot be assigned directly from
        // here.
        Set(levelCreator, "tiles", Tiles(prefix));
        levelCreatorObject.AddComponent<AudioSource>();
        levelCreatorObject.AddComponent<OVLutChangeHelper>().luts = Blank<Texture2D>("LUT", 3);
    }

    /// <summary>
    /// The caption label is never localized; when localize is true, the dropdown object itself goes
    /// into the list.
    /// </summary>
    static Dropdown DropdownObj(string name, bool localize)
    {
        Dropdown d = Obj(name).AddComponent<Dropdown>();
        d.captionText = Label("Label", "", d.gameObject, false);
        if (localize) localized.Add(d.gameObject);
        return d;
    }

    /// <summary>
    /// The collider lets the raycasts in OVBall.lookAhead and OVGravnicsPlayer.step hit a placed
    /// tile.
    /// </summary>
    static GameObject Prefab(string name, string tag)
    {
        GameObject g = Obj(name, null, 0, 0, 0, tag);
        g.AddComponent<BoxCollider>();
        g.AddComponent<MeshRenderer>();
        return g;
    }

    /// <summary>The tiles array of OVLevelCreator, in the order of the tile IDs.</summary>
    static GameObject[] Tiles(string prefix)
    {
        GameObject[] tiles = new GameObject[TileNames.Length];
        for (int i = 0; i < tiles.Length; i++) tiles[i] = Prefab(TileNames[i], TileTags[i]);
        // Tile 5 is SpawnPoint, the tile a game's player pieces stand on.
        Obj("Model", tiles[5]).AddComponent<SkinnedMeshRenderer>();
        // In MR each spawn point tile carries the OVBall script and its death particles.
        if (prefix == "MR")
        {
            OVBall ball = tiles[5].AddComponent<OVBall>();
            ball.deathParticles = new[] { Obj("DeathParticles", tiles[5]).AddComponent<ParticleSystem>() };
        }
        tiles[9].AddComponent<OVTeleporter>();
        tiles[10].AddComponent<Rigidbody>();
        // The saw, tile 13, is set to move along +x at speed 2.
        OVBounceMove saw = tiles[13].AddComponent<OVBounceMove>();
        saw.direction = new Vector3(1, 0, 0);
        saw.speed = 2;
        tiles[13].AddComponent<Rigidbody>();
        // Tiles 14 to 16, the plain, breaking and frozen reflectors, all get OVRefletor.
        // OVBall.react turns a ball by the reflector's currentState and hides only the one tagged
        // BreakingReflector.
        for (int i = 14; i <= 16; i++) tiles[i].AddComponent<OVRefletor>();
        tiles[17].AddComponent<OVAxe>();
        tiles[17].AddComponent<Rigidbody>().isKinematic = true;
        tiles[18].AddComponent<OVEnemyGiant>();
        tiles[18].AddComponent<Animator>();
        // Tile 19 keeps the first enum value, Activator; tile 20 becomes the Receiver wall. OVBall
        // and OVGravnicsPlayer call activate only on an Activator.
        tiles[19].AddComponent<OVActivatorButton>();
        tiles[20].AddComponent<OVActivatorButton>().activatorButtonType = OVActivatorButton.ActivatorButtonType.Receiver;
        foreach (GameObject tile in tiles) Engine.MakeAsset(tile);
        return tiles;
    }

    /// <summary>MC's last level: the cube starts at (12, 3, -1) beside a giant that guards the door.</summary>
    static GameObject GolemLevel()
    {
        GameObject level = Obj("GolemLevel");
        // Rows y 2 and y 4, from x 10 to 16, plus the walls at (10, 3) and (16, 3), close the
        // corridor y 3, x 11 to 15. In that corridor the giant stands at x 13, between the cube's
        // start at x 12 and the door at x 15.
        for (int x = 10; x <= 16; x++)
        {
            Obj("Ground", level, x, 2, -1, "Ground").AddComponent<BoxCollider>();
            Obj("Ground", level, x, 4, -1, "Ground").AddComponent<BoxCollider>();
        }
        Obj("Ground", level, 10, 3, -1, "Ground").AddComponent<BoxCollider>();
        Obj("Ground", level, 16, 3, -1, "Ground").AddComponent<BoxCollider>();
        GameObject giant = Obj("Giant", level, 13, 3, -1);
        giant.AddComponent<BoxCollider>();
        giant.AddComponent<Animator>();
        giant.AddComponent<OVEnemyGiant>();
        Obj("Door", level, 15, 3, -1, "Door").AddComponent<BoxCollider>();
        // The level is deactivated before Engine.MakeAsset, so the stored golem level is inactive.
        level.SetActive(false);
        return Engine.MakeAsset(level);
    }
}
