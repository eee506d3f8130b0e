/*
 * Runs a modal help dialog. It stops game time when it starts and closes on a release over its
 * GUITexture or on the Escape key. When value is empty, a release sets time back to 1, sets
 * isHelpRead so Game_Controller loads the level, and swaps the camera backgrounds. A release while
 * Selection_Button_click.isClicked is false also opens the main menu. Escape returns to the main
 * menu or to level selection, depending on value.
 */
using UnityEngine;

public class HelpDialog_Script : MonoBehaviour
{


    private bool runOnce = false;
    public string value;
    private RuntimePlatform platform = Application.platform;

    // Use this for initialization
    void Start()
    {
        // timeScale 0 freezes physics and scaled timers while the help is open, and every exit
        // path that resumes play sets it back to 1.
        runOnce = false;
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    applyLogic(Input.GetTouch(0).position, "down");

                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {

                    applyLogic(Input.GetTouch(0).position, "up");

                }
            }
        }
        else if (platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                applyLogic(Input.mousePosition, "down");
            }
            if (Input.GetMouseButtonUp(0))
            {

                applyLogic(Input.mousePosition, "up");
            }


        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // runOnce makes only the first Escape release act, even though Destroy happens later
            // in the frame.
            if (runOnce == false)
            {
                runOnce = true;
                Time.timeScale = 1;
                // A non-empty value goes back to the main menu; an empty one goes to level
                // selection.
                if (value != string.Empty)
                {
                    Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;
                    Destroy(this.gameObject);
                }
                else
                {
                    Destroy(this.gameObject);
                    Game_Controller.destoryMenu = Instantiate(Resources.Load("LevelSelection")) as GameObject;
                }
            }
        }


    }

    /// <summary>
    /// Needs the main camera to have a SpriteRenderer as child 0 and a child 1 whose children all
    /// have SpriteRenderers. Above level 15, child 0 gets "bg" and the children of child 1 switch
    /// between "snow" at even indices and "snow1" at odd ones. At level 15 or below, child 0 gets
    /// "background".
    /// </summary>
    void setBackgroundImage()
    {
        if (StaticVariables.levelNo > 15)
        {
            Camera.main.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("bg", typeof(Sprite)) as Sprite;
            for (int i = 0; i < Camera.main.transform.GetChild(1).childCount; i++)
            {
                if (i % 2 == 0)
                {
                    Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("snow", typeof(Sprite)) as Sprite;
                }
                else
                {
                    Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("snow1", typeof(Sprite)) as Sprite;
                }
            }
        }
        else
        {
            for (int i = 0; i < Camera.main.transform.GetChild(1).childCount; i++)
            {
                if (i % 2 == 0)
                {
                    Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("", typeof(Sprite)) as Sprite;
                }
                else
                {
                    Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("", typeof(Sprite)) as Sprite;
                }
            }
            Camera.main.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("background", typeof(Sprite)) as Sprite;
        }
    }

    /// <summary>
    /// A press is ignored, so the dialog acts only on release.
    /// </summary>
    void applyLogic(Vector2 position, string state)
    {
        if (this.guiTexture.HitTest(position))
        {
            if (state == "down")
            {
                return;
            }
            else
            {
                // Both blocks can run on one release: with an empty value and isClicked false, the
                // level start flag is set and the main menu is created too.
                if (value == string.Empty)
                {

                    Time.timeScale = 1;
                    StaticVariables.isHelpRead = true;
                    setBackgroundImage();
                    Destroy(this.gameObject);
                    StaticVariables.isSpeed = "s";
                }
                if (!Selection_Button_click.isClicked)
                {
                    StaticVariables.isAnimate = "n";
                    Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;
                    Destroy(this.gameObject);
                }

                // isClicked is cleared after every release on the dialog, whichever branch ran.
                Selection_Button_click.isClicked = false;



            }
        }
    }
}
