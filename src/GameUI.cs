/*
 * Runs the in-game HUD and game-over screen. It loads saved data and restores the music and
 * tutorial panel state. Each frame it refreshes gold, raises the stick's speed by score band and
 * reports Google Play Games achievements at their thresholds. Scores and settings live in
 * Game.current and are saved through SaveLoad. A video ad plays once per scene load when dieCount
 * reaches 10; WaitForAd freezes time while it shows, and the result callback resets dieCount.
 */
using GooglePlayGames;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameUI : MonoBehaviour
{

    #region Public Variables

    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public GameObject facbookPanel;

    public Text Gold;

    public GameObject gameOverPanel;
    public Animator gameOver;

    public CharacterSelector cS;
    public StandSpawner sS;
    public Stickcontroller sC;
    public Stickcollider sColl;

    public CameraFollow cF;

    public Text scoreText;

    public int score;

    public Text resultScore;

    public Text resultBestScore;

    public GameObject tutPanel;
    public bool showingAd;

    public GameObject musicButtonOn;
    public GameObject musicButtOff;

    public AudioSource aS;

    /// <summary>
    /// Lets the die-count ad fire only once per scene load; Start sets it and Update clears it.
    /// </summary>
    bool showAdd;
    #endregion
    #region Private Variables
    public string leaderboard;
    Text text;
    #endregion
    #region Callbacks

    void Awake()
    {

        // Time runs at normal speed on each load; WaitForAd sets it to zero while an ad shows.
        Time.timeScale = 1;
        aS = GameObject.FindGameObjectWithTag("AudioGuy").GetComponent<AudioSource>();
        facbookPanel.SetActive(false);
        // Loaded in Awake so the data is read before Start checks Game.current's flags.
        SaveLoad.LoadGame();

    }

    void Start()
    {
        if (Game.current.MusicIsMuted == true)
        {
            musicButtOff.SetActive(true);
            musicButtonOn.SetActive(false);
        }
        else
        {
            musicButtOff.SetActive(false);
            musicButtonOn.SetActive(true);
        }
        // A true tutorialShown means the panel is still to be shown; HideTut clears it.
        if (Game.current.tutorialShown == true)
        {
            tutPanel.SetActive(true);
        }
        else if (Game.current.tutorialShown == false)
        {
            tutPanel.SetActive(false);
        }
        Debug.Log("Player 17 is:" + Game.current.PlayerSeventeenOwn);

        // The second argument turns on Unity Ads test mode.
        Advertisement.Initialize(gameId, true);
        showAdd = true;
        // Each load of this scene starts the round at score 0.
        Game.current.Score = 0;

        Gold.text = string.Empty + Game.current.Gold;
        showingAd = false;
        Debug.Log("Die Count Is:" + Game.current.dieCount);
    }

    private void Update()
    {

        Gold.text = string.Empty + Game.current.Gold; //Update gold text
        
        //Speed stick rotation
        if (Game.current.Score > 15 && Game.current.Score < 25)
        {
            // For whole-number scores the bands skip 25, 50 and 100 upward, where the last speed
            // set stays; at score 25, for example, the speed is still 175.
            sC.speed = 175.0f;
        }
        if (Game.current.Score > 25 && Game.current.Score < 50)
        {
            sC.speed = 200.0f;
        }
        if (Game.current.Score > 50 && Game.current.Score < 100)
        {
            sC.speed = 225.0f;
        }
        // The check uses equality, so the ad fires only while dieCount is exactly 10; the result
        // callback then resets it to 0.
        if (Game.current.dieCount == 10 && showAdd)
        {
            ShowFlashRewardAd();
            showAdd = false;      
        }
        if (Game.current.FiftyScored == false && Game.current.Score == 50)
        {
            // FiftyScored is set only when the platform reports success, so while the score stays
            // at 50 the report is sent again each frame until then. The save runs whatever the
            // result.
            Social.ReportProgress(GPGSIds.achievement_score_50_points, 100.0, (bool success) => {
            if (success == true)
            {
                    Game.current.FiftyScored = true;
            } 
            SaveLoad.SaveGame();
            });
        }
        if (Game.current.HundoScored == false && Game.current.Score == 100)
        {
            Social.ReportProgress(GPGSIds.achievement_score_100_points, 100.0, (bool success) => {
                if (success == true)
                {
                    Game.current.HundoScored = true;
                }
                SaveLoad.SaveGame();
            });
        }

        // The unlock is saved before the report, so the character stays owned even if reporting
        // fails.
        if (Game.current.UnlockSpaceforce == false && Game.current.Score == 100)
        {
            
            Game.current.PlayerSeventeenOwn = true;
            Game.current.UnlockSpaceforce = true;
            Game.current.playerTicker++;
            SaveLoad.SaveGame();

            Social.ReportProgress(GPGSIds.achievement_unlock_space_force_lanverix, 100.0, (bool success) => {
            });
            
        }
        // The ticker moves past 16 only inside the callback, so the report repeats each frame
        // until the callback runs.
        if (Game.current.playerTicker == 16)
        {
            Social.ReportProgress(GPGSIds.achievement_all_around_player, 100.0, (bool success) => {
                Game.current.playerTicker++;
            });
        }
        if (Game.current.UnlockSpaceforce == true)
        {

            Game.current.PlayerSeventeenOwn = true;           
        }

    }
    #endregion
    #region Public Functions

    /// <summary>
    /// Clearing the flag and saving keeps the panel hidden on later loads.
    /// </summary>
    public void HideTut()
    {
        tutPanel.SetActive(false);
        Game.current.tutorialShown = false;
        SaveLoad.SaveGame();
    }
    //Restart the game.
    public void RestartGame()
    {
        Gold.text = string.Empty + Game.current.Gold;
        SceneManager.LoadScene("Main");

    }


    public void SetScoreText(int Score)
    {
        scoreText.text = string.Empty + Score;
    }

    //Add to score and set scoreText UI to the new score
    public void AddToScore()
    {
        Gold.text = string.Empty + Game.current.Gold;
        // Each point is saved at once, and the live score and the game-over result text stay in
        // step.
        Game.current.Score++;
        scoreText.text = string.Empty + Game.current.Score;
        resultScore.text = string.Empty + Game.current.Score;
        SaveLoad.SaveGame();
    }
    //Open leaderboard
    public void OnShowLeaderBoard()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
    }

    //Show achievements panel
    public void ShowAchieve()
    {
        Social.ShowAchievementsUI();
    }

    //Show invites view
    public void ShowFacebook()
    {
        GetSocialSdk.Ui.GetSocialUi.CreateInvitesView().Show();
    }

    public void CloseFbPanel()
    {
        facbookPanel.SetActive(false);
        gameOverPanel.SetActive(true);
    }
    public void CheckScores()
    {
        Gold.text = string.Empty + Game.current.Gold;
        gameOverPanel.SetActive(true);

        // A score equal to the best goes to the else branch. A new best reaches the leaderboard
        // only when the user is signed in, and the save below runs in both cases.
        if (Game.current.Score > Game.current.BestScore)
        {
            Gold.text = string.Empty + Game.current.Gold;
            Game.current.BestScore = Game.current.Score;
            resultBestScore.text = string.Empty + Game.current.BestScore;
            if (Social.localUser.authenticated)
            {
                Social.ReportScore(Game.current.BestScore, leaderboard, (bool success) =>
                 {
                     if (success)
                     {
                         Debug.Log("Update Score Success");
                     }
                     else
                     {
                         Debug.Log("Update Score Fail");
                     }
                 });
            }
        }
        else
        {

            Gold.text = string.Empty + Game.current.Gold;
            resultBestScore.text = string.Empty + Game.current.BestScore;
            SaveLoad.SaveGame();
        }
        resultBestScore.text = string.Empty + Game.current.BestScore;
        Gold.text = string.Empty + Game.current.Gold;
        SaveLoad.SaveGame();
    }

    public void AddToGold()
    {
        // Gold is not saved here; the next SaveGame call, such as the one in AddToScore or
        // CheckScores, writes it.
        Game.current.Gold++;
        Gold.text = string.Empty + Game.current.Gold;
        Debug.Log
            ("Gold added");
    }

    public void ShowFlashRewardAd()
    {
        // Marks that a result is expected from this call, so HandleShowResultTwo resets dieCount
        // only once.
        showingAd = true;
        StartCoroutine(WaitForAd());
        var options = new ShowOptions { resultCallback = HandleShowResultTwo };
        Advertisement.Show("video", options);
    }
    void HandleShowResultTwo(ShowResult resultTwo)
    {
        // Finished, Skipped and Failed all reset dieCount to 0 and save, so every outcome ends the
        // ad cycle the same way.
        if (resultTwo == ShowResult.Finished)
        {
            SaveLoad.SaveGame();
            Debug.Log("Video completed - Offer a reward to the player");
            if (showingAd == true)
            {
                Game.current.dieCount = 0;
                showingAd = false;
                SaveLoad.SaveGame();
            }
        }
        else if (resultTwo == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
            if (showingAd == true)
            {
                Game.current.dieCount = 0;
                showingAd = false;
                SaveLoad.SaveGame();
            }
            // Do not reward the user for skipping the ad.

        }
        else if (resultTwo == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
            if (showingAd == true)
            {
                Game.current.dieCount = 0;
                showingAd = false;
                SaveLoad.SaveGame();
            }
        }
    }
    IEnumerator WaitForAd()
    {
        // Keeps the prior scale, normally 1, so it can be restored afterwards.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        // The coroutine reaches this line before Show is called, just after StartCoroutine, so
        // yielding once lets Show run before isShowing is polled. A null yield still resumes while
        // timeScale is 0.
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
        
    }
    public void MuteMusic()
    {
        // The choice is recorded and saved as on the title screen, since Start takes the button
        // state from MusicIsMuted.
        aS.volume = 0;
        musicButtOff.SetActive(true);
        musicButtonOn.SetActive(false);
        Game.current.MusicIsMuted = true;
        SaveLoad.SaveGame();
    }

    public void UnMuteMusic()
    {
        // Unmuting always sets the volume to 0.5, not to the level it had before muting.
        aS.volume = 0.5f;
        musicButtOff.SetActive(false);
        musicButtonOn.SetActive(true);
        Game.current.MusicIsMuted = false;
        SaveLoad.SaveGame();
    }
    #endregion
}
