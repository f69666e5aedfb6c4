using UnityEngine;


public class scrolling1 : MonoBehaviour {

	public float Speed = 0.4f;
	// Update is called once per frame
	void Update () {
		// The offset grows without bound. The texture needs repeat wrapping to keep tiling.
		GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (Time.time * Speed, 0f);
	}
}
