using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the camera at a fixed offset from the selected character. The offset is whatever the
/// inspector sets. LateUpdate needs player to be set, so an object with the active flag's tag must
/// exist.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public GameObject player;        // Public variable to store a reference to the player game object
    public Vector3 offset;           // Public variable to store the offset distance between the player and camera
    

    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    //Depending on which player is active, the camera follows that player
    void Update()
    {
        // The checks run in order with no else, so if several flags are true, the highest-numbered
        // one wins. If none is true, player keeps its previous value. Only flags One to Eighteen
        // are read.
        if (Game.current.PlayerOne == true)
        {
            // The tag lookup runs every frame and returns null when no active object carries the
            // tag.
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

        if (Game.current.PlayerSeventeen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player17");
        }

        if (Game.current.PlayerEighteen == true)
        {
            player = GameObject.FindGameObjectWithTag("Player18");
        }

    }


    //The camera is updated after all other events - Final position
    void LateUpdate()
    {
        // Set the position of the camera's transform to be the same as the player's, but offset by the calculated offset distance.
        transform.position = player.transform.position + offset;
    }
}
