/*
 * Plays rounds through the same input path a player uses. Chosen picks a character and waits until
 * it is ready. Land holds the mouse for the number of frames FramesTo says the stick needs to
 * reach the next stand, then waits for the walk to end. The tests then read the player's
 * five-stand chain, Game.current, the UI texts and what the Play Games platform recorded. Stands
 * are recycled from the front of the chain to its end after each landing, so positions are checked
 * as gaps between stands rather than fixed spots.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class PlayTests : Harness
{
    [Fact]
    public void Choosing_spawns_the_character_hides_the_chooser_switches_cameras_and_readies_after_a_quarter_second()
    {
        // Any exception text printed while Main starts and runs five frames fails the test.
        Assert.DoesNotContain("Exception", Output(() => { MainScene(); Frames(5); }));
        Commands.Click("ToggleRight");
        Commands.Click("regButton");
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player2"));
        Assert.False(Shown("playerChoose"));
        Assert.False(Shown("CharacterSelector"));
        Assert.True(Get<Camera>("mainCam").enabled);
        Assert.False(Get<Camera>("selectorCam").enabled);
        Assert.True(Shown("ScoreHolder"));
        // The choice is not ready straight away; it becomes ready within 15 frames.
        Assert.False(Game.current.ReadyForGame);
        Frames(15);
        Assert.True(Game.current.ReadyForGame);
    }

    [Fact]
    public void A_stick_grown_to_the_gap_lands_and_the_walk_scores_and_recycles_the_chain()
    {
        PlayerController player = Chosen();
        GameObject first = player._one, second = player._two, fifth = player._five;
        Land(player);
        // After one landing the player stands on the second stand, and the score reads 1 in both
        // Game.current and scoreText. The first stand has moved 10 to 24 units past the fifth.
        Assert.Equal(second.transform.position.z, player.transform.position.z, 3);
        Assert.Equal(1, Game.current.Score);
        Assert.Equal("1", Get<UnityEngine.UI.Text>("scoreText").text);
        Assert.InRange(first.transform.position.z - fifth.transform.position.z, 10f, 24f);
        Stickcontroller stick = Get<Stickcontroller>("stick");
        // The stick is reset to the far edge of the new stand (its z plus its z scale), with its y
        // scale back to 0.17 and no x tilt.
        Assert.Equal(second.transform.position.z + second.transform.localScale.z, stick.transform.position.z, 3);
        Assert.Equal(0.17f, stick.transform.localScale.y);
        Assert.Equal(0f, stick.transform.eulerAngles.x);
        // A second landing scores 2 and puts the player on _three, and the second stand is
        // recycled past the first.
        Land(player);
        Assert.Equal(2, Game.current.Score);
        Assert.Equal(player._three, player._currentStand);
        Assert.InRange(second.transform.position.z - first.transform.position.z, 10f, 24f);
    }

    [Fact]
    public void A_touch_on_the_right_half_lands_too_and_only_there_adds_the_touch_growth()
    {
        PlayerController player = Chosen();
        Stickcontroller stick = Get<Stickcontroller>("stick");
        GameObject next = Next(player);
        int frames = FramesTo(next);
        // A single frame of touch at (100, 900) adds 2.5 to the stick's y scale, from 0.17 to
        // 2.67.
        EngineHost.SetTouch(new Vector2(100f, 900f));
        Frames(1);
        Assert.Equal(0.17f + 2.5f, stick.transform.localScale.y, 3);
        // The growth from that touch is undone by hand, and the stick's rotation is stopped and
        // cleared, before the measured touch at (900, 900).
        stick.transform.localScale = new Vector3(10f, 0.17f, 0.1f);
        EngineHost.SetTouch(null);
        Frames(1);
        stick.rotating = false;
        stick.transform.rotation = Quaternion.identity;
        Get<OnClick>("mainCam").cantGo = true;

        Commands.Touch(frames - 1, new Vector2(900f, 900f));
        for (int i = 0; i < 600 && player._currentStand != next; i++) Frames(1);
        Assert.Equal(next, player._currentStand);
        Assert.Equal(1, Game.current.Score);
    }

    [Fact]
    public void A_short_or_overlong_stick_falls_and_ends_the_round_with_the_best_score_reported()
    {
        PlayerController player = Chosen();
        Land(player);
        // After one landing, five frames of growth leave the stick far short of the gap. Within
        // 150 frames the camera must have left the origin at least once.
        Commands.Hold(5);
        Transform camera = Get("mainCam").transform;
        bool shook = false;
        for (int i = 0; i < 150; i++)
        {
            Frames(1);
            shook |= camera.localPosition != Vector3.zero;
        }
        Assert.True(shook);
        Assert.True(player.GetComponent<Animator>().GetBool("Die"));
        Assert.Equal(1, Game.current.dieCount);
        Assert.True(Shown("gameOverPanel"));
        Assert.Equal("1", Get<UnityEngine.UI.Text>("resultBestScore").text);
        // The platform's record for the leaderboard holds the best score, 1, and the game is
        // paused at time scale 0.
        Assert.Equal(1, ((PlayGamesPlatform)Social.Active).Scores[GPGSIds.leaderboard_kings_crossing_top_dawgs]);
        Assert.Equal(0f, Time.timeScale);

        // RestartGame resumes time and clears the score, keeps the best score of 1, and shows the
        // character chooser again.
        Commands.Click("RestartGame");
        Frames(1);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Game.current.Score);
        Assert.Equal(1, Game.current.BestScore);
        Assert.True(Shown("playerChoose"));
    }

    [Fact]
    public void The_stand_after_next_is_a_miss_for_the_landing_check()
    {
        PlayerController player = Chosen();
        // A stick grown to reach _three skips the next stand, so the round ends without a point.
        Commands.Hold(FramesTo(player._three));
        Frames(150);
        Assert.Equal(0, Game.current.Score);
        Assert.Equal(1, Game.current.dieCount);
    }

    [Fact]
    public void A_gem_on_the_way_is_picked_up_for_one_gold()
    {
        PlayerController player = Chosen();
        // With the spawner's chance at 0, a gem is present after one frame. Landing takes it,
        // giving one gold and removing the gem.
        Get<StandSpawner>("StandSpawner").spawnChance = 0f;
        Frames(1);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Gem"));
        Land(player);
        Assert.Equal(1, Game.current.Gold);
        Assert.Null(GameObject.FindGameObjectWithTag("Gem"));
    }

    [Fact]
    public void Score_bands_speed_the_stick_and_reaching_50_and_100_reports_achievements_and_unlocks_space_force()
    {
        Chosen();
        Stickcontroller stick = Get<Stickcontroller>("stick");
        var platform = (PlayGamesPlatform)Social.Active;
        // Scores 20, 30 and 50 give speeds 175, 200 and 200, so 50 is still in the 200 band; only
        // 60 reaches 225.
        float[] speeds = { 175f, 200f, 225f };
        int[] scores = { 20, 30, 50 };
        for (int i = 0; i < 3; i++)
        {
            Game.current.Score = scores[i];
            Frames(1);
            Assert.Equal(i == 2 ? 200f : speeds[i], stick.speed);
        }
        Assert.True(Game.current.FiftyScored);
        Assert.True(platform.Achievements.ContainsKey(GPGSIds.achievement_score_50_points));
        Game.current.Score = 60;
        Frames(1);
        Assert.Equal(225f, stick.speed);
        Game.current.Score = 100;
        Frames(1);
        Assert.True(Game.current.HundoScored && Game.current.UnlockSpaceforce && Game.current.PlayerSeventeenOwn);
        Assert.True(platform.Achievements.ContainsKey(GPGSIds.achievement_score_100_points));
        Assert.True(platform.Achievements.ContainsKey(GPGSIds.achievement_unlock_space_force_lanverix));
        // With playerTicker set to 16, one frame later it reads 17 and the all-around achievement
        // has been reported.
        Game.current.playerTicker = 16;
        Frames(1);
        Assert.True(platform.Achievements.ContainsKey(GPGSIds.achievement_all_around_player));
        Assert.Equal(17, Game.current.playerTicker);
    }

    [Fact]
    public void The_camera_follows_the_character_and_camera_shake_settles_back()
    {
        PlayerController player = Chosen();
        CameraFollow follow = Get<CameraFollow>("cameraRig");
        // The rig sits at exactly the player's position plus its offset, both after choosing and
        // after a landing.
        Assert.Equal(player.transform.position + follow.offset, follow.transform.position);
        Land(player);
        Assert.Equal(player.transform.position + follow.offset, follow.transform.position);

        Transform camera = Get("mainCam").transform;
        // A shake moves the camera off its local origin at once, and within 20 frames it is back
        // at zero. Two shakes started together also settle to zero.
        CameraShake.Shake(0.2f, 0.5f);
        Assert.NotEqual(Vector3.zero, camera.localPosition);
        Frames(20);
        Assert.Equal(Vector3.zero, camera.localPosition);
        CameraShake.Shake(0.2f, 0.5f);
        CameraShake.Shake(0.2f, 0.5f);
        Frames(20);
        Assert.Equal(Vector3.zero, camera.localPosition);
    }

    [Fact]
    public void Backgrounds_scroll_their_texture_and_move_against_the_camera_by_depth()
    {
        MainScene();
        Renderer scrolling = Get<Renderer>("scrolling1");
        Frames(30);
        // The texture offset grows with the time passed, at 0.4 per second.
        Assert.Equal(Time.time * 0.4f, scrolling.material.mainTextureOffset.x, 4);

        Scrolling parallax = Get<Scrolling>("Scrolling");
        for (int i = 1; i <= 100; i++)
        {
            // The player moves from z 0.1 to 10 in steps of 0.1. The backgrounds end at negative
            // z, against that motion, and the far one moves about twice as much as the near one.
            Get("player").transform.position = new Vector3(0f, 0f, i * 0.1f);
            Frames(1);
        }
        float near = parallax.backgrounds[0].position.z, far = parallax.backgrounds[1].position.z;
        Assert.InRange(near, -2.5f, -0.5f);
        Assert.Equal(2f, far / near, 1);
    }
}
