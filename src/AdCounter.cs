/*
 * Gates a rewarded video ad behind a cooldown kept in Game.current. While adCounter is 1, Update
 * counts coolDown down and shows the wait text. When coolDown reaches zero, adCounter goes back to
 * 0, and in that state the button is enabled only if the zoneId placement is ready.
 * ShowRewardedVideo pauses scaled time through WaitForAd and shows the ad. A finished view adds 10
 * gold, sets adCounter to 1 to start the next cooldown, and saves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class AdCounter : MonoBehaviour
{

    public Text textReady;
    public Text textWaiting;
    public Text Gold;

    public string zoneId;

    private const string Format3 = "#";
    private const string SecondsFormat = "##";

    private float _cooldownTime;
    public float minutes;
    public float seconds;

    public Button _button;
    public int rewardAmount = 250;

    void Start()
    {
        


    }

    void Update()
    {
        if (Game.current.adCounter == 1)
        {
            // Time.deltaTime is scaled by Time.timeScale, so the cooldown does not advance while
            // WaitForAd holds the scale at 0.
            Game.current.coolDown -= Time.deltaTime;
            _button.interactable = false;
            textReady.enabled = false;
            textWaiting.enabled = true;
            textWaiting.text = ("Please Wait:" + Game.current.coolDown.ToString(SecondsFormat) + " Seconds For Video Ad");
        }

        // This runs after the countdown in the same frame. With coolDown at 0.01 and a 0.02 s
        // frame, coolDown becomes -0.01, so adCounter drops to 0 and the block below re-enables
        // the button straight away.
        if (Game.current.coolDown <= 0)
        {
            Game.current.adCounter = 0;
            Game.current.coolDown = 300;
        }

        if (Game.current.adCounter == 0)
        {
            _button.interactable = IsReady();
            Game.current.adCounter = 0;
            Game.current.coolDown = 300;
            SaveLoad.SaveGame();
            textReady.enabled = true;
            textWaiting.enabled = false;
            textReady.text = ("Play Ad For 10 Gold!");
        }
    }

   


    bool IsReady()
    {
        if (Game.current.adCounter == 0)
        {
            return Advertisement.IsReady(zoneId);
        }

        else
        {
            return false;
        }
        
    }

    public void ShowRewardedVideo()
    {
        StartCoroutine(WaitForAd());
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Game.current.Gold += 10;

            Gold.text = "" + Game.current.Gold;

            Game.current.adCounter = 1;
            SaveLoad.SaveGame();
            Debug.Log("Video completed - Offer a reward to the player");
           
            

        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        // The prior scale is kept so that the ad restores whatever it was, not a fixed 1.
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;

        }

        Time.timeScale = currentTimeScale;

  

    }

}
