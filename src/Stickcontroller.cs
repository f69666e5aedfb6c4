/*
 * Drives the stick, which grows while ToScale is called and tips forward in LateUpdate while
 * rotating is set. At the tip-over angle it either starts the character walking or makes it fall,
 * depending on Game.current.HitPlat, which Stickcollider writes. Update finds the active character
 * from the PlayerN flags. When a _standX flag is set, Update moves the stick to that stand's far
 * edge and advances the character's stick flags. _rotateDown swings the stick round to 180 degrees
 * and clears itself there, and ResetObject restores a fixed scale and the stored rotation.
 */
using UnityEngine;

public class Stickcontroller : MonoBehaviour {

	public Transform plat;
	public Transform platCollider;

	/// <summary>
	/// Compared with the stick's euler x by exact equality here and in Stickcollider; the tip-over
	/// lerp always aims at 90 degrees.
	/// </summary>
	public float rotationLimit = 90f;

	public float rotateUpLimit;

	public float smoothTime = 1.0f;

	public float smoothTimeUp = 10.0f;

	public float rotationSpeed = 0.5f;

	public bool rotating = false;

	public Stickcollider sC;
	public PlayerController CC;
	public StandSpawner SS;

	public GameObject stickPrefab;
	public GameUI gUI;

	public bool rotateBack;

	public Quaternion origRotationValue;
	public Vector3 origScale;

	public GameObject stickCollider;

	public float distance;
	float spawnDistance = 2.0f;

	public float _distance = .23f;

	public float speed;

	public bool _standOne;
	public bool _standTwo;
	public bool _standThree;
	public bool _standFour;
	public bool _standFive;

	public bool _rotateDown;

	public bool _checkRot;

	public bool rotated;
	// Use this for initialization
	void Start () {

		// Lets the first Update place the stick at stand one, once a character exists.
		_standOne = true;

		rotating = false;

		Game.current.HitPlat = false;

	}
	
	// Update is called once per frame
	void Update () {


		// Same lookup as in Stickcollider: when several PlayerN flags are set, the
		// highest-numbered one wins, and with none set the old CC stays.
		if (Game.current.PlayerOne) {

			CC = GameObject.FindGameObjectWithTag("Player1").GetComponent<PlayerController>();


		}

		if (Game.current.PlayerTwo) {

			CC = GameObject.FindGameObjectWithTag("Player2").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerThree) {

			CC = GameObject.FindGameObjectWithTag("Player3").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerFour) {

			CC = GameObject.FindGameObjectWithTag("Player4").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerFive) {

			CC = GameObject.FindGameObjectWithTag("Player5").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerSix) {

			CC = GameObject.FindGameObjectWithTag("Player6").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerSeven) {

			CC = GameObject.FindGameObjectWithTag("Player7").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerEight) {

			CC = GameObject.FindGameObjectWithTag("Player8").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerNine) {

			CC = GameObject.FindGameObjectWithTag("Player9").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerTen) {

			CC = GameObject.FindGameObjectWithTag("Player10").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerEleven) {

			CC = GameObject.FindGameObjectWithTag("Player11").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerTwelve) {

			CC = GameObject.FindGameObjectWithTag("Player12").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerThirteen) {

			CC = GameObject.FindGameObjectWithTag("Player13").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerFourteen) {

			CC = GameObject.FindGameObjectWithTag("Player14").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerFifteen) {

			CC = GameObject.FindGameObjectWithTag("Player15").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerSixteen) {

			CC = GameObject.FindGameObjectWithTag("Player16").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerSeventeen) {

			CC = GameObject.FindGameObjectWithTag("Player17").GetComponent<PlayerController>();

		}

		if (Game.current.PlayerEighteen) {

			CC = GameObject.FindGameObjectWithTag("Player18").GetComponent<PlayerController>();

		}

		// Only one stand flag is handled per frame, and it is cleared once used. z is the stand's
		// z plus its depth, for example z 4 with depth 2 gives 6. Each case sets its own stick
		// flag and clears the previous one, and stand one clears stickFive to close the cycle.
		// Stand one waits until a character, and so CC, exists.
		if (_standOne && CC != null){

			transform.position = new Vector3(0f, -0.1005f , CC._one.transform.position.z + CC._one.transform.localScale.z);
		
			CC.stickOne = true;

			CC.stickFive = false;

			_standOne = false;

		}

		else if (_standTwo){

			transform.position = new Vector3 (0f, -0.1005f, CC._two.transform.position.z + CC._two.transform.localScale.z);

			CC.stickTwo = true;

			CC.stickOne = false;

			_standTwo = false;

		}

			else if (_standThree){

			transform.position = new Vector3(0f, -0.1005f, CC._three.transform.position.z + CC._three.transform.localScale.z);

			CC.stickThree = true;

			CC.stickTwo = false;

			_standThree = false;
		}

		else if (_standFour){

			transform.position = new Vector3(0f, -0.1005f, CC._four.transform.position.z + CC._four.transform.localScale.z);

			CC.stickFour = true;

			CC.stickThree = false;

			_standFour = false;
		}

		else if (_standFive){

			transform.position = new Vector3(0f, -0.1005f, CC._five.transform.position.z + CC._five.transform.localScale.z);

			CC.stickFive = true;

			CC.stickFour = false;

			_standFive = false;
		}

	}

	void LateUpdate(){
		
		if (rotating) {

			// The lerp factor is deltaTime times rotationSpeed: at 60 fps and 0.5, that is about
			// 0.0083, so each frame closes under 1% of the remaining angle. The checks below need
			// the euler x to equal rotationLimit exactly.
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(90f, 0, 0), Time.deltaTime * rotationSpeed);
		
		}

		// Once rotating is cleared, the angle stays at the limit, so this branch repeats each
		// frame and calls StartWalking again while HitPlat stays true.
		if (transform.eulerAngles.x == rotationLimit && Game.current.HitPlat){

			rotating = false;

			CC.isWalking = true;
		
			CC.StartWalking();
		}

		else if (transform.eulerAngles.x == rotationLimit && Game.current.HitPlat == false){


			// Neither this branch nor the matching check in Stickcollider clears rotating, so the
			// fall is requested each frame while the stick stays at the limit unlanded.
			CC.MoveToFall ();
		
		}


		if(transform.eulerAngles.x == rotationLimit){

			// Only ever set here, never cleared in this class.
			rotated = true;
		}


		if (_rotateDown){

			// A fixed factor of 30 per second: at 60 fps t is 0.5, halving the remaining angle
			// each frame; below 30 fps t reaches 1 and the lerp snaps straight to 180.
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(180, 0, 0), Time.deltaTime * 30f);
			
		}

		if (transform.eulerAngles.x == 180){

			// Stops the swing once the euler x reads exactly 180.
			_rotateDown = false;
		}

	}


	/// <summary>
	/// Does nothing unless Game.current.isMoveable is set. Each call grows the local y scale by
	/// speed times smoothDeltaTime, for example speed 5 at 0.02 s adds 0.1.
	/// </summary>
	public void ToScale(){
		
		if (Game.current.isMoveable) {

			float platCenter = plat.GetComponent<BoxCollider> ().center.y;

			transform.localScale += new Vector3 (0f, speed * Time.smoothDeltaTime, 0f);

			// Puts the landing collider at twice plat's BoxCollider centre y (centre 0.5 gives
			// local y 1) and flattens it to 0.01 thick.
			platCollider.localPosition = new Vector3 (0, platCenter * 2, 0);

			platCollider.localScale = new Vector3 (platCollider.localScale.x, .01f, platCollider.localScale.z);

		
		}

	}

	public void ResetObject(){

		// Writes a fixed scale of (10, 0.17, 0.1), not origScale, so scene edits to the stick's
		// scale do not survive a reset.
		transform.localScale = new Vector3 (10f, 0.17f, 0.1f);

		transform.rotation = origRotationValue;

	}

}
