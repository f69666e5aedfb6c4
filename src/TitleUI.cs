/*
 * Runs the title screen: it sets up ads, shows and hides the settings and how-to panels, and turns
 * music on or off. The mute choice is saved in the shared game state, and the play button loads
 * the Main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class TitleUI : MonoBehaviour {

	public GameObject musicOff;
	public GameObject musicOn;
	public Button playButton;
	public GameObject settingsMenu;
	public GameObject howtoPlayPanel;
	public AudioSource aS;

	private string gameId = "YOUR_UNITY_ADS_GAME_ID"; //Game Id

	void Awake(){

		// The second argument, true, starts Unity Ads in test mode.
		Advertisement.Initialize (gameId, true);

		howtoPlayPanel.SetActive (false);

	}

	void Start () {

		settingsMenu.SetActive(false);

		// The play button is wired in code, so PlayGame needs no Inspector binding.
		playButton.onClick.AddListener (PlayGame);

	}


	public void MusicDown(){

		musicOn.SetActive (false);

		musicOff.SetActive (true);

		aS.volume = 0;

		Game.current.MusicIsMuted = true;

		// Saves at once, so the mute choice outlasts the session.
		SaveLoad.SaveGame ();

	}

	public void MusicUp(){

		musicOff.SetActive (false);

		musicOn.SetActive (true);

		// Restores a fixed volume of 0.5, not the volume the source had before muting.
		aS.volume = 0.5f;

		Game.current.MusicIsMuted = false;

		SaveLoad.SaveGame ();

	}

	void PlayGame(){

		SceneManager.LoadScene ("Main");
	}

	public void ShowSettings(){

		settingsMenu.SetActive (true);
	}

	public void HideSettings(){
		settingsMenu.SetActive (false);
	}

	public void ShowHowTo(){

		howtoPlayPanel.SetActive (true);
	}

	public void HideHowTo(){
		howtoPlayPanel.SetActive (false);
	}

}
