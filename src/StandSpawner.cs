/*
 * Runs the game scene's setup and the per-frame checks for a row of five platforms (stands) laid
 * out along the z axis. Start places four stands in a chain ahead of the first. Each Update, any
 * set stand flag moves one stand to the far end and writes its new position into the chosen
 * character's PlayerController target fields. In the same Update, a gem may be spawned when the
 * character stands exactly on one of those targets. The character-select buttons call the Spawn
 * methods, which set one character flag in Game.current, create that character, and after 0.25 s
 * mark the game ready and save.
 */
using UnityEngine;
using UnityEngine.UI;

public class StandSpawner : MonoBehaviour {

	/// <summary>
	/// Hidden in Awake and shown again by whichever Spawn method runs, so it stays off until a
	/// character has been chosen.
	/// </summary>
	public GameObject ScoreHolder;
	public GameObject[] locations1;
	public GameObject[] locations2;
	/// <summary>
	/// First of the five stands. Start chains the other four in front of it, and Update moves it
	/// past _standFive when _twoStand is set, copying its new position into pC._targetTrans1.
	/// </summary>
	public GameObject _standPrefab;
	public GameUI gUI;
	/// <summary>
	/// Stands two to five, each placed 10 or more units further along z than the one before. Their
	/// positions feed pC._targetTrans2 to _targetTrans5 when Update moves them.
	/// </summary>
	public GameObject _standTwo;
	public GameObject _standThree;
	public GameObject _standFour;
	public GameObject _standFive;
	public float enemyCount;
	/// <summary>
	/// Set to _standPrefab in Start; nothing else in this class reads or changes it.
	/// </summary>
	public GameObject _currentStand;
	/// <summary>
	/// PlayerController of the chosen character, fetched again by tag every Update. Its
	/// _targetTrans1 to _targetTrans5 are both read by the gem check and overwritten when a stand
	/// moves.
	/// </summary>
	private PlayerController pC;
	public Transform origPos;
	public Transform player;
	public GameObject Enemy;
	/// <summary>
	/// Gem spawn points for stands one to five, matched by number to _targetTrans1 to
	/// _targetTrans5. An empty array makes Random.Range(0, 0) return 0, and indexing element 0 then
	/// throws, so each array needs at least one entry before a gem can spawn at its stand.
	/// </summary>
	public GameObject[] spawnPoints1;
	public GameObject[] spawnPoints2;
	public GameObject[] spawnPoints3;
	public GameObject[] spawnPoints4;
	public GameObject[] spawnPoints5;
	/// <summary>
	/// Gem prefab. Its rotation is copied into Rotation in Awake, and every spawned gem uses that
	/// copy.
	/// </summary>
	public GameObject Gem;

	/// <summary>
	/// Stand-move requests. This class only reads and clears these flags: each one that is true
	/// moves one stand on the next Update and is then reset to false, so a request is handled once.
	/// </summary>
	public bool _oneStand;
	public bool _twoStand;
	public bool _threeStand;
	public bool _fourStand;
	public bool _fiveStand;

	public float distance = 10f;
	public float distanceMax = 15f;
	public GameObject fireBall;
	public bool spawned;
	/// <summary>
	/// Rolled by PercentageChance into the range 0 to 5. A gem spawns only while it is below 1.
	/// </summary>
	public float spawnChance;
	/// <summary>
	/// Copy of the Gem prefab's rotation, taken in Awake.
	/// </summary>
	public Quaternion Rotation;

	/// <summary>
	/// Character prefabs, one for each Spawn method below, matched by number (playerOne is used by
	/// SpawnPlayerOne, playerEighteen by SpawnEighteen).
	/// </summary>
	public GameObject playerOne;
	public GameObject playerTwo;
	public GameObject playerThree;
	public GameObject playerFour;
	public GameObject playerFive;
	public GameObject playerSix;
	public GameObject playerSeven;
	public GameObject playerEight;
	public GameObject playerNine;
	public GameObject playerTen;
	public GameObject playerEleven;
	public GameObject playerTwelve;
	public GameObject playerThirteen;
	public GameObject playerFourteen;
	public GameObject playerFifteen;
	public GameObject playerSixteen;
	public GameObject playerSeventeen;
	public GameObject playerEighteen;

	/// <summary>
	/// Scene instance of the chosen character, found by tag in Update. It stays null until a
	/// character flag is true, and the gem check uses that null as its gate.
	/// </summary>
	public GameObject _playerGuy;
	/// <summary>
	/// Character-select UI, hidden by each Spawn method once a choice is made.
	/// </summary>
	public GameObject playerChoose;

	/// <summary>
	/// Runs before Start and resets the shared Game.current state, so a character chosen in an
	/// earlier session is not picked up by Update before the player chooses again.
	/// </summary>
	void Awake(){
		
		Rotation = Gem.transform.rotation;
		// Score display is off until a Spawn method turns it back on.
		ScoreHolder.SetActive (false);
		// Cleared here and set true only by WaitForPlaying, 0.25 s after a character is spawned.
		Game.current.ReadyForGame = false;

		// All eighteen character flags go false, so every tag lookup in Update is skipped and
		// _playerGuy stays null until a Spawn method sets one flag.
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;
		Game.current.PlayerEighteen = false;

	}

	// Use this for initialization
	void Start () {
		// First roll of spawnChance. Stands one, two and four never roll it again, so this value
		// decides whether a gem can appear there.
		PercentageChance ();
		// Allows one gem to be spawned; the Update check sets this back to true once a gem exists.
		Game.current.gemIsSpawned = false;
        _currentStand = _standPrefab;
		spawned = false;

        // Stands are chained: each takes the previous stand's x, a fixed y of -2, and the previous
        // z plus the int overload of Random.Range(10,24), which excludes 24 and so gives 10 to 23.
        // Example: first stand at z 0, then 15 gives z 15, then 12 gives z 27.
        _standTwo.transform.position = new Vector3 (_standPrefab.transform.position.x, -2, _standPrefab.transform.position.z + Random.Range(10,24));
		// Only the z scale (depth along the row) is randomised, anywhere from 0.5 to 2.0
		// inclusive. x and y scale keep their current values.
		_standTwo.transform.localScale = new Vector3 (_standTwo.transform.localScale.x, _standTwo.transform.localScale.y, Random.Range (0.5f, 2.0f));

		// Uses _standTwo's position that was just set, so the order of these blocks matters:
		// reordering them would chain from stale positions.
		_standThree.transform.position = new Vector3 (_standTwo.transform.position.x, -2, _standTwo.transform.position.z + Random.Range(10,24));
		_standThree.transform.localScale = new Vector3 (_standThree.transform.localScale.x, _standThree.transform.localScale.y, Random.Range (0.5f, 2.0f));

        // Same chaining rule, with _standThree as the anchor.
        _standFour.transform.position = new Vector3(_standThree.transform.position.x, -2, _standThree.transform.position.z + Random.Range(10, 24));
        _standFour.transform.localScale = new Vector3(_standFour.transform.localScale.x, _standFour.transform.localScale.y, Random.Range(0.5f, 2.0f));

        // Last stand in the chain. In Update, _twoStand later moves the first stand past this one.
        _standFive.transform.position = new Vector3(_standFour.transform.position.x, -2, _standFour.transform.position.z + Random.Range(10, 24));
        _standFive.transform.localScale = new Vector3(_standFive.transform.localScale.x, _standFive.transform.localScale.y, Random.Range(0.5f, 2.0f));
    }
	
	// Update is called once per frame
	void Update(){

		// Each check looks up the character by its matching tag, Player1 to Player18. Both pC and
		// _playerGuy are refreshed every frame, and if more than one flag were true, the later
		// check in this list would win.
		if (Game.current.PlayerOne) {
			pC = GameObject.FindGameObjectWithTag ("Player1").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player1");
		}
		if (Game.current.PlayerTwo) {
			pC = GameObject.FindGameObjectWithTag ("Player2").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player2");
		}
		if (Game.current.PlayerThree) {
			pC = GameObject.FindGameObjectWithTag ("Player3").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player3");
		}
		if (Game.current.PlayerFour) {
			pC = GameObject.FindGameObjectWithTag ("Player4").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player4");
		}
		if (Game.current.PlayerFive) {
			pC = GameObject.FindGameObjectWithTag ("Player5").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player5");
		}
		if (Game.current.PlayerSix) {
			pC = GameObject.FindGameObjectWithTag ("Player6").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player6");
		}
		if (Game.current.PlayerSeven) {
			pC = GameObject.FindGameObjectWithTag ("Player7").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player7");
		}
		if (Game.current.PlayerEight) {
			pC = GameObject.FindGameObjectWithTag ("Player8").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player8");
		}
		if (Game.current.PlayerNine) {
			pC = GameObject.FindGameObjectWithTag ("Player9").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player9");
		}
		if (Game.current.PlayerTen) {
			pC = GameObject.FindGameObjectWithTag ("Player10").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player10");
		}
		if (Game.current.PlayerEleven) {
			pC = GameObject.FindGameObjectWithTag ("Player11").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player11");
		}
		if (Game.current.PlayerTwelve) {
			pC = GameObject.FindGameObjectWithTag ("Player12").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player12");
		}
		if (Game.current.PlayerThirteen) {
			pC = GameObject.FindGameObjectWithTag ("Player13").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player13");
		}
		if (Game.current.PlayerFourteen) {
			pC = GameObject.FindGameObjectWithTag ("Player14").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player14");
		}
		if (Game.current.PlayerFifteen) {
			pC = GameObject.FindGameObjectWithTag ("Player15").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player15");
		}
		if (Game.current.PlayerSixteen) {
			pC = GameObject.FindGameObjectWithTag ("Player16").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player16");
		}
		if (Game.current.PlayerSeventeen) {
			pC = GameObject.FindGameObjectWithTag ("Player17").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player17");
		}
		if (Game.current.PlayerEighteen) {
			pC = GameObject.FindGameObjectWithTag ("Player18").GetComponent<PlayerController>();
			_playerGuy = GameObject.FindGameObjectWithTag ("Player18");
		}
		
		// The gem check needs pC and _playerGuy, and those are set only after a character flag has
		// turned true, so it waits until one has.
		if (!Game.current.gemIsSpawned && _playerGuy != null) {
			// Unity's Vector3 == uses a tiny tolerance, so this is true only when the character is
			// at the target point, not merely near it. Each block pairs one target with its own
			// spawn-point array.
			if (_playerGuy.transform.position == pC._targetTrans1) {
				// Example: if PercentageChance rolled 3.2, no gem spawns here. Nothing in this
				// block rolls again, so the value holds until PercentageChance runs once more.
				if (spawnChance < 1) {
					// The int overload's upper bound is exclusive, so any element from 0 to Length
					// - 1 can be picked.
					Transform iSpawn = spawnPoints1 [Random.Range (0, spawnPoints1.Length)].transform;
					// The gem is created at the spawn point's position but uses the rotation saved
					// in Awake, not the spawn point's rotation.
					Instantiate (Gem, iSpawn.position, Rotation);
					// Once this is true, the outer condition fails on later frames, so no more
					// gems spawn until something else sets it back to false.
					Game.current.gemIsSpawned = true;
					// Persists the state through SaveLoad right after the gem appears.
					SaveLoad.SaveGame();
				}
			} 
			// Second stand, drawing from spawnPoints2 when the character is at _targetTrans2.
			if(_playerGuy.transform.position == pC._targetTrans2){
				if (spawnChance < 1) {
					Transform iSpawn = spawnPoints2 [Random.Range (0, spawnPoints2.Length)].transform;
					Instantiate (Gem, iSpawn.position, Rotation);
					Game.current.gemIsSpawned = true;
					SaveLoad.SaveGame();
				}
			} 
			// Third stand, drawing from spawnPoints3 when the character is at _targetTrans3.
			if(_playerGuy.transform.position == pC._targetTrans3){
				if (spawnChance < 1) {
					Transform iSpawn = spawnPoints3 [Random.Range (0, spawnPoints3.Length)].transform;
					Instantiate (Gem, iSpawn.position, Rotation);
					Game.current.gemIsSpawned = true;
					// Unlike stands one, two and four, a gem here re-rolls spawnChance, so the
					// next gem's odds come from a fresh roll.
					PercentageChance ();
					SaveLoad.SaveGame();
				}
			} 
			// Fourth stand, drawing from spawnPoints4 when the character is at _targetTrans4.
			if(_playerGuy.transform.position == pC._targetTrans4){
				if (spawnChance < 1) {
					Transform iSpawn = spawnPoints4 [Random.Range (0, spawnPoints4.Length)].transform;
					Instantiate (Gem, iSpawn.position, Rotation);
					Game.current.gemIsSpawned = true;
					SaveLoad.SaveGame();
				}
			} 
			// Fifth stand, drawing from spawnPoints5 when the character is at _targetTrans5.
			if(_playerGuy.transform.position == pC._targetTrans5){
				if (spawnChance < 1) {
					Transform iSpawn = spawnPoints5 [Random.Range (0, spawnPoints5.Length)].transform;
					Instantiate (Gem, iSpawn.position, Rotation);
					Game.current.gemIsSpawned = true;
					// Re-rolls spawnChance after a gem here, the same as stand three.
					PercentageChance ();
					SaveLoad.SaveGame();
				}
			}
		} 
			

		

		// Moves the first stand past _standFive, using Random.Range(10,25), which gives 10 to 24.
		// Example: _standFive at z 60 and a roll of 18 puts it at z 78. The blocks run in this
		// order in one frame, so a later block chains from a stand this frame has already moved.
		if (_twoStand)
		{
			_standPrefab.transform.position = new Vector3 (_standFive.transform.position.x, -2, _standFive.transform.position.z + Random.Range (10, 25));
			_standPrefab.transform.localScale = new Vector3(_standPrefab.transform.localScale.x, _standPrefab.transform.localScale.y, Random.Range(0.5f, 2.0f));
            // Keeps the gem check's target matched to the stand's new spot. Without this, the old
            // position would still count as the target.
            pC._targetTrans1 = _standPrefab.transform.position;
            // Cleared so the stand moves only once for each time the flag is set.
            _twoStand = false;
        }
        // Moves _standTwo past the first stand and updates _targetTrans2.
        if (_threeStand)
		{
			_standTwo.transform.position = new Vector3 (_standPrefab.transform.position.x, -2, _standPrefab.transform.position.z + Random.Range(10,25));
			_standTwo.transform.localScale = new Vector3 (_standTwo.transform.localScale.x, _standTwo.transform.localScale.y, Random.Range (0.5f, 2.0f));
            pC._targetTrans2 = _standTwo.transform.position;
            _threeStand = false;
        }
        // Moves _standThree past _standTwo and updates _targetTrans3.
        if (_fourStand)
		{
			_standThree.transform.position = new Vector3 (_standTwo.transform.position.x, -2, _standTwo.transform.position.z + Random.Range(10,25));
			_standThree.transform.localScale = new Vector3 (_standThree.transform.localScale.x, _standThree.transform.localScale.y, Random.Range (0.5f, 2.0f));
            pC._targetTrans3 = _standThree.transform.position;
            _fourStand = false;
        }
        // Moves _standFour past _standThree and updates _targetTrans4.
        if (_fiveStand)
		{
			_standFour.transform.position = new Vector3 (_standThree.transform.position.x, -2, _standThree.transform.position.z + Random.Range(10,25));
			_standFour.transform.localScale = new Vector3 (_standFour.transform.localScale.x, _standFour.transform.localScale.y, Random.Range (0.5f, 2.0f));
            pC._targetTrans4 = _standFour.transform.position;
            _fiveStand = false;
        }
        // Moves _standFive past _standFour and updates _targetTrans5, closing the ring so the
        // first stand can follow it next.
        if (_oneStand)
		{
			_standFive.transform.position = new Vector3 (_standFour.transform.position.x, -2, _standFour.transform.position.z + Random.Range(10,25));
			_standFive.transform.localScale = new Vector3 (_standFive.transform.localScale.x, _standFive.transform.localScale.y, Random.Range (0.5f, 2.0f));
            pC._targetTrans5 = _standFive.transform.position;
            _oneStand = false;
		}
	}

	/// <summary>
	/// Random.Range with floats includes both ends, so the result lies between 0 and 5, and the
	/// below-1 gem test passes about one time in five.
	/// </summary>
	public void PercentageChance(){
		spawnChance = Random.Range (0f, 5f);

	}

	/// <summary>
	/// Button handler for the first character. It sets PlayerOne true for the Update tag lookup,
	/// creates playerOne, swaps the select UI for the score display, and schedules WaitForPlaying.
	/// </summary>
	public void SpawnPlayerOne(){
		Game.current.PlayerOne = true;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		// Every Spawn method places its character at the origin, raised 0.05 on y, with no
		// rotation.
		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		// The new instance must carry the tag Player1, or the Update lookup for this flag will not
		// find it.
		Instantiate (playerOne, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		// Invoke finds the method by its string name, so renaming WaitForPlaying without changing
		// this string stops ReadyForGame from ever being set.
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Same steps as SpawnPlayerOne, with the PlayerTwo flag and the playerTwo prefab, which Update
	/// finds by the tag Player2.
	/// </summary>
	public void SpawnPlayerTwo(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = true;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerTwo, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerThree and creates playerThree, which Update finds by the tag Player3.
	/// </summary>
	public void SpawnThree(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = true;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerThree, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerFour and creates playerFour, which Update finds by the tag Player4.
	/// </summary>
	public void SpawnFour(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = true;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerFour, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerFive and creates playerFive, which Update finds by the tag Player5.
	/// </summary>
	public void SpawnFive(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = true;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerFive, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerSix and creates playerSix, which Update finds by the tag Player6.
	/// </summary>
	public void SpawnSix(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = true;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerSix, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerSeven and creates playerSeven, which Update finds by the tag Player7.
	/// </summary>
	public void SpawnSeven(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = true;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerSeven, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerEight and creates playerEight, which Update finds by the tag Player8.
	/// </summary>
	public void SpawnEight(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = true;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerEight, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerNine and creates playerNine, which Update finds by the tag Player9.
	/// </summary>
	public void SpawnNine(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = true;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerNine, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerTen and creates playerTen, which Update finds by the tag Player10.
	/// </summary>
	public void SpawnTen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = true;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerTen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerEleven and creates playerEleven, which Update finds by the tag Player11.
	/// </summary>
	public void SpawnEleven(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = true;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerEleven, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerTwelve and creates playerTwelve, which Update finds by the tag Player12.
	/// </summary>
	public void SpawnTwelve(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = true;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerTwelve, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerThirteen and creates playerThirteen, which Update finds by the tag Player13.
	/// </summary>
	public void SpawnThirteen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = true;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerThirteen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerFourteen and creates playerFourteen, which Update finds by the tag Player14.
	/// </summary>
	public void SpawnFourteen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = true;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerFourteen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerFifteen and creates playerFifteen, which Update finds by the tag Player15.
	/// </summary>
	public void SpawnFifteen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = true;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerFifteen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerSixteen and creates playerSixteen, which Update finds by the tag Player16.
	/// </summary>
	public void SpawnSixteen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = true;
		Game.current.PlayerSeventeen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerSixteen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerSeventeen and creates playerSeventeen, which Update finds by the tag Player17.
	/// This method also clears PlayerEighteen.
	/// </summary>
	public void SpawnSeventeen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = true;
		Game.current.PlayerEighteen = false;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerSeventeen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Sets PlayerEighteen and clears the other seventeen flags, then creates playerEighteen, which
	/// Update finds by the tag Player18.
	/// </summary>
	public void SpawnEighteen(){
		Game.current.PlayerOne = false;
		Game.current.PlayerTwo = false;
		Game.current.PlayerThree = false;
		Game.current.PlayerFour = false;
		Game.current.PlayerFive = false;
		Game.current.PlayerSix = false;
		Game.current.PlayerSeven = false;
		Game.current.PlayerEight = false;
		Game.current.PlayerNine = false;
		Game.current.PlayerTen = false;
		Game.current.PlayerEleven = false;
		Game.current.PlayerTwelve = false;
		Game.current.PlayerThirteen = false;
		Game.current.PlayerFourteen = false;
		Game.current.PlayerFifteen = false;
		Game.current.PlayerSixteen = false;
		Game.current.PlayerSeventeen = false;
		Game.current.PlayerEighteen = true;

		Vector3 _playerPos = new Vector3 (0f, 0.05f, 0f);
		Quaternion _playerRot = Quaternion.identity;
		Instantiate (playerEighteen, _playerPos,  _playerRot);
		ScoreHolder.SetActive (true);
		playerChoose.SetActive (false);
		Invoke ("WaitForPlaying", 0.25f);
	}
	/// <summary>
	/// Called through Invoke 0.25 s after a Spawn method, so the ready flag is set only after the
	/// new character has had a few frames in the scene.
	/// </summary>
	public void WaitForPlaying(){
		Game.current.ReadyForGame = true;
		// Saves through SaveLoad with ReadyForGame already true.
		SaveLoad.SaveGame ();
	}
}
