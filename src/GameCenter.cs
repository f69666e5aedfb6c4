using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GameCenter : MonoBehaviour {
    public GameObject leader;       //Leaderboards
    public GameObject achieve;      //Achievements
    /// <summary>
    /// Passed as the leaderboard ID to the Play Games UI.
    /// </summary>
    public string leaderboard;      //Name of the leaderboard saves to google play games


    /// <summary>
    /// The buttons stay hidden until sign-in succeeds; the callback can arrive frames later.
    /// </summary>
    private void Awake()
    {
        leader.SetActive(false);        //Default active boolean for leaderboards
        achieve.SetActive(false);       //Default active boolean for achievements
    }

    void Start()
    {
        LogIn();        //Login callback
    }

    //Callback to log into user Google account for leaderboard/achievement purpose
    public void LogIn()
    {
        // Both outcomes set the buttons explicitly, so a repeated LogIn leaves them matching the
        // latest result.
        Social.localUser.Authenticate((bool success) => {
            if (success)        //User successfully logged in
            {
                leader.SetActive(true);
                achieve.SetActive(true);
                Debug.Log("Login Sucess");
            }

            else                //User failed logged in
            {
                leader.SetActive(false);
                achieve.SetActive(false);
                Debug.Log("Login failed");
            }



        });
    }

    //Open the leaderboard UI
    public void OnShowLeaderBoard()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
    }

    //Open the achievements when user clicks on icon
    public void ShowAchieve()
    {
        Social.ShowAchievementsUI();
    }

    //Logs the user out
    public void OnLogOut()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
    }
}
