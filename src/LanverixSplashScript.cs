/*
 * Holds the splash screen, counting delay down in scaled seconds from Start, then loads the
 * "Title" scene once it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using DG.Tweening;

public class LanverixSplashScript : MonoBehaviour
{
    public GameObject ourSplash;
    bool _timerGo;
    public float delay = 5f;
    

    void Start()
    {
        _timerGo = true;
    }

    void Update()
    {

        if (_timerGo == true)
        {
            delay -= Time.deltaTime;

            if (delay <= 0)
            {

                SceneManager.LoadScene("Title");

            }

        }
    }


   
}
