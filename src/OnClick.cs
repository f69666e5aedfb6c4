using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Holding grows the stick through ToScale every frame; releasing ends the growth.
/// </summary>
public class OnClick : MonoBehaviour

{
    public Stickcontroller stick;
    bool isClicked;

    public GameUI gUI;

    public bool _stickShow;

    public bool cantGo;
    // Use this for initialization

    private void Awake()
    {

        // cantGo is true while a stick may still be grown. A release sets it false, and nothing in
        // this class sets it back.
        cantGo = true;
    }
    void Start()
    {
        stick = GameObject.FindGameObjectWithTag("Stick").GetComponent<Stickcontroller>();
    }

    // Update is called once per frame
    void Update()
    {
        if (_stickShow == true)
        {
            // The stick is found again when _stickShow is raised, since the tagged object may have
            // changed.
            stick = GameObject.FindGameObjectWithTag("Stick").GetComponent<Stickcontroller>();
            _stickShow = false;
        }
        // Input is ignored while the pointer is over UI or the game is paused.
        if (!EventSystem.current.IsPointerOverGameObject() && !Game.current.Paused) // is the touch on the GUI
        {

            //PC
            if (Input.GetMouseButton(0) && isActiveAndEnabled && Game.current.ReadyForGame && cantGo == true)
            {

                // GetMouseButton(0) is true as long as the left button is pressed. 
                // GetMouseButtonDown(0) would trigger only in the first frame the button is pressed.
                isClicked = true;
                stick.ToScale();

            }


            if (Input.GetMouseButtonUp(0) && isActiveAndEnabled && Game.current.ReadyForGame)
            {
                isClicked = false;
                cantGo = false;
                stick.rotating = true;
            }
        }
        //Mobile
        if (!EventSystem.current.IsPointerOverGameObject() && !Game.current.Paused)
        {
            if (Input.touchCount > 0 && Game.current.ReadyForGame)
            {
                // Only the first touch counts.
                Touch touch = Input.touches[0];


                if (touch.phase == TouchPhase.Began)
                {
                    // A touch has to begin on the right half of the screen. Width uses integer
                    // division, so on a 1081-wide screen x must exceed 540.
                    if (touch.position.x > Screen.width / 2 && cantGo == true)
                    {
                        isClicked = true;
                        stick.ToScale();
                    }
                }
                if (touch.phase == TouchPhase.Ended && isClicked)
                {

                    cantGo = false;
                    isClicked = false;
                }
            }
        }
    }
}
