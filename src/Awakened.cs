using UnityEngine;
using GooglePlayGames;

public class Awakened : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Makes Play Games the Social.Active platform. GameCenter's login and its casts need this
        // to run first.
        PlayGamesPlatform.Activate();
    }
}
