/*
 * Runs a character-selection screen whose models are the children of this object, with one shown
 * at a time at position index. ToggleLeft and ToggleRight step index with wraparound and swap the
 * active model, and Update spins it. LateUpdate sets the name label and decides which buy, unlock
 * or select control is visible from the ownership flags on Game.current. BuyPlayers charges
 * Game.current.Gold at the shown character's price, records ownership and saves, or opens the
 * ask-to-buy-gold panel when gold is short. PlayerChoose has StandSpawner spawn the shown
 * character, hides this selector and hands rendering to the main camera.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharacterSelector : MonoBehaviour
{
    /// <summary>
    /// Kept disabled while the selector is up; PlayerChoose enables it once a character is spawned.
    /// </summary>
    public Camera mainCam;
    /// <summary>
    /// Renders the selector; Awake enables it and PlayerChoose disables it.
    /// </summary>
    public Camera selectorCam;
    public Text playerName;

    /// <summary>
    /// Public, but Start replaces it with this object's children in hierarchy order, so any
    /// Inspector assignment is discarded and child i is character i.
    /// </summary>
    public GameObject[] characterList;
    /// <summary>
    /// Position of the shown model in characterList. It starts at 0, and ToggleLeft and ToggleRight
    /// keep it within 0 to Length - 1. LateUpdate, PlayerChoose and BuyPlayers all branch on it.
    /// </summary>
    int index;
    /// <summary>
    /// Receives the spawn call for the chosen index in PlayerChoose.
    /// </summary>
    public StandSpawner sS;
    /// <summary>
    /// Shown for the free characters at indices 0 and 1 and for any character whose ownership flag
    /// is true.
    /// </summary>
    public GameObject regButton;
    /// <summary>
    /// Shown for unowned characters that BuyPlayers sells at 100 gold.
    /// </summary>
    public GameObject hundoButton;
    /// <summary>
    /// Shown for unowned characters that BuyPlayers sells at 200 gold (indices 5 and 9).
    /// </summary>
    public GameObject twohundoButton;
    /// <summary>
    /// Shown for unowned characters that BuyPlayers sells at 500 gold (indices 13 to 15).
    /// </summary>
    public GameObject fivehundoButton;
    /// <summary>
    /// Shown only for index 16 while it is not owned; BuyPlayers has no case for that index.
    /// </summary>
    public GameObject UnlockPlayer;
    public bool unlockSPaceForceLanverix;
    /// <summary>
    /// Shown together with questionMark, and only on index 18.
    /// </summary>
    public GameObject hiddenCharacterTex;
    public GameObject questionMark;
    /// <summary>
    /// Shown only for index 17 while it is unowned, the single character priced at 1000 gold.
    /// </summary>
    public GameObject thouButton;

    /// <summary>
    /// Hidden at Awake and opened by BuySomeGold.
    /// </summary>
    public GameObject goldPanel;
    /// <summary>
    /// Opened by BuyPlayers when gold is short of the price; closed by BuySomeGold and DontBuygold.
    /// </summary>
    public GameObject askToBuygoldPanel;
    /// <summary>
    /// Spin speed in degrees per second about the Y axis. Update multiplies it by Time.deltaTime,
    /// so the spin is frame-rate independent but stops whenever Time.timeScale is 0.
    /// </summary>
    public float rotatePlayer = 10.0f;

    void Awake()
    {
        // Awake runs before Start, so both panels are closed and the selector camera is the one
        // rendering from the first frame.
        askToBuygoldPanel.SetActive(false);
        goldPanel.SetActive(false);

        selectorCam.enabled = true;
        mainCam.enabled = false;
    }

    /// <summary>
    /// All models start inactive and only the first is re-enabled, which matches index starting at
    /// 0.
    /// </summary>
    private void Start()
    {
        // Sized from childCount, so adding or removing child models changes how many characters
        // can be browsed. LateUpdate handles indices 0 to 18, PlayerChoose 0 to 17, and BuyPlayers
        // only the priced ones.
        characterList = new GameObject[transform.childCount];

        //Fill array with models
        for (int i = 0; i < transform.childCount; i++)
            characterList[i] = transform.GetChild(i).gameObject;

        //Toggle off the model satnding by
        foreach (GameObject go in characterList)
            go.SetActive(false);

        //If not null activate firstand currently selected character.
        if (characterList[0])
            characterList[0].SetActive(true);
    }

    void Update()
    {
        // Only the model at index is active, so only it spins. Rotation builds up on its
        // transform, so a model keeps its angle while hidden and resumes from it when shown again.
        characterList[index].transform.Rotate(0, rotatePlayer * Time.deltaTime, 0);
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame, so an index or ownership change made this
    /// frame shows in the label and buttons before rendering. Each branch sets all eight controls
    /// explicitly, so whatever the previous character showed is always overwritten. For an index
    /// above 18 no branch matches, and the previous state stays.
    /// </summary>
    void LateUpdate()
    {
     
         // Indices 0 and 1 have no ownership flag and always show the select button and no buy
         // option.
         if (index == 0)
            {
                playerName.text = "Rowan Vale";
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);

        }
            else if (index == 1)
            {
                playerName.text = "Mira Vale";
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);


            }



        else if (index == 2)
        {

            // Price tier 100: when unowned, hundoButton is shown, and BuyPlayers charges 100 gold
            // for index 2.
            playerName.text = "Cat Girl Juno";


            // The flag is tested for true and then for false; a bool is always one of the two, so
            // exactly one branch runs.
            if (Game.current.PlayerThreeOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);

            }
            else if (Game.current.PlayerThreeOwn == false)
            {
                regButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hundoButton.SetActive(true);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 3)
        {

            // Also tier 100, as are indices 4, 6 to 8, and 10 to 12.
            playerName.text = "Super Pip";

            if (Game.current.PlayerFourOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);

            }
            else if (Game.current.PlayerFourOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 4)
        {

            playerName.text = "Mega Posy";

            if (Game.current.PlayerFiveOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerFiveOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 5)
        {

            // Index 5 is in the 200 tier, so its unowned state shows twohundoButton instead of
            // hundoButton.
            playerName.text = "Officer Baker";

            if (Game.current.PlayerSixOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerSixOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(true);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 6)
        {

            playerName.text = "Swole N Cutt";

            if (Game.current.PlayerSevenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerSevenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 7)
        {

            playerName.text = "Big Dog Brannock";

            if (Game.current.PlayerEightOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerEightOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 8)
        {

            playerName.text = "Sweasy Baby";

            if (Game.current.PlayerNineOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerNineOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 9)
        {

            // Index 9 is the other 200-tier character, handled the same way as index 5.
            playerName.text = "Tom Maybe Not";

            if (Game.current.PlayerTenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerTenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(true);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 10)
        {

            playerName.text = "That Dead Dude";

            if (Game.current.PlayerElevenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerElevenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 11)
        {

            playerName.text = "Scary Chick";

            if (Game.current.PlayerTwelveOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerTwelveOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 12)
        {

            playerName.text = "Not Jason";

            if (Game.current.PlayerThirteenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerThirteenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(true);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 13)
        {

            // Indices 13 to 15 form the 500 tier and use fivehundoButton when unowned.
            playerName.text = "Chicken King";

            if (Game.current.PlayerFourteenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerFourteenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(true);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 14)
        {

            playerName.text = "Duck King";

            if (Game.current.PlayerFifteenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerFifteenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(true);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 15)
        {

            playerName.text = "Donny Crump";

            if (Game.current.PlayerSixteenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerSixteenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(true);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
        }

        else if (index == 16)
        {
            // Index 16 has no price. When unowned it shows UnlockPlayer instead of a buy button,
            // and BuyPlayers does nothing for it.
            playerName.text = "Space Force Rowan";

            if (Game.current.PlayerSeventeenOwn == true)
            {
                // Set on every frame this character is on screen and owned, so the flag on
                // Game.current stays true from then on; it is not saved here.
                Game.current.UnlockSpaceforce = true;
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerSeventeenOwn == false)
            {

                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(true);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }

        }


        else if (index == 17)
        {

            // The only 1000-gold character; no other index uses thouButton.
            playerName.text = "Donnie Baker";

            if (Game.current.PlayerEighteenOwn == true)
            {
                regButton.SetActive(true);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(false);
            }
            else if (Game.current.PlayerEighteenOwn == false)
            {
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(false);
                questionMark.SetActive(false);
                thouButton.SetActive(true);
            }


        }

        else if (index == 18)
        {

            // Index 18 has no ownership flag, no buy case and no PlayerChoose branch. It shows
            // only the hidden texture and the question mark, with no select button.
            playerName.text = "Hidden Character";

           
            
            
                regButton.SetActive(false);
                hundoButton.SetActive(false);
                twohundoButton.SetActive(false);
                fivehundoButton.SetActive(false);
                UnlockPlayer.SetActive(false);
                hiddenCharacterTex.SetActive(true);
                questionMark.SetActive(true);
                thouButton.SetActive(false);
            





        }

    }

    /// <summary>
    /// Steps back one model, wrapping from the first to the last: with 19 children, index 0 becomes
    /// -1 and then 18. The current model is hidden before index changes, so exactly one model stays
    /// active.
    /// </summary>
    public void ToggleLeft()
    {
        //Toggle off current model
        characterList[index].SetActive(false);

        index--;
        if (index < 0)
        {
            index = characterList.Length - 1;
        }

        //Toggle on current model
        characterList[index].SetActive(true);
    }


    /// <summary>
    /// Steps forward with wraparound: with 19 children, index 18 becomes 19, which equals Length,
    /// so it resets to 0.
    /// </summary>
    public void ToggleRight()
    {
        //Toggle off current model
        characterList[index].SetActive(false);

        index++;
        if (index == characterList.Length)
            index = 0;

        //Toggle on current model
        characterList[index].SetActive(true);
    }
    /// <summary>
    /// Each branch calls the StandSpawner method for that index, deactivates this object (which
    /// stops Update and LateUpdate here) and swaps cameras. Deactivating its own GameObject does
    /// not end the running method, so the camera lines still run. Ownership is not checked in this
    /// method. An index of 18 or higher matches no branch, so nothing happens.
    /// </summary>
    public void PlayerChoose()
    {
        if (index == 0)
        {
            sS.SpawnPlayerOne();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 1)
        {
            sS.SpawnPlayerTwo();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 2)
        {
            sS.SpawnThree();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 3)
        {
            sS.SpawnFour();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 4)
        {
            sS.SpawnFive();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 5)
        {
            sS.SpawnSix();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 6)
        {
            sS.SpawnSeven();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 7)
        {
            sS.SpawnEight();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 8)
        {
            sS.SpawnNine();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 9)
        {
            sS.SpawnTen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 10)
        {
            sS.SpawnEleven();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 11)
        {
            sS.SpawnTwelve();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 12)
        {
            sS.SpawnThirteen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 13)
        {
            sS.SpawnFourteen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 14)
        {
            sS.SpawnFifteen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 15)
        {
            sS.SpawnSixteen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 16)
        {
            // Index 16 spawns like the others even though its LateUpdate branch shows no price.
            sS.SpawnSeventeen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }

        else if (index == 17)
        {
            sS.SpawnEighteen();
            this.gameObject.SetActive(false);

            selectorCam.enabled = false;
            mainCam.enabled = true;
        }


    }

    
    /// <summary>
    /// Each branch checks whether Gold covers the price. If it does, the branch deducts the price,
    /// sets the ownership flag, increments playerTicker and saves; if not, it opens
    /// askToBuygoldPanel and changes nothing. The branches are separate ifs but test distinct
    /// indices, so at most one runs. Prices: 100 for 2 to 4, 6 to 8 and 10 to 12; 200 for 5 and 9;
    /// 500 for 13 to 15; 1000 for 17. Indices 0, 1, 16 and 18 do nothing.
    /// </summary>
    public void BuyPlayers()
    {
        if (index == 2)
        {
            // Gold equal to the price is enough: with exactly 100 gold the purchase leaves 0.
            if (Game.current.Gold >= 100)
            {
                Game.current.Gold -= 100;
                Game.current.PlayerThreeOwn = true;
                Game.current.playerTicker++;
                // Saving right after the changes persists the lower gold, the new flag and the
                // counter together.
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                // Gold is left unchanged. This panel is closed again by BuySomeGold or
                // DontBuygold.
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 3)
        {
            if (Game.current.Gold >= 100)
            {
                // Here the counter is bumped before the gold is deducted, while index 2 does it
                // after; both reach the same state before the save.
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerFourOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
           
        }

        if (index == 4)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerFiveOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
           
        }

        if (index == 5)
        {
            // In the 200 tier, 150 gold takes the else branch and opens the panel, while 250 gold
            // buys the character and leaves 50.
            if (Game.current.Gold >= 200)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 200;
                Game.current.PlayerSixOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 200)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 6)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerSevenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 7)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerEightOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 8)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerNineOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 9)
        {
            if (Game.current.Gold >= 200)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 200;
                Game.current.PlayerTenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 200)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 10)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerElevenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 11)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerTwelveOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
           
        }

        if (index == 12)
        {
            if (Game.current.Gold >= 100)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 100;
                Game.current.PlayerThirteenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 100)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 13)
        {
            // The 500 tier matches the fivehundoButton that LateUpdate shows for indices 13 to 15.
            if (Game.current.Gold >= 500)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 500;
                Game.current.PlayerFourteenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 500)
            {
                askToBuygoldPanel.SetActive(true);
            }
           
        }

        if (index == 14)
        {
            if (Game.current.Gold >= 500)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 500;
                Game.current.PlayerFifteenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 500)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }

        if (index == 15)
        {
            if (Game.current.Gold >= 500)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 500;
                Game.current.PlayerSixteenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 500)
            {
                askToBuygoldPanel.SetActive(true);
            }
           
        }



        // There is no case for index 16, which LateUpdate shows with UnlockPlayer rather than a
        // price. Index 17 costs 1000: with 1200 gold, the purchase leaves 200.
        if (index == 17)
        {
            if (Game.current.Gold >= 1000)
            {
                Game.current.playerTicker++;
                Game.current.Gold -= 1000;
                Game.current.PlayerEighteenOwn = true;
                SaveLoad.SaveGame();
            }
            else if (Game.current.Gold < 1000)
            {
                askToBuygoldPanel.SetActive(true);
            }
            
        }
    }
    
    /// <summary>
    /// Sets Time.timeScale back to 1 so scaled time runs while the gold panel is open, then
    /// replaces the ask-to-buy panel with the gold panel.
    /// </summary>
    public void BuySomeGold()
    {
        Time.timeScale = 1;
        goldPanel.SetActive(true);
        askToBuygoldPanel.SetActive(false);
    }

    /// <summary>
    /// Closes the prompt only; gold and ownership are unchanged.
    /// </summary>
    public void DontBuygold()
    {
        askToBuygoldPanel.SetActive(false);
    }
    
}
