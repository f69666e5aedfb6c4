using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {

	public GameObject 	ourSplash;
    private bool _timerGo;
    /// <summary>
    /// This is in seconds and counts down in place.
    /// </summary>
    public float delay = 5f;

    // Use this for initialization
    void Start () {
        _timerGo = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(_timerGo){
			delay -= Time.deltaTime;
			if(delay <= 0){
                // The flag clears first so the scene load is requested once, not on every later
                // frame.
                _timerGo = false;
                SceneManager.LoadSceneAsync("amirisplash");
            }
		}
	}
}
