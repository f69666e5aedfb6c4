// The scenes the scripts name, built as the Unity editor would have laid them out: each object a
// script's field holds is named after that field, and a button no field holds after the method it
// calls. Placeholder art only: named empty objects, with boxes where the play needs colliders.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene by hand: objects are made by name, scripts added, and the fields the editor's
/// inspector would fill are set right after. An object must therefore be made before any line that
/// stores it or finds it by name.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Seeds UnityEngine.Random once, before any scene is built, so draws from it, such as the
        // camera shake's starting tick, come out the same on every run.
        UnityEngine.Random.InitState(7);
        // Each splash scene is one object with its script, whose ourSplash field holds an empty
        // object under a fresh Canvas. The whole builder is a single assignment expression.
        EngineHost.RegisterScene("Splash", () => Make("Splash").AddComponent<Splash>().ourSplash = Make("ourSplash", Canvas()));
        EngineHost.RegisterScene("amirisplash", () => Make("LanverixSplashScript").AddComponent<LanverixSplashScript>().ourSplash = Make("ourSplash", Canvas()));
        EngineHost.RegisterScene("Title", Title);
        EngineHost.RegisterScene("Main", MainScene);
        EngineHost.RegisterScene("Loading", () => Label(Canvas(), "loadingText", "Loading..."));
    }

    static void Title()
    {
        // The music object gets the AudioGuy tag, a looping source at half volume that starts at
        // once, and dontdestroyload. The same source goes to TitleUI as aS below.
        GameObject music = Make("AudioGuy");
        music.tag = "AudioGuy";
        AudioSource source = music.AddComponent<AudioSource>();
        source.clip = Clip("music");
        source.volume = 0.5f;
        source.loop = true;
        source.Play();
        music.AddComponent<dontdestroyload>();

        Transform canvas = Canvas();
        TitleUI ui = Make("TitleUI").AddComponent<TitleUI>();
        Make("Awakened").AddComponent<Awakened>();
        GameCenter center = Make("GameCenter").AddComponent<GameCenter>();
        ui.aS = source;
        // Made with no listener, so only the Button component reaches TitleUI; clicking it by name
        // runs nothing wired here.
        ui.playButton = Button(canvas, "playButton").GetComponent<Button>();
        ui.musicOn = Button(canvas, "musicOn", ui.MusicDown);
        ui.musicOff = Button(canvas, "musicOff", ui.MusicUp);
        // musicOn starts shown and musicOff hidden, matching the music that Play just started.
        ui.musicOff.SetActive(false);
        Button(canvas, "ShowSettings", ui.ShowSettings);
        ui.settingsMenu = Make("settingsMenu", canvas);
        Button(ui.settingsMenu.transform, "HideSettings", ui.HideSettings);
        Button(canvas, "ShowHowTo", ui.ShowHowTo);
        ui.howtoPlayPanel = Make("howtoPlayPanel", canvas);
        Label(ui.howtoPlayPanel.transform, "howTo", "Hold to grow the stick, let go to lay it over the gap.");
        Button(ui.howtoPlayPanel.transform, "HideHowTo", ui.HideHowTo);
        center.leader = Button(canvas, "leader", center.OnShowLeaderBoard);
        center.achieve = Button(canvas, "achieve", center.ShowAchieve);
        Button(canvas, "OnLogOut", center.OnLogOut);
        center.leaderboard = GPGSIds.leaderboard_kings_crossing_top_dawgs;
    }

    static void MainScene()
    {
        Transform canvas = Canvas();
        // These three start null and are filled further down. The button lambdas read these
        // captured variables when clicked, not when made, so they only have to be set before the
        // first click. A method group such as store.CloseStore binds its instance at once, so that
        // instance must already exist.
        CharacterSelector selector = null;
        Purchaser purchaser = null;
        AdCounter ads = null;

        // Cameras: the rig follows the character, the camera in it shakes in its local space.
        GameObject rig = Make("cameraRig");
        CameraFollow follow = rig.AddComponent<CameraFollow>();
        follow.player = Make("player");
        follow.offset = new Vector3(10f, 4f, 3f);
        // mainCam is a child of the rig, so the shaker's local-position offsets add to wherever
        // the rig is moved.
        GameObject mainCam = Make("mainCam", rig.transform);
        // The MainCamera tag lets lookups of the main camera by tag find this one rather than
        // selectorCam.
        mainCam.tag = "MainCamera";
        Camera camera = mainCam.AddComponent<Camera>();
        OnClick onClick = mainCam.AddComponent<OnClick>();
        mainCam.AddComponent<CameraShake>();
        mainCam.AddComponent<EZCameraShake.CameraShaker>();
        Camera selectorCam = Make("selectorCam").AddComponent<Camera>();

        // The saved game loads (GameUI, BuyPlayer6) before the spawner clears the character flags.
        GameObject guiObject = Make("GameUI");
        guiObject.tag = "GameUI";
        GameUI gui = guiObject.AddComponent<GameUI>();
        BuyPlayer6 buyPlayer6 = Make("BuyPlayer6").AddComponent<BuyPlayer6>();

        // Backgrounds: a scrolling texture, and parallax layers behind the stands.
        Make("scrolling1").AddComponent<Renderer>().gameObject.AddComponent<scrolling1>();
        Scrolling scrolling = Make("Scrolling").AddComponent<Scrolling>();
        scrolling.smoothing = 30f;
        // Two objects share the name backgrounds: the one at x -0.25, y 2 comes first in the
        // array, and the one at x -0.5, y 4 comes second.
        scrolling.backgrounds = new[] { Place(Make("backgrounds"), new Vector3(-0.25f, 2f, 0f)), Place(Make("backgrounds"), new Vector3(-0.5f, 4f, 0f)) };
        // The buttonOrganizer setup below finds this object by name, so it has to exist before
        // that line.
        Make("Background");

        // Five stands at y -2 with their top at 0; each is 2 deep times its z scale, carries its
        // landing collider on its top (short of its edges, where the stick stands) and two gem
        // spawn points on the way to its far edge.
        string[] numbers = { "One", "Two", "Three", "Four", "Five" };
        // Each stand takes the name of the spawner field it fills. Its landing box is named and
        // tagged Land plus the matching word, e.g. LandThree for the third.
        string[] fields = { "_standPrefab", "_standTwo", "_standThree", "_standFour", "_standFive" };
        var stands = new GameObject[5];
        var spawnPoints = new GameObject[5][];
        for (int i = 0; i < 5; i++)
        {
            stands[i] = Make(fields[i]);
            Place(stands[i], new Vector3(0f, -2f, 0f));
            // A box 2 wide, 0.3 high and 1.8 deep, centred 1.85 up from the stand's pivot, spans
            // local y 1.7 to 2.0. With the stand at y -2, its top sits at world y 0. Its z range
            // of -0.9 to 0.9 stops 0.1 short of each edge of the 2-deep stand.
            GameObject land = Box(Make("Land" + numbers[i], stands[i].transform), Vector3.zero, new Vector3(2f, 0.3f, 1.8f));
            land.tag = "Land" + numbers[i];
            land.transform.localPosition = new Vector3(0f, 1.85f, 0f);
            spawnPoints[i] = new GameObject[2];
            for (int k = 0; k < 2; k++)
            {
                // Both points of stand i share the name spawnPoints plus i+1. They sit 0.5 above
                // the stand's top, at local z 0.6 and 0.8.
                spawnPoints[i][k] = Make("spawnPoints" + (i + 1), stands[i].transform);
                spawnPoints[i][k].transform.localPosition = new Vector3(0f, 2.5f, 0.6f + 0.2f * k);
            }
        }

        // The stick stands on the first stand's far edge and grows up from its foot; its tip
        // carries the trigger that finds the next stand.
        GameObject stick = Box(Make("stick"), new Vector3(0f, 0.05f, 0f), new Vector3(0.01f, 0.1f, 1f));
        stick.tag = "Stick";
        Place(stick, new Vector3(0f, -0.1005f, 1f));
        stick.transform.localScale = new Vector3(10f, 0.17f, 0.1f);
        // The tip box copies the stick's size and sits at local y 0.1, the top of the stick's box.
        // Its y scale of 0.01 flattens it there to a slab 0.001 high in stick space.
        GameObject tip = Box(Make("platCollider", stick.transform), Vector3.zero, new Vector3(0.01f, 0.1f, 1f));
        tip.tag = "PlatCollider";
        tip.transform.localPosition = new Vector3(0f, 0.1f, 0f);
        tip.transform.localScale = new Vector3(1f, 0.01f, 1f);
        Stickcontroller sC = stick.AddComponent<Stickcontroller>();
        Stickcollider sColl = tip.AddComponent<Stickcollider>();
        sC.plat = stick.transform;
        sC.platCollider = tip.transform;
        sC.stickCollider = tip;
        sC.sC = sColl;
        sC.speed = 150f;
        sC.rotationSpeed = 6f;
        // Identity matches the stick's starting rotation, since Place only sets position.
        sC.origRotationValue = Quaternion.identity;
        sColl.stick = stick;
        sColl.sC = sC;

        // The spawner, with the gem and the 18 characters as prefabs.
        GameObject spawnerObject = Make("StandSpawner");
        spawnerObject.tag = "StandSpawner";
        StandSpawner spawner = spawnerObject.AddComponent<StandSpawner>();
        spawner._standPrefab = stands[0];
        spawner._standTwo = stands[1];
        spawner._standThree = stands[2];
        spawner._standFour = stands[3];
        spawner._standFive = stands[4];
        spawner.spawnPoints1 = spawnPoints[0];
        spawner.spawnPoints2 = spawnPoints[1];
        spawner.spawnPoints3 = spawnPoints[2];
        spawner.spawnPoints4 = spawnPoints[3];
        spawner.spawnPoints5 = spawnPoints[4];
        GameObject gem = Box(Make("Gem"), Vector3.zero, new Vector3(0.4f, 0.4f, 0.4f));
        gem.tag = "Gem";
        // The gem and each character are built here, collider and tag included, and then passed
        // through EngineHost.Prefab before being stored.
        spawner.Gem = EngineHost.Prefab(gem);
        string[] players = { "playerOne", "playerTwo", "playerThree", "playerFour", "playerFive", "playerSix", "playerSeven",
            "playerEight", "playerNine", "playerTen", "playerEleven", "playerTwelve", "playerThirteen", "playerFourteen",
            "playerFifteen", "playerSixteen", "playerSeventeen", "playerEighteen" };
        for (int i = 0; i < players.Length; i++)
        {
            GameObject player = Box(Make(players[i]), new Vector3(0f, 0.5f, 0f), new Vector3(0.5f, 1f, 0.5f));
            player.tag = "Player" + (i + 1);
            player.AddComponent<Animator>();
            player.AddComponent<PlayerController>().speed = 8f;
            // Reflection sets the StandSpawner field whose name equals the object's name. GetField
            // gives null for a name with no public field, so a misspelt entry in players throws
            // here.
            typeof(StandSpawner).GetField(players[i]).SetValue(spawner, EngineHost.Prefab(player));
        }

        // The HUD and its panels.
        spawner.ScoreHolder = Make("ScoreHolder", canvas);
        // scoreText is a child of ScoreHolder, so deactivating ScoreHolder also hides the score.
        gui.scoreText = Label(spawner.ScoreHolder.transform, "scoreText", "0");
        gui.Gold = Label(canvas, "Gold", "0");
        gui.musicButtonOn = Button(canvas, "musicButtonOn", () => gui.MuteMusic());
        gui.musicButtOff = Button(canvas, "musicButtOff", () => gui.UnMuteMusic());
        gui.tutPanel = Make("tutPanel", canvas);
        Label(gui.tutPanel.transform, "tutorial", "Hold to grow the stick, let go to lay it over the gap.");
        Button(gui.tutPanel.transform, "HideTut", () => gui.HideTut());

        GameObject choose = Make("playerChoose", canvas);
        spawner.playerChoose = choose;
        Text playerName = Label(choose.transform, "playerName", "");
        Button(choose.transform, "ToggleLeft", () => selector.ToggleLeft());
        Button(choose.transform, "ToggleRight", () => selector.ToggleRight());
        GameObject regButton = Button(choose.transform, "regButton", () => selector.PlayerChoose());
        GameObject[] buy = new GameObject[4];
        string[] buyNames = { "hundoButton", "twohundoButton", "fivehundoButton", "thouButton" };
        // All four buy buttons call the same BuyPlayers; the lambda captures selector, not the
        // loop index.
        for (int i = 0; i < 4; i++) buy[i] = Button(choose.transform, buyNames[i], () => selector.BuyPlayers());
        GameObject unlock = Label(choose.transform, "UnlockPlayer", "Score 100 to unlock").gameObject;
        GameObject hidden = Make("hiddenCharacterTex", choose.transform);
        GameObject question = Label(choose.transform, "questionMark", "?").gameObject;

        GameObject askPanel = Make("askToBuygoldPanel", canvas);
        Label(askPanel.transform, "askToBuyGold", "Not enough gold. Buy some?");
        Button(askPanel.transform, "BuySomeGold", () => selector.BuySomeGold());
        Button(askPanel.transform, "DontBuygold", () => selector.DontBuygold());

        GameObject goldPanel = Make("goldPanel", canvas);
        // StorePurchacing sits on goldPanel itself. CloseStore is bound as a method group because
        // store already exists.
        StorePurchacing store = goldPanel.AddComponent<StorePurchacing>();
        Button(goldPanel.transform, "Buy100Gold", () => purchaser.Buy100Gold());
        Button(goldPanel.transform, "Buy400Gold", () => purchaser.Buy400Gold());
        Button(goldPanel.transform, "Buy750Gold", () => purchaser.Buy750Gold());
        Button(goldPanel.transform, "Buy1000Gold", () => purchaser.Buy1000Gold());
        Button(goldPanel.transform, "CloseStore", store.CloseStore);

        GameObject adObject = Make("AdCounter", canvas);
        ads = adObject.AddComponent<AdCounter>();
        ads._button = Button(adObject.transform, "_button", () => ads.ShowRewardedVideo()).GetComponent<Button>();
        ads.textReady = Label(adObject.transform, "textReady", "");
        ads.textWaiting = Label(adObject.transform, "textWaiting", "");
        // The ad script and GameUI share one Gold label, so a write from either changes the same
        // text.
        ads.Gold = gui.Gold;
        ads.zoneId = "rewardedVideo";

        gui.gameOverPanel = Make("gameOverPanel", canvas);
        gui.gameOver = gui.gameOverPanel.AddComponent<Animator>();
        gui.resultScore = Label(gui.gameOverPanel.transform, "resultScore", "0");
        gui.resultBestScore = Label(gui.gameOverPanel.transform, "resultBestScore", "0");
        Button(gui.gameOverPanel.transform, "RestartGame", () => gui.RestartGame());
        // Three listeners run in the order given: gui.ShowFacebook, then showing facbookPanel,
        // then hiding the game over panel. facbookPanel is assigned a few lines down, which works
        // because the lambda reads the field at click time.
        Button(gui.gameOverPanel.transform, "ShowFacebook", () => gui.ShowFacebook(),
            () => gui.facbookPanel.SetActive(true), () => gui.gameOverPanel.SetActive(false));
        Button(gui.gameOverPanel.transform, "OnShowLeaderBoard", () => gui.OnShowLeaderBoard());
        Button(gui.gameOverPanel.transform, "ShowAchieve", () => gui.ShowAchieve());
        // Deactivated after its children are built. The children keep activeSelf, but
        // Commands.Show stops at this panel while it is inactive.
        gui.gameOverPanel.SetActive(false);
        gui.facbookPanel = Make("facbookPanel", canvas);
        Button(gui.facbookPanel.transform, "CloseFbPanel", () => gui.CloseFbPanel());
        gui.sS = spawner;
        gui.sC = sC;
        gui.sColl = sColl;
        gui.cF = follow;
        gui.leaderboard = GPGSIds.leaderboard_kings_crossing_top_dawgs;
        // One chained assignment gives the same GameUI to the spawner, both stick scripts and
        // OnClick.
        spawner.gUI = sC.gUI = sColl.gUI = onClick.gUI = gui;
        sC.SS = sColl.SS = spawner;

        purchaser = Make("Purchaser").AddComponent<Purchaser>();
        buyPlayer6.StorePanel = goldPanel;
        GameObject sound = Make("SoundManager");
        SoundManager sounds = sound.AddComponent<SoundManager>();
        sounds.mySources = sound.AddComponent<AudioSource>();
        sounds.clickSound = Clip("clickSound");
        sounds.gameOverSound = Clip("gameOverSound");
        sounds.fallSound = Clip("fallSound");
        sounds.deadSound = Clip("deadSound");
        sounds.scoreSound = Clip("scoreSound");
        sounds.growSound = Clip("growSound");
        sounds.landingSound = Clip("landingSound");
        buttonOrganizer organizer = Make("buttonOrganizer").AddComponent<buttonOrganizer>();
        // Finds by name the Background object made near the top of this method.
        organizer.Background = EngineHost.Find("Background");
        Button(canvas, "selectColor8", organizer.selectColor8);

        // The chooser turns its 19 models; the main camera wakes once a character is chosen.
        selector = Make("CharacterSelector").AddComponent<CharacterSelector>();
        // Children character0 to character18 go under the selector, 19 in all, while the spawner
        // holds 18 player prefabs.
        for (int i = 0; i < 19; i++) Make("character" + i, selector.transform);
        selector.mainCam = camera;
        selector.selectorCam = selectorCam;
        selector.playerName = playerName;
        selector.sS = spawner;
        selector.regButton = regButton;
        selector.hundoButton = buy[0];
        selector.twohundoButton = buy[1];
        selector.fivehundoButton = buy[2];
        selector.thouButton = buy[3];
        selector.UnlockPlayer = unlock;
        selector.hiddenCharacterTex = hidden;
        selector.questionMark = question;
        selector.goldPanel = goldPanel;
        selector.askToBuygoldPanel = askPanel;
        gui.cS = selector;
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the child's default local position, rotation
    /// and scale, so a new child starts at its parent's origin.
    /// </summary>
    static GameObject Make(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Each call adds another root named Canvas; Commands.Show lists every active one.
    /// </summary>
    static Transform Canvas() { return Make("Canvas").transform; }

    /// <summary>
    /// Sets the world position, not the local one, and returns the transform so the backgrounds
    /// array can be built inline.
    /// </summary>
    static Transform Place(GameObject go, Vector3 position)
    {
        go.transform.position = position;
        return go.transform;
    }

    /// <summary>
    /// Centre and size are in the object's local space, so the transform's scale, whether set
    /// before or after, scales the box too.
    /// </summary>
    static GameObject Box(GameObject go, Vector3 center, Vector3 size)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        return go;
    }

    static Text Label(Transform parent, string name, string text)
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Listeners are added in argument order and run in that order on a click. With no calls, the
    /// button gets no listener.
    /// </summary>
    static GameObject Button(Transform parent, string name, params UnityAction[] calls)
    {
        GameObject go = Make(name, parent);
        Button button = go.AddComponent<Button>();
        foreach (UnityAction call in calls) button.onClick.AddListener(call);
        return go;
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
