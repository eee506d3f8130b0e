/*
 * A GUITexture button on the bike selection screen whose btn_type picks its action: select, back
 * or next. While the pointer is pressed over the texture it scales to press, and otherwise it
 * shows normal. On release over it, the button plays its sound unless the game is paused, then
 * either saves the bike or moves the shared Select_Bike_ index.
 */
using UnityEngine;

public class Bike_Selection_button_Script : MonoBehaviour {
    /// <summary>
    /// Cleared on each new press and set on the first release, so one press acts at most once.
    /// </summary>
    private bool playOnce;
    public Vector3 normal;
    public Vector3 press;

    /// <summary>
    /// Matched exactly and case-sensitively; any other value does nothing.
    /// </summary>
    public string btn_type;
    RuntimePlatform platform = Application.platform;

    void Update()
    {
        switch (platform)
        {

            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer: //Mobile phone platform
                if (Input.touchCount > 0)
                {
        
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        playOnce = false;
                        checkHitImage(Input.GetTouch(0).position, press);
                    }

                    // Moving the touch off the texture restores the normal scale, and moving back
                    // onto it presses it again.
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        checkHitImage(Input.GetTouch(0).position, press);
                    }


                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        checkHitImage(Input.GetTouch(0).position, normal);
                        applyLogic(Input.GetTouch(0).position);

                      
                    }
                }

                break;

            case RuntimePlatform.WindowsEditor:
                if (Input.GetMouseButtonDown(0))
                {
                    playOnce = false;

                    checkHitImage(Input.mousePosition, press);

                }

                if (Input.GetMouseButton(0))
                {

                    checkHitImage(Input.mousePosition, press);
                }


                // The mouse path mirrors the touch path: reset scale, then act on release.
                if (Input.GetMouseButtonUp(0))
                {
                    checkHitImage(Input.mousePosition, normal);

                    applyLogic(Input.mousePosition);

                
                }

                break;

        }

    }

    private void checkHitImage(Vector2 position, Vector3 size)
    {
        if (this.transform.guiTexture.HitTest(position))
        {

            this.transform.localScale = size;
        }
        else
        {
            this.transform.localScale = normal;
        }
    }

    

    void addFunctionality()
    {
        
        if (btn_type.Equals("select"))
        {
            StaticVariables.isAnimate = "y";
            // The chosen index is saved under bikeKey, which Bike_Controller reads at start to
            // pick the sprite.
            saveBike(StaticVariables.bikeKey,Select_Bike_.currentIndex);
  
            Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;
            // The new main menu is spawned before the selection window is destroyed.
            Destroy(transform.parent.gameObject);
        }
        if (btn_type.Equals("back"))
        {

            Select_Bike_.back = true;
            // The index stays within 0 to 4: back stops at 0 and next stops at 4, but the back and
            // front flags are set either way.
            if (Select_Bike_.currentIndex > 0)
            {
                // The scales are reset to 0.9 only when the index actually changes.
                Select_Bike_.xScale0 = 0.9f;
                Select_Bike_.yScale0 = 0.9f;
                Select_Bike_.currentIndex--;

            }
        }
        if (btn_type.Equals("next"))
        {

            Select_Bike_.front = true;
            if (Select_Bike_.currentIndex < 4)
            {
                Select_Bike_.xScale0 = 0.9f;
                Select_Bike_.yScale0 = 0.9f;
                Select_Bike_.currentIndex++;


            }
        }
      
    }
    void saveBike(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }
    void applyLogic(Vector2 position)
    {
        if (!playOnce)
        {
            playOnce = true;
            // playOnce is set before the hit test, so a release off the button still uses up that
            // press.
            if (this.transform.guiTexture.HitTest(position))
            {
				if (!StaticVariables.isPause) {
					audio.Play ();
                }
                addFunctionality();

            }
        }
    }
}
