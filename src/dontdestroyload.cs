using UnityEngine;

public class dontdestroyload : MonoBehaviour {

	void Start(){

		// Keeps this object through scene loads. This works on root objects, and their children
		// come along.
		DontDestroyOnLoad (this);

	}

	// Update is called once per frame
	void Update() {
	}
}
