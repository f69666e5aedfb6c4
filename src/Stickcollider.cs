/*
 * Judges whether the stretched stick landed on the next stand, using the shared
 * Game.current.HitPlat flag that Stickcontroller also reads. Each frame, Update triggers a fall
 * with a camera shake once the stick has tipped to its rotation limit without a landing, and then
 * picks up the active character from the PlayerN flags. OnTriggerEnter writes HitPlat from the
 * land tag it touches, keyed to the target position where the character stands. Reset puts the
 * object back above the stick with its stored scale and rotation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GetSocialSdk.Core;
using GetSocialSdk.Ui;

public class Stickcollider : MonoBehaviour {

	public PlayerController CC;
	public StandSpawner SS;


	public Quaternion origRotationValue;
	public Vector3 origScale;
	public Vector3 origPos;

	public GameObject stick;
	public GameObject _player;
	public Stickcontroller sC;
	public GameUI gUI;

	void Start () {

		// Clears the shared landing flag, so a true value left in the game state cannot count the
		// first stick as landed.
		Game.current.HitPlat = false;

		// Captures the scale and rotation for Reset to restore; origPos keeps x and z but pins y
		// to 3.95.
		origScale = transform.localScale;
		origRotationValue = transform.rotation;
		origPos = new Vector3(transform.position.x, 3.95f, transform.position.z);

	}

	void Update () {

		// Uses exact float equality, so this fires only on frames where the stick's euler x equals
		// rotationLimit exactly (90 by default). It runs before the player lookup below, so it
		// uses the CC from the previous frame, or the Inspector value on the first frame. The
		// shake fades in and out over 0.1 s.
		if (sC.transform.eulerAngles.x == sC.rotationLimit && Game.current.HitPlat == false) {

			EZCameraShake.CameraShaker.Instance.ShakeOnce(.10f, 10f, 0.1f, 0.1f);

			CC.MoveToFall ();

		}

		// Each PlayerN flag that is set overwrites CC and _player, so if several are set the
		// highest-numbered one wins; if none is set, the previous references stay.
		if (Game.current.PlayerOne) {

			CC = GameObject.FindGameObjectWithTag("Player1").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player1");
		}

		if (Game.current.PlayerTwo) {

			CC = GameObject.FindGameObjectWithTag("Player2").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player2");
		}

		if (Game.current.PlayerThree) {

			CC = GameObject.FindGameObjectWithTag("Player3").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player3");
		}

		if (Game.current.PlayerFour) {

			CC = GameObject.FindGameObjectWithTag("Player4").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player4");
		}

		if (Game.current.PlayerFive) {

			CC = GameObject.FindGameObjectWithTag("Player5").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player5");
		}

		if (Game.current.PlayerSix) {

			CC = GameObject.FindGameObjectWithTag("Player6").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player6");
		}

		if (Game.current.PlayerSeven) {

			CC = GameObject.FindGameObjectWithTag("Player7").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player7");
		}

		if (Game.current.PlayerEight) {

			CC = GameObject.FindGameObjectWithTag("Player8").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player8");
		}

		if (Game.current.PlayerNine) {

			CC = GameObject.FindGameObjectWithTag("Player9").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player9");

		}

		if (Game.current.PlayerTen) {

			CC = GameObject.FindGameObjectWithTag("Player10").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player10");

		}

		if (Game.current.PlayerEleven) {

			CC = GameObject.FindGameObjectWithTag("Player11").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player11");

		}

		if (Game.current.PlayerTwelve) {

			CC = GameObject.FindGameObjectWithTag("Player12").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player12");

		}

		if (Game.current.PlayerThirteen) {

			CC = GameObject.FindGameObjectWithTag("Player13").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player13");

		}

		if (Game.current.PlayerFourteen) {

			CC = GameObject.FindGameObjectWithTag("Player14").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player14");

		}

		if (Game.current.PlayerFifteen) {

			CC = GameObject.FindGameObjectWithTag("Player15").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player15");

		}

		if (Game.current.PlayerSixteen) {

			CC = GameObject.FindGameObjectWithTag("Player16").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player16");

		}

		if (Game.current.PlayerSeventeen) {

			CC = GameObject.FindGameObjectWithTag("Player17").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player17");

		}

		if (Game.current.PlayerEighteen) {

			CC = GameObject.FindGameObjectWithTag("Player18").GetComponent<PlayerController>();

			_player = GameObject.FindGameObjectWithTag("Player18");

		}

	}

	void OnTriggerEnter(Collider other){

		// Each target position pairs with the next stand's tag: _targetTrans1 expects LandTwo, 2
		// expects LandThree, 3 LandFour, 4 LandFive, and 5 wraps round to LandOne. Unity's Vector3
		// == accepts differences below about 1e-5. While at a target, any other trigger sets
		// HitPlat to false, so the last trigger entered decides; at no target, HitPlat stays as it
		// was.
		if (_player.transform.position == CC._targetTrans1) {
			if (other.tag == "LandTwo") {
			

				Game.current.HitPlat = true;
				Debug.Log ("Hittingcube");
				}

				else{

				Game.current.HitPlat = false;
			}

		}

		if (_player.transform.position == CC._targetTrans2) {
			if (other.tag == "LandThree") {


				Game.current.HitPlat = true;
				Debug.Log ("Hittingcube");
			}

		else{

				Game.current.HitPlat = false;
			}

		}

		if (_player.transform.position == CC._targetTrans3) {
			if (other.tag == "LandFour") {
			

				Game.current.HitPlat = true;
				Debug.Log ("Hittingcube");
			}

			else{

				Game.current.HitPlat = false;
			}

		}

		if (_player.transform.position == CC._targetTrans4) {
			if (other.tag == "LandFive") {
		
				Game.current.HitPlat = true;
				Debug.Log ("Hittingcube");
				}

				else{

				Game.current.HitPlat = false;

			}

		}

		// Wrap-around case: after the fifth stand, the stick must reach stand one again.
		if (_player.transform.position == CC._targetTrans5) {
			if (other.tag == "LandOne") {


				Game.current.HitPlat = true;
				Debug.Log ("Hittingcube");
				}

				else{

				Game.current.HitPlat = false;

			}

		}


		// Leaving bounds always drops the character with a shake, whatever the target position or
		// HitPlat.
		if (other.tag == "OutOfBounds"){

			EZCameraShake.CameraShaker.Instance.ShakeOnce(.10f, 10f, 0.1f, 0.1f);

			CC.MoveToFall ();
		}

	}

	public void Reset(){

		// The y offset uses localScale.y before it is restored on the next line, so a stretched
		// scale counts: with the stick at y 0 and current scale y 2, the object lands at y 2, then
		// its scale returns to origScale.
		transform.position = new Vector3 (stick.transform.position.x, 
			stick.transform.position.y + transform.localScale.y, 
			stick.transform.position.z);
		transform.localScale = origScale;
		transform.rotation = origRotationValue;

	}

}
