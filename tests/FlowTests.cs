/*
 * Drives whole scenes through the engine host: each test loads a scene through the harness, clicks
 * named buttons through Commands, advances frames, and then checks which scene is loaded, which
 * named objects are found and what Game.current holds. Shown sees only objects that
 * EngineHost.Find returns, while Get falls back to the full object list. That lets a test switch a
 * hidden panel on through Get and then check it with Shown. Where a button's only visible effect
 * is a printed line, Output captures the console around the click.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class FlowTests : Harness
{
    [Fact]
    public void Boot_goes_from_splash_to_the_studio_splash_to_title_on_their_timers()
    {
        EngineHost.LoadScene("Splash");
        // Splash is still loaded after 295 frames and amirisplash is loaded by 305, so the first
        // switch falls in that ten-frame window. The second switch falls between 595 and 605
        // frames from the start, by which time Title is loaded.
        Frames(295);
        Assert.Equal("Splash", EngineHost.SceneName);
        Frames(10);
        Assert.Equal("amirisplash", EngineHost.SceneName);
        Frames(290);
        Assert.Equal("amirisplash", EngineHost.SceneName);
        Frames(10);
        Assert.Equal("Title", EngineHost.SceneName);
    }

    [Fact]
    public void Title_panels_open_and_close_and_play_goes_to_main()
    {
        TitleScene();
        Assert.False(Shown("settingsMenu"));
        Assert.False(Shown("howtoPlayPanel"));
        Commands.Click("ShowSettings");
        Assert.True(Shown("settingsMenu"));
        Commands.Click("HideSettings");
        Assert.False(Shown("settingsMenu"));
        Commands.Click("ShowHowTo");
        Assert.True(Shown("howtoPlayPanel"));
        Commands.Click("HideHowTo");
        Assert.False(Shown("howtoPlayPanel"));
        Commands.Click("playButton");
        Assert.Equal("Main", EngineHost.SceneName);
    }

    [Fact]
    public void Music_choice_on_title_and_in_game_sets_volume_buttons_and_survives_save_and_load()
    {
        TitleScene();
        AudioSource music = Get<AudioSource>("AudioGuy");
        // musicOn is the button shown while music plays. Clicking it mutes, so the AudioGuy source
        // drops to 0 and musicOff takes its place.
        Commands.Click("musicOn");
        Assert.Equal(0f, music.volume);
        Assert.True(Shown("musicOff"));
        Assert.False(Shown("musicOn"));
        Assert.True(Game.current.MusicIsMuted);

        // Game.current is replaced before playing, so the mute found in Main one frame later
        // cannot come from the old object in memory.
        Game.current = new Game();
        Commands.Click("playButton");
        Frames(1);
        Assert.True(Game.current.MusicIsMuted);
        Assert.True(Shown("musicButtOff"));
        Assert.False(Shown("musicButtonOn"));

        Commands.Click("musicButtOff");
        Assert.Equal(0.5f, music.volume);
        Assert.False(Game.current.MusicIsMuted);
        // RestartGame and two frames rebuild the in-game buttons, which now show musicButtonOn for
        // the unmuted state.
        Get<GameUI>("GameUI").RestartGame();
        Frames(2);
        Assert.True(Shown("musicButtonOn"));
        Commands.Click("musicButtonOn");
        Assert.Equal(0f, music.volume);
        // The final mute is read back through a fresh Game and LoadGame, so the click must have
        // written it to the save.
        Game.current = new Game();
        SaveLoad.LoadGame();
        Assert.True(Game.current.MusicIsMuted);
    }

    [Fact]
    public void Play_games_sign_in_shows_the_buttons_a_refusal_hides_them_and_sign_out_ends_it()
    {
        TitleScene();
        Assert.True(Shown("leader"));
        Assert.True(Shown("achieve"));
        // The leaderboard and achievements buttons show their effect only as printed lines, so
        // Output captures what each click writes.
        Assert.Contains("leaderboard " + GPGSIds.leaderboard_kings_crossing_top_dawgs, Output(() => Commands.Click("leader")));
        Assert.Contains("achievements", Output(() => Commands.Click("achieve")));
        Commands.Click("OnLogOut");
        Assert.False(Social.localUser.authenticated);

        // With RefuseSignIn set, loading Title again leaves both Play Games buttons hidden.
        PlayGamesPlatform.RefuseSignIn = true;
        TitleScene();
        Assert.False(Shown("leader"));
        Assert.False(Shown("achieve"));
    }

    [Fact]
    public void Invites_view_opens_and_the_facebook_panel_returns_to_game_over()
    {
        MainScene();
        // gameOverPanel is hidden at first, so it is reached through Get's full list and switched
        // on by hand. This lets the test see ShowFacebook hide it and CloseFbPanel bring it back.
        Get("gameOverPanel").SetActive(true);
        Assert.Contains("invites view opened", Output(() => Commands.Click("ShowFacebook")));
        Assert.True(Shown("facbookPanel"));
        Assert.False(Shown("gameOverPanel"));
        Commands.Click("CloseFbPanel");
        Assert.False(Shown("facbookPanel"));
        Assert.True(Shown("gameOverPanel"));
    }

    [Fact]
    public void A_new_player_sees_the_tutorial_until_it_is_hidden()
    {
        MainScene();
        Assert.True(Shown("tutPanel"));
        Commands.Click("HideTut");
        Assert.False(Shown("tutPanel"));
        // A fresh Game and a reload of Main still leave the panel hidden, so hiding it outlives
        // the in-memory Game.
        Game.current = new Game();
        EngineHost.LoadScene("Main");
        Frames(1);
        Assert.False(Shown("tutPanel"));
    }

    [Fact]
    public void Level_manager_shows_loading_for_a_frame_then_the_scene_asked_for()
    {
        TitleScene();
        // Load shows the Loading scene, with its text set, on the next frame, and the requested
        // scene one frame after that. On the following frame no LevelManager object is found.
        LevelManager.Load("Main");
        Frames(1);
        Assert.Equal("Loading", EngineHost.SceneName);
        Assert.Equal("Loading...", Get<UnityEngine.UI.Text>("loadingText").text);
        Frames(1);
        Assert.Equal("Main", EngineHost.SceneName);
        Frames(1);
        Assert.Null(EngineHost.Find("LevelManager"));
    }

    [Fact]
    public void Store_closes_the_background_hides_and_the_music_object_is_kept()
    {
        MainScene();
        Assert.True(Shown("AudioGuy"));
        // goldPanel starts hidden, so it is switched on through Get first. Closing the store
        // leaves Background up, and only choosing colour 8 hides it.
        Get("goldPanel").SetActive(true);
        Commands.Click("CloseStore");
        Assert.False(Shown("goldPanel"));
        Assert.True(Shown("Background"));
        Commands.Click("selectColor8");
        Assert.False(Shown("Background"));
    }
}
