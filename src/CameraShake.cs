/*
 * Shakes the object it sits on by jittering its local position around a saved origin for a set
 * time. Awake publishes the component through the static instance, so Shake works from anywhere
 * once that has run. Each Update measures real time since the previous frame, and cShake counts
 * down with that delta, so a shake lasts the same wall-clock time whatever Time.timeScale is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    /// <summary>
    /// Set by each Awake, so with several instances the last one to wake is the one Shake drives.
    /// </summary>
    public static CameraShake instance;
    private Vector3 _originalPos;

    private float _timeAtCurrentFrame;
    private float _timeAtLastFrame;
    private float _fakeDelta;
    private bool _shaking;
    public GameObject player;

    void Awake()
    {
        instance = this;
        _originalPos = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {

        // The checks have no else, so when several flags are true the last matching tag wins; the
        // lookup gives null if no object carries that tag.
        if (Game.current.PlayerOne == true)
        {
            player = GameObject.FindGameObjectWithTag("Player1");
        }
        if (Game.current.PlayerTwo == true)
        {
            player = GameObject.FindGameObjectWithTag("Player2");
        }
        if (Game.current.PlayerThree == true)
        {
            player = GameObject.FindGameObjectWithTag("Player3");
        }
        if (Game.current.PlayerFour == true)
        {
            player = GameObject.FindGameObjectWithTag("Player4");
        }
        if (Game.current.PlayerFive == true)
        {
            player = GameObject.FindGameObjectWithTag("Player5");
        }
        if (Game.current.PlayerSix == true)
        {
            player = GameObject.FindGameObjectWithTag("Player6");
        }

        if (Game.current.PlayerSeven == true)
        {
            player = GameObject.FindGameObjectWithTag("Player7");
        }

        if (Game.current.PlayerEight == true)
        {
            player = GameObject.FindGameObjectWithTag("Player8");
        }

        if (Game.current.PlayerNine == true)
        {
            player = GameObject.FindGameObjectWithTag("Player9");
        }

        if (Game.current.PlayerTen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player10");
        }

        if (Game.current.PlayerEleven == true)
        {
            player = GameObject.FindGameObjectWithTag("Player11");
        }

        if (Game.current.PlayerTwelve == true)
        {
            player = GameObject.FindGameObjectWithTag("Player12");
        }

        if (Game.current.PlayerThirteen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player13");
        }

        if (Game.current.PlayerFourteen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player14");
        }

        if (Game.current.PlayerFifteen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player15");
        }

        if (Game.current.PlayerSixteen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player16");
        }

        _timeAtCurrentFrame = Time.realtimeSinceStartup;
        // _timeAtLastFrame starts at 0, so the first frame's delta equals the whole time since
        // startup.
        _fakeDelta = _timeAtCurrentFrame - _timeAtLastFrame;
        _timeAtLastFrame = _timeAtCurrentFrame;
    }

    static public void Shake(float duration, float amount)
    {
        // Recaptured on each call so the shake returns to wherever the camera sits now; a call
        // during a shake keeps the running shake's origin, not a shaken position.
        if (!instance._shaking)
            instance._originalPos = instance.gameObject.transform.localPosition;
        instance._shaking = true;
        // Cancels any running cShake so only one coroutine moves the camera; a new call restarts
        // the countdown with the new duration and amount.
        instance.StopAllCoroutines();
        instance.StartCoroutine(instance.cShake(duration, amount));
    }

    public IEnumerator cShake(float duration, float amount)
    {
        while (duration > 0)
        {
            transform.localPosition = _originalPos + Random.insideUnitSphere * amount;

            // Example: a duration of 0.5 at 60 frames per second loses about 0.0167 a frame, so
            // the shake lasts about 30 frames, each offset at most amount from the origin.
            duration -= _fakeDelta;

            yield return null;
        }

        transform.localPosition = _originalPos;
        _shaking = false;
    }
}
