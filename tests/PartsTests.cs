/*
 * Tests single scripts apart from the full game. Build registers a throwaway scene whose setup
 * lambda creates just the objects one script needs, then loads it, so the script's lifecycle runs
 * under the engine host like any scene's. Each test then advances frames and reads the script's
 * public fields, the positions of the objects it moves, and what Game.current and the save file
 * hold. Near compares positions to within a thousandth of a unit, since tweened or accumulated
 * floats rarely land exactly.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class PartsTests : Harness
{
    static T Build<T>(Func<T> build)
    {
        T built = default(T);
        // The captured result is returned right after LoadScene, so the setup lambda must have run
        // inside that call.
        EngineHost.RegisterScene("Test", () => built = build());
        EngineHost.LoadScene("Test");
        return built;
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
    }

    static GameObject Make(string name, Vector3 position)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        return go;
    }

    [Fact]
    public void Saved_progress_comes_back_and_a_foreign_type_in_the_save_is_refused()
    {
        // Every field is given a value other than its fresh default, so each one that comes back
        // proves it went through SaveGame and LoadGame.
        Game.current.Gold = 321;
        Game.current.BestScore = 42;
        Game.current.PlayerNineOwn = true;
        Game.current.MusicIsMuted = true;
        Game.current.FiftyScored = true;
        Game.current.playerTicker = 5;
        SaveLoad.SaveGame();
        Game.current = new Game();
        SaveLoad.LoadGame();
        Assert.Equal(321, Game.current.Gold);
        Assert.Equal(42, Game.current.BestScore);
        Assert.True(Game.current.PlayerNineOwn);
        Assert.True(Game.current.MusicIsMuted);
        Assert.True(Game.current.FiftyScored);
        Assert.Equal(5, Game.current.playerTicker);

        // The save is overwritten with a serialized ArrayList, which is not the saved Game type;
        // LoadGame must throw SerializationException rather than accept it.
        using (FileStream file = File.Create(Application.persistentDataPath + "/SavedGame.dat"))
            new BinaryFormatter().Serialize(file, new System.Collections.ArrayList { 1 });
        Assert.Throws<SerializationException>(() => SaveLoad.LoadGame());
    }

    [Fact]
    public void Sound_manager_plays_each_clip_on_its_one_source_and_loops_the_grow_sound_until_stopped()
    {
        MainScene();
        // The sounds checked here all go through the single AudioSource mySources, so each call is
        // judged by that source's clip, playing, loop and volume.
        SoundManager sounds = SoundManager.GetInstance();
        sounds.MakeScoreSound();
        Assert.Same(sounds.scoreSound, sounds.mySources.clip);
        Assert.True(sounds.mySources.isPlaying);
        sounds.MakeGrowSound();
        Assert.True(sounds.mySources.loop);
        // Stopping the grow sound clears both playing and loop. Disabling and enabling set volume
        // 0 and 1, and enabling also leaves the click clip on the source.
        sounds.StopGrowSound();
        Assert.False(sounds.mySources.isPlaying || sounds.mySources.loop);
        sounds.DisableSound();
        Assert.Equal(0f, sounds.mySources.volume);
        sounds.EnableSound();
        Assert.Equal(1f, sounds.mySources.volume);
        Assert.Same(sounds.clickSound, sounds.mySources.clip);

        // Reloading Main must keep the first SoundManager, and only one object may carry a
        // SoundManager afterwards.
        EngineHost.LoadScene("Main");
        Frames(1);
        Assert.Same(sounds, SoundManager.GetInstance());
        Assert.Single(EngineHost.Objects, o => o.GetComponent<SoundManager>() != null);
    }

    static GameManager Manager()
    {
        return Build(() =>
        {
            // All five stands start at the origin and the only spawn point sits at (3, 1, 5). The
            // player's controller is disabled, and the manager writes into its fields.
            GameManager gm = new GameObject("GameManager").AddComponent<GameManager>();
            gm._standPrefab = Make("_standPrefab", Vector3.zero);
            gm._standTwo = Make("_standTwo", Vector3.zero);
            gm._standThree = Make("_standThree", Vector3.zero);
            gm._standFour = Make("_standFour", Vector3.zero);
            gm._standFive = Make("_standFive", Vector3.zero);
            gm.spawnPoints = new[] { Make("spawnPoints", new Vector3(3f, 1f, 5f)) };
            gm.Enemy = EngineHost.Prefab(new GameObject("Enemy"));
            gm.anim = gm.gameObject.AddComponent<Animator>();
            GameObject player = new GameObject("player");
            player.AddComponent<PlayerController>().enabled = false;
            gm.player = player.transform;
            return gm;
        });
    }

    [Fact]
    public void Game_manager_spawns_one_enemy_by_score_band_and_chance()
    {
        GameManager gm = Manager();
        Frames(1);
        // At score 5, no enemy appears even with a chance of 0.1.
        Game.current.Score = 5;
        gm.spawnChance = 0.1f;
        Frames(1);
        Assert.False(gm.spawned);
        // At score 7, a chance of 0.35 spawns nothing and 0.25 spawns one, so this band's
        // threshold lies between those two values.
        Game.current.Score = 7;
        gm.spawnChance = 0.35f;
        Frames(1);
        Assert.False(gm.spawned);
        gm.spawnChance = 0.25f;
        Frames(1);
        Assert.True(gm.spawned);
        GameObject enemy = EngineHost.Objects.Single(o => o.name == "Enemy(Clone)");
        Near(new Vector3(3f, 1f, 5f), enemy.transform.position);
        // The clone sits on the only spawn point, and raising the score to 12 adds no second
        // clone.
        Game.current.Score = 12;
        Frames(1);
        Assert.Single(EngineHost.Objects, o => o.name == "Enemy(Clone)");
    }

    [Fact]
    public void Game_manager_moves_a_stand_to_the_end_of_the_chain_and_sets_the_player_choice()
    {
        GameManager gm = Manager();
        Frames(1);
        // After the first frame, stands two to five lie along z with gaps of 10 to 23 units. The
        // first gap is measured from _standPrefab at 0, and each later gap from the stand before
        // it.
        float[] z = { gm._standTwo.transform.position.z, gm._standThree.transform.position.z, gm._standFour.transform.position.z, gm._standFive.transform.position.z };
        for (int i = 0; i < 4; i++) Assert.InRange(z[i] - (i == 0 ? 0f : z[i - 1]), 10f, 23f);
        // Setting _twoStand moves _standPrefab 10 to 24 units past _standFive, at y -0.07, and
        // gives that position to the player as _targetTrans1. Setting _threeStand then moves
        // _standTwo past it in the same way.
        gm._twoStand = true;
        Frames(1);
        Vector3 moved = gm._standPrefab.transform.position;
        Assert.InRange(moved.z - z[3], 10f, 24f);
        Assert.Equal(-0.07f, moved.y);
        PlayerController pC = gm.player.GetComponent<PlayerController>();
        Assert.Equal(moved, pC._targetTrans1);
        gm._threeStand = true;
        Frames(1);
        Assert.InRange(gm._standTwo.transform.position.z - moved.z, 10f, 24f);

        // PlayerTwoPlay sets player2 and clears player1 on the animator, and makes _standPrefab
        // the player's current stand. PlayerOnePlay flips the two flags back.
        gm.PlayerTwoPlay();
        Assert.True(gm.anim.GetBool("player2") && !gm.anim.GetBool("player1"));
        Assert.Same(gm._standPrefab, pC._currentStand);
        gm.PlayerOnePlay();
        Assert.True(gm.anim.GetBool("player1") && !gm.anim.GetBool("player2"));
    }

    [Fact]
    public void Moving_enemy_bobs_up_to_two_units_and_dies_on_the_enemy_collider_and_a_fireball_launches()
    {
        // The enemy starts at y 1 with speed 0.5. The fireball sits 50 units away with gravity
        // off, so only its launch can change its velocity.
        var parts = Build(() =>
        {
            GameObject enemy = Make("enemy", new Vector3(0f, 1f, 0f));
            MovingEnemy moving = enemy.AddComponent<MovingEnemy>();
            moving.speed = 0.5f;
            enemy.AddComponent<BoxCollider>();
            GameObject ball = Make("ball", new Vector3(50f, 0f, 0f));
            ball.AddComponent<FireBall>();
            ball.AddComponent<BoxCollider>();
            ball.AddComponent<Rigidbody>().useGravity = false;
            return (enemy, ball);
        });
        // Trace: y is 2 after 60 frames and 3 after 120, two units above the start.
        Frames(60);
        Assert.Equal(2f, parts.enemy.transform.position.y, 2);
        Frames(60);
        Assert.Equal(3f, parts.enemy.transform.position.y, 2);

        // EnemyCollider is placed where the enemy now is, and FireBallCollider on the ball. Two
        // frames later the enemy is destroyed and the ball moves up at 30.
        Make("EnemyCollider", new Vector3(0f, 3f, 0f)).AddComponent<BoxCollider>().tag = "EnemyCollider";
        Make("FireBallCollider", new Vector3(50f, 0f, 0f)).AddComponent<BoxCollider>().tag = "FireBallCollider";
        Frames(2);
        Assert.False(parts.enemy);
        Near(new Vector3(0f, 30f, 0f), parts.ball.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void Stand_tweens_move_it_to_the_start_by_a_distance_and_away_to_be_destroyed()
    {
        Stand[] stands = Build(() =>
        {
            // A MainCamera-tagged camera exists because the expected end point derives from the
            // screen width. Each stand starts at z 10 with a collider 2 units deep.
            GameObject camera = new GameObject("camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            return Enumerable.Range(0, 4).Select(i =>
            {
                GameObject go = Make("stand" + i, new Vector3(0f, 0f, 10f));
                go.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 2f);
                return go.AddComponent<Stand>();
            }).ToArray();
        });
        Frames(1);
        // screenWidth is 2 × (1080 / 1920) × 5 = 5.625, so MoveToStart is expected to end at
        // -5.625 / 2 + 1 = -1.8125.
        float screenWidth = 2f * (1080f / 1920f) * 5f;
        stands[0].MoveToStart();
        stands[1].MoveDistance(3f);
        stands[2].MoveDistance(20f);
        stands[3].MoveToDestroy();
        Frames(15);
        // At 15 frames the three-unit move from 10 is still under way, strictly between its ends;
        // by 35 frames it has reached 7. A move of 20 and MoveToDestroy both end with the stand
        // destroyed.
        Assert.InRange(stands[1].transform.position.z, 7.01f, 9.9f);
        Frames(20);
        Assert.Equal(-screenWidth / 2f + 1f, stands[0].transform.position.z, 3);
        Assert.Equal(7f, stands[1].transform.position.z, 3);
        Assert.True(stands[0] && stands[1]);
        Assert.False(stands[2]);
        Assert.False(stands[3]);
    }

    [Fact]
    public void Basics_and_sequences_tween_their_targets_and_loop_back()
    {
        var targets = Build(() =>
        {
            Basics basics = new GameObject("Basics").AddComponent<Basics>();
            basics.cubeA = new GameObject("cubeA").transform;
            basics.cubeB = new GameObject("cubeB").transform;
            Sequences sequences = new GameObject("Sequences").AddComponent<Sequences>();
            sequences.target = new GameObject("target").transform;
            return (basics.cubeA, basics.cubeB, sequences.target);
        });
        // By frame 61 both cubes reach (-2, 2, 0). By frame 121 the target has reached (4, 2, 0),
        // yaw 135 and y scale 0.2, and cubeA is back at the origin. By 241 the target is home with
        // y scale 1, and it is there again at 486.
        Frames(61);
        Near(new Vector3(-2f, 2f, 0f), targets.cubeA.position);
        Near(new Vector3(-2f, 2f, 0f), targets.cubeB.position);
        Frames(60);
        Near(new Vector3(4f, 2f, 0f), targets.target.position);
        Assert.Equal(135f, targets.target.eulerAngles.y, 2);
        Assert.Equal(0.2f, targets.target.localScale.y, 3);
        Near(Vector3.zero, targets.cubeA.position);
        Frames(120);
        Near(Vector3.zero, targets.target.position);
        Assert.Equal(1f, targets.target.localScale.y, 3);
        Frames(245);
        Near(Vector3.zero, targets.target.position);
    }
}
