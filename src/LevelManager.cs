using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Creates a throwaway loader that shows "Loading" for one frame and then loads the target
    /// scene.
    /// </summary>
    public static void Load(string name)
    {
        GameObject go = new GameObject("LevelManager");
        LevelManager lm = go.AddComponent<LevelManager>();
        lm.StartCoroutine(lm.InnerLoad(name));
    }

    IEnumerator InnerLoad(string name)
    {
        // Keep the loader between scene loads
        DontDestroyOnLoad(gameObject);

        // Load the immediate loading screen
        Application.LoadLevel("Loading");
        // The one-frame wait lets the loading scene appear before the target scene load begins.
        yield return null;

        // Load the actual new level
        Application.LoadLevel(name);

        // This loader is no longer needed
        Destroy(gameObject);
    }
}
