/*
 * Holds Inspector-assigned references for store entries numbered 5 to 21. Each entry is kept as
 * three GameObjects (the character, its cover and its button), and there is one store panel; the
 * only behaviour is calling SaveLoad.LoadGame on wake.
 */
using UnityEngine;

public class BuyPlayer6 : MonoBehaviour {
    /// <summary>
    /// Every number from 5 to 21 follows the same triple in the same order, object then Cover then
    /// Button, so adding an entry means adding all three fields and assigning them in the
    /// Inspector.
    /// </summary>
    public GameObject player5;
    public GameObject player5Cover;
    public GameObject player5Button;
    public GameObject player6;
    public GameObject player6Cover;
    public GameObject player6Button;
    public GameObject player7;
    public GameObject player7Cover;
    public GameObject player7Button;
    public GameObject player8;
    public GameObject player8Cover;
    public GameObject player8Button;

    public GameObject player9;
    public GameObject player9Cover;
    public GameObject player9Button;
    public GameObject player10;
    public GameObject player10Cover;
    public GameObject player10Button;
    public GameObject player11;
    public GameObject player11Cover;
    public GameObject player11Button;
    public GameObject player12;
    public GameObject player12Cover;
    public GameObject player12Button;
    public GameObject player13;
    public GameObject player13Cover;
    public GameObject player13Button;
    public GameObject player14;
    public GameObject player14Cover;
    public GameObject player14Button;
    public GameObject player15;
    public GameObject player15Cover;
    public GameObject player15Button;
    public GameObject player16;
    public GameObject player16Cover;
    public GameObject player16Button;
    public GameObject player17;
    public GameObject player17Cover;
    public GameObject player17Button;
    public GameObject player18;
    public GameObject player18Cover;
    public GameObject player18Button;
    public GameObject player19;
    public GameObject player19Cover;
    public GameObject player19Button;
    public GameObject player20;
    public GameObject player20Cover;
    public GameObject player20Button;
    public GameObject player21;
    public GameObject player21Cover;
    public GameObject player21Button;


    public GameObject StorePanel;

    // Use this for initialization
    void Awake()
    {
        // Awake runs when the object is loaded, before any Start in the scene, so this call
        // happens earlier than code placed in Start methods.
        SaveLoad.LoadGame();
    }
}
