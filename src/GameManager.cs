/*
 * Lays out five stands in a chain along the z axis at start-up, then recycles them one at a time:
 * when another component raises a stand flag, Update moves the matching stand ahead of the stand
 * before it in the ring, writes the new position into the cached PlayerController and clears the
 * flag. Separately, it may spawn one enemy once the shared Game.current score enters a band, using
 * a chance rolled in Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : Singleton<GameManager>
{

    public GameObject[] locations1;
    public GameObject[] locations2;
    public float distanceMax = 15;

    public GameObject _standPrefab;
    public GameObject _standTwo;
    public GameObject _standThree;
    public GameObject _standFour;
    public GameObject _standFive;

    public GameObject _currentStand;

    public float distance = 10;

    public GameObject Enemy;
    public GameObject[] spawnPoints;

    public GameObject fireBall;

    public GameUI gUI;
    PlayerController pC;

    public float enemyCount;
    /// <summary>
    /// Rolled by PercentageChance to a value from 0.1 to 1, and each score band spawns only below
    /// its threshold: a roll of 0.35 fails the 0.2 and 0.3 bands and first spawns at a score of 11
    /// to 19.
    /// </summary>
    public float spawnChance;

    public Transform origPos;
    public Transform player;

    /// <summary>
    /// Each flag moves the stand before its name in the ring: _twoStand moves _standPrefab,
    /// _threeStand moves _standTwo, and _oneStand moves _standFive.
    /// </summary>
    public bool _oneStand;
    public bool _twoStand;
    public bool _threeStand;
    public bool _fourStand;
    public bool _fiveStand;

    /// <summary>
    /// Cleared only in Start, so Update spawns at most one enemy per scene load.
    /// </summary>
    public bool spawned;


    public Animator anim;


    // Use this for initialization
    void Start()

    {
        Game.current.ReadyForGame = false;
        PercentageChance();
        _currentStand = _standPrefab;
        // Cached because Update writes recycled stand positions into this controller's target
        // fields.
        pC = player.GetComponent<PlayerController>();
        spawned = false;

        // The order matters because each line reads the position set just above it. Each stand
        // keeps the first stand's x, sits at height -0.07 and moves 10 to 23 further along z,
        // since the int Range excludes 24. For example, with the first stand at z 0 and gaps of
        // 12, 20, 10 and 15, stands two to five land at z 12, 32, 42 and 57.
        _standTwo.transform.position = new Vector3(_standPrefab.transform.position.x, -0.07f, _standPrefab.transform.position.z + UnityEngine.Random.Range(10, 24));
        _standTwo.transform.localScale = new Vector3(_standTwo.transform.localScale.x, _standTwo.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
        _standThree.transform.position = new Vector3(_standTwo.transform.position.x, -0.07f, _standTwo.transform.position.z + UnityEngine.Random.Range(10, 24));
        _standThree.transform.localScale = new Vector3(_standThree.transform.localScale.x, _standThree.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
        _standFour.transform.position = new Vector3(_standThree.transform.position.x, -0.07f, _standThree.transform.position.z + UnityEngine.Random.Range(10, 24));
        _standFour.transform.localScale = new Vector3(_standFour.transform.localScale.x, _standFour.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
        _standFive.transform.position = new Vector3(_standFour.transform.position.x, -0.07f, _standFour.transform.position.z + UnityEngine.Random.Range(10, 24));
        _standFive.transform.localScale = new Vector3(_standFive.transform.localScale.x, _standFive.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
    }

    // Update is called once per frame
    void Update()
    {

        // The bands exclude both ends, so scores 2 to 4, 6 to 9 and 11 to 19 can spawn, but 1, 5,
        // 10 and 20 upward cannot.
        if (Game.current.Score > 1 && Game.current.Score < 5 && spawned == false && spawnChance < .2f)
        {
            Debug.Log("spawning enemies");
            // The int Range excludes its upper bound, so every index of spawnPoints can be picked,
            // and the array must not be empty.
            Transform spawnpoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)].transform;
            Quaternion _spawnRot = Quaternion.identity;
            Instantiate(Enemy, spawnpoint.position, _spawnRot);
            spawned = true;
        }
        if (Game.current.Score > 5 && Game.current.Score < 10 && spawned == false && spawnChance < .3f)
        {
            Debug.Log("spawning enemies");
            Transform spawnpoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)].transform;
            Quaternion _spawnRot = Quaternion.identity;
            Instantiate(Enemy, spawnpoint.position, _spawnRot);
            spawned = true;
        }
        if (Game.current.Score > 10 && Game.current.Score < 20 && spawned == false && spawnChance < .4f)
        {
            Debug.Log("spawning enemies");
            Transform spawnpoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)].transform;
            Quaternion _spawnRot = Quaternion.identity;
            Instantiate(Enemy, spawnpoint.position, _spawnRot);
            spawned = true;
        }
        // The blocks run in the order two, three, four, five, one, and each one reads its
        // predecessor's current position. Stands must therefore be recycled in ring order for the
        // chain to keep advancing. The gap here is 10 to 24.
        if (_twoStand == true)
        {
            _standPrefab.transform.position = new Vector3(_standFive.transform.position.x, -0.07f, _standFive.transform.position.z + UnityEngine.Random.Range(10, 25));
            _standPrefab.transform.localScale = new Vector3(_standPrefab.transform.localScale.x, _standPrefab.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
            // The target field is numbered after the stand that moved, not after the flag.
            pC._targetTrans1 = _standPrefab.transform.position;
            _twoStand = false;



        }
        if (_threeStand == true)
        {
            _standTwo.transform.position = new Vector3(_standPrefab.transform.position.x, -0.07f, _standPrefab.transform.position.z + UnityEngine.Random.Range(10, 25));
            _standTwo.transform.localScale = new Vector3(_standTwo.transform.localScale.x, _standTwo.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
            pC._targetTrans2 = _standTwo.transform.position;
            _threeStand = false;



        }
        if (_fourStand == true)
        {
            _standThree.transform.position = new Vector3(_standTwo.transform.position.x, -0.07f, _standTwo.transform.position.z + UnityEngine.Random.Range(10, 25));
            _standThree.transform.localScale = new Vector3(_standThree.transform.localScale.x, _standThree.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
            pC._targetTrans3 = _standThree.transform.position;
            _fourStand = false;



        }
        if (_fiveStand == true)
        {
            _standFour.transform.position = new Vector3(_standThree.transform.position.x, -0.07f, _standThree.transform.position.z + UnityEngine.Random.Range(10, 25));
            _standFour.transform.localScale = new Vector3(_standFour.transform.localScale.x, _standFour.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
            pC._targetTrans4 = _standFour.transform.position;
            _fiveStand = false;



        }
        if (_oneStand == true)
        {
            _standFive.transform.position = new Vector3(_standFour.transform.position.x, -0.07f, _standFour.transform.position.z + UnityEngine.Random.Range(10, 25));
            _standFive.transform.localScale = new Vector3(_standFive.transform.localScale.x, _standFive.transform.localScale.y, UnityEngine.Random.Range(.75f, 3));
            pC._targetTrans5 = _standFive.transform.position;
            _oneStand = false;



        }
    }
    public void PercentageChance()
    {
        spawnChance = UnityEngine.Random.Range(.1f, 1f);
    }

    /// <summary>
    /// Sets player one's animator bool and clears player two's; PlayerTwoPlay does the reverse, and
    /// both start on the first stand.
    /// </summary>
    public void PlayerOnePlay()
    {
        anim.SetBool("player1", true);
        anim.SetBool("player2", false);
        pC._currentStand = _standPrefab;

    }
    public void PlayerTwoPlay()
    {
        anim.SetBool("player1", false);
        anim.SetBool("player2", true);
        pC._currentStand = _standPrefab;

    }

}
