using UnityEngine;

public class Scrolling : MonoBehaviour
{
	public Transform[] backgrounds;
	private float[] parralaxScales;
	public float smoothing = 1f;

	private Transform cam;					// Reference to the main camera's transform
	private Vector3 previousCamPos;			// The position of the camera in the previous frame

	private void Awake ()
	{
		// Setting up the reference shortcut
		cam = Camera.main.transform;
	}

	/// <summary>
	/// Start runs after every Awake, so cam is already set; parralaxScales keeps one slot per
	/// background, matched by index.
	/// </summary>
	void Start ()
	{
		// The previous frame had the current frame's camera position
		previousCamPos = cam.position;
		
		parralaxScales = new float[backgrounds.Length];
        for (int i = 0; i < backgrounds.Length; i++)
        {
            // The play runs along z and depth lies along x, so each background moves along z by the
            // camera's movement times its depth, eased by smoothing.
            parralaxScales[i] = backgrounds[i].position.x * -1;
        }
	}

	void Update ()
	{
		for(int i = 0; i < backgrounds.Length; i++)
		{
            float parallax = (previousCamPos.z - cam.position.z) * parralaxScales[i];
            Vector3 backgroundTargetPos = new Vector3(backgrounds[i].position.x, backgrounds[i].position.y, backgrounds[i].position.z + parallax);
            backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
        }
		previousCamPos = cam.position;
	}
}
