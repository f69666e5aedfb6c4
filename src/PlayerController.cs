/*
 * Moves the player along a looping row of five stands and handles arrival, gem pickup and death.
 * Each Update re-reads the five stand objects from StandSpawner and builds one target per stand.
 * Each target keeps the player's own x and y but takes that stand's z. While isWalking is set, the
 * player steps toward the stand after _currentStand in the cycle one, two, three, four, five, one.
 * Landing on a target stops the walk, makes that stand current and, once per arrival, scores
 * through GameUI and resets the stick, its collider and the click handler. OnTriggerEnter collects
 * gems, and MoveToFall followed by FallOver ends the run by freezing time and saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Both references are replaced in Start by tag lookups, so values assigned in the Inspector do
    /// not last past Start.
    /// </summary>
    public GameUI gUI;
    public StandSpawner sS;
    Vector3 originalPos;


    /// <summary>
    /// Units per second along z. Update multiplies it by Time.deltaTime, so with speed 1 and a 0.02
    /// s frame the player advances 0.02 units per frame, or 50 frames per unit.
    /// </summary>
    public float speed = 1f;

    public Animator animator;
    public bool isWalking;


    /// <summary>
    /// Rebuilt every frame with the player's current x and y and the matching stand's z, so walking
    /// only ever changes z and arrival is tested by comparing the whole vector.
    /// </summary>
    public Vector3 _targetTrans1;
    public Vector3 _targetTrans2;
    public Vector3 _targetTrans3;
    public Vector3 _targetTrans4;
    public Vector3 _targetTrans5;

    public Stickcontroller stick;
    public Stickcollider stickColl;

    /// <summary>
    /// _one to _five mirror the spawner's five stand fields and are refreshed each Update.
    /// _currentStand is compared to them by reference, so it must hold one of these exact objects
    /// for a walk to move anything.
    /// </summary>
    public GameObject _one;
    public GameObject _two;
    public GameObject _three;
    public GameObject _four;
    public GameObject _five;
    public GameObject _currentStand;
    public GameObject _stick;


    public bool letsFall;


    bool _stopDestroy;

    bool _stickPre;

    public bool gameStarted;

    public OnClick oC;


    Vector3 playerPos;
    Vector3 playerDir;

    public Vector3 stickTrans;
    public Vector3 stickCollTrans;

    Quaternion playerRot;

    /// <summary>
    /// Arrival latches. Reaching stand N checks the flag of the stand before it, and stand one
    /// checks moveFive. The scoring step runs only while that flag is false; it then sets that flag
    /// and clears the others. Trace from stand one with moveFive set: at stand two moveOne is
    /// false, so it scores and sets moveOne. At stand three moveTwo is false, so it scores again.
    /// Back at stand one, moveFive is false again, so it scores.
    /// </summary>
    public bool moveOne;
    public bool moveTwo;
    public bool moveThree;
    public bool moveFour;
    public bool moveFive;

    /// <summary>
    /// While a stand's flag here is false, each frame spent on that stand sets the matching stand
    /// flag on the Stickcontroller.
    /// </summary>
    public bool stickOne;
    public bool stickTwo;
    public bool stickThree;
    public bool stickFour;
    public bool stickFive;

    public bool isMoveable;

    public bool checkScoresNow;

    public GameObject gem;

    void Awake()
    {
        // Cleared on load so that FallOver's once-only guard starts open for every new instance.
        checkScoresNow = false;
        playerPos = transform.position;
        playerDir = transform.forward;
        playerRot = transform.rotation;

        isWalking = false;
    }

    void Start() {

        // Each lookup needs an active object with that tag. FindGameObjectWithTag returns null
        // when none exists, and calling GetComponent on that null throws a NullReferenceException.
        oC = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<OnClick>();
        sS = GameObject.FindGameObjectWithTag("StandSpawner").GetComponent<StandSpawner>();
        stick = GameObject.FindGameObjectWithTag("Stick").GetComponent<Stickcontroller>();
        stickColl = GameObject.FindGameObjectWithTag("PlatCollider").GetComponent<Stickcollider>();
        gUI = GameObject.FindGameObjectWithTag("GameUI").GetComponent<GameUI>();
        // Pre-set so the first frames on stand one, where the player starts, count as already
        // handled and award no point.
        moveFive = true;
        _stopDestroy = false;
        if (this.isActiveAndEnabled) {
            animator = GetComponent<Animator>();
        }
        // The player starts on the spawner's first stand, so the first walk heads to stand two.
        _currentStand = sS._standPrefab;
        originalPos = transform.position;
        transform.position = originalPos;

        _one = sS._standPrefab;
        _two = sS._standTwo;
        _three = sS._standThree;
        _four = sS._standFour;
        _five = sS._standFive;

    }

    void Update() {


        // Re-found every frame, so OnTriggerEnter destroys whatever object carries the Gem tag at
        // that moment; the field is null when there is none.
        gem = GameObject.FindGameObjectWithTag("Gem");

        playerPos = transform.position;
        playerDir = transform.forward;
        playerRot = transform.rotation;


        _one = sS._standPrefab;
        _two = sS._standTwo;
        _three = sS._standThree;
        _four = sS._standFour;
        _five = sS._standFive;


           // Distance allowed this frame; MoveTowards never goes past its target, so the final
           // step lands exactly on the stand's z.
           float step = speed * Time.deltaTime;

        _stick = GameObject.FindGameObjectWithTag("Stick");

        _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
        _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
        _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
        _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
        _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);


        // isWalking is set outside this class. While it is true, Game.current.isMoveable is held
        // false, and nothing moves unless Game.current.ReadyForGame is also true.
        if (isWalking)
        {
            Game.current.isMoveable = false;

            // Each branch walks toward the stand after the current one, and stand five wraps back
            // to stand one.
            if (_currentStand == _one && Game.current.ReadyForGame)
            {
                 transform.position = Vector3.MoveTowards(transform.position, _targetTrans2, step);
            }

            if (_currentStand == _two && Game.current.ReadyForGame)
            {
                 transform.position = Vector3.MoveTowards(transform.position, _targetTrans3, step);
            }

            if (_currentStand == _three && Game.current.ReadyForGame)
            {
                 transform.position = Vector3.MoveTowards(transform.position, _targetTrans4, step);
            }

            if (_currentStand == _four && Game.current.ReadyForGame)
            {
                 transform.position = Vector3.MoveTowards(transform.position, _targetTrans5, step);
            }

            if (_currentStand == _five && Game.current.ReadyForGame)
            {
                 transform.position = Vector3.MoveTowards(transform.position, _targetTrans1, step);
            }
        }



        // Unity's Vector3 equality is approximate and also holds while standing still, so this
        // block runs on every frame the player rests on stand one. That is why its scoring part is
        // latched. If two stands share a z, later blocks run in the same frame and their
        // _currentStand wins.
        if (transform.position == _targetTrans1)
        {
            Game.current.isMoveable = true;
            isWalking = false;
            animator.SetBool("Walking",false);
            _currentStand = _one;

            if(!stickOne)
            {
                stick._standOne = true;
            }

            // First frame on stand one only. It rolls the spawner's chance, adds a point, clears
            // HitPlat, flags the stand on the spawner, resets the stick and its collider, and sets
            // cantGo on the click handler.
            if(!moveFive)
            {
                sS.PercentageChance();
                gUI.AddToScore();
                Game.current.HitPlat = false;
                sS._oneStand = true;
                moveOne = false;
                moveTwo = false;
                moveThree = false;
                moveFour = false;
                moveFive = true;
                stick.ResetObject();
                stickColl.Reset();
                oC.cantGo = true;
            }
            
            _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
            _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
            _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
            _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
             _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);
        }

        if (transform.position == _targetTrans2)
        {
            Game.current.isMoveable = true;
            isWalking = false;
            animator.SetBool("Walking", false);
            _currentStand = _two;


            if(!stickTwo)
            {
                stick._standTwo = true;
            }

            // Stand two latches on moveOne and repeats the same steps, flagging sS._twoStand.
            if(!moveOne)
            {
                sS.PercentageChance();
                gUI.AddToScore();
                Game.current.HitPlat = false;

                sS._twoStand = true;
                moveTwo = false;
                moveThree = false;
                moveFour = false;
                moveFive = false;
                moveOne = true;
                stick.ResetObject();
                stickColl.Reset();
                oC.cantGo = true;
            }
            
            _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
            _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
            _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
            _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
            _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);
        }

        if (transform.position == _targetTrans3)
        {
            Game.current.isMoveable = true;
            isWalking = false;
            animator.SetBool("Walking", false);
            _currentStand = _three;


            if (!stickThree)
            {
                stick._standThree = true;
            }

            // Stand three latches on moveTwo. Leaving moveTwo set is what lets stand four's check
            // on moveThree pass next.
            if (!moveTwo)
            {
                sS.PercentageChance();
                gUI.AddToScore();
                Game.current.HitPlat = false;
                sS._threeStand = true;
                moveOne = false;
                moveThree = false;
                moveFour = false;
                moveFive = false;
                moveTwo = true;
                stick.ResetObject();
                stickColl.Reset();
                oC.cantGo = true;
            }
            
            _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
            _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
            _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
            _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
            _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);

        }

        if (transform.position == _targetTrans4)
        {
            Game.current.isMoveable = true;
            isWalking = false;
            animator.SetBool("Walking", false);
            _currentStand = _four;


            if (!stickFour)
            {
                stick._standFour = true;
            }

            if (!moveThree)
            {
                sS.PercentageChance();
                gUI.AddToScore();
                Game.current.HitPlat = false;
                sS._fourStand = true;
                moveOne = false;
                moveTwo = false;
                moveFour = false;
                moveThree = true;
                moveFive = false;
                stick.ResetObject();
                stickColl.Reset();
                oC.cantGo = true;
            }
            
            _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
            _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
            _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
            _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
            _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);
        }

        if (transform.position == _targetTrans5)
        {
            Game.current.isMoveable = true;
            isWalking = false;
            animator.SetBool("Walking", false);
            _currentStand = _five;


            if (!stickFive)
            {
                stick._standFive = true;
            }

            // Stand five latches on moveFour and clears moveFive, so the next arrival on stand one
            // scores.
            if (!moveFour)
            {
                sS.PercentageChance();
                gUI.AddToScore();
                Game.current.HitPlat = false;
                sS._fiveStand = true;
                moveOne = false;
                moveThree = false;
                moveFive = false;
                moveTwo = false;
                moveFour = true;
                stick.ResetObject();
                stickColl.Reset();
                oC.cantGo = true;
            }
            
           
            _targetTrans1 = new Vector3(transform.position.x, transform.position.y, sS._standPrefab.transform.position.z);
            _targetTrans2 = new Vector3(transform.position.x, transform.position.y, sS._standTwo.transform.position.z);
            _targetTrans3 = new Vector3(transform.position.x, transform.position.y, sS._standThree.transform.position.z);
            _targetTrans4 = new Vector3(transform.position.x, transform.position.y, sS._standFour.transform.position.z);
            _targetTrans5 = new Vector3(transform.position.x, transform.position.y, sS._standFive.transform.position.z);
        }

    }

    void LateUpdate()
    {




    }

    void OnTriggerEnter(Collider other)
    {
        // Adds gold, then destroys the gem cached by Update and clears gemIsSpawned so another gem
        // can be spawned. The game is saved right away, so the gold survives a quit.
        if (other.tag == "Gem")
        {
            gUI.AddToGold();
            Destroy(gem);
            Game.current.gemIsSpawned = false;
            SaveLoad.SaveGame();
        }

    }

    public void StartWalking()
    {
        // Only starts the walk animation; movement itself begins when isWalking is set.
        animator.SetBool("Walking", true);
    }

    public void MoveToFall()
    {
        // FallOver runs 0.75 s later through Invoke, which counts scaled time, so the death
        // animation plays before time is frozen.
        animator.SetBool("Die", true);
        letsFall = true;
        Invoke("FallOver", 0.75f);
    }

    public void FallOver()
    {
        // Counts and saves a death once per instance, even if FallOver runs again; the guard
        // resets only in Awake.
        if(!checkScoresNow)
        {
            Game.current.dieCount++;
            gUI.CheckScores();
            checkScoresNow = true;
            // Stops deltaTime-based motion, physics and pending Invoke timers until timeScale is
            // changed again.
            Time.timeScale = 0;
            SaveLoad.SaveGame();
        }
    }
    
    
}
