/*
 * A GUITexture button that returns to the main menu. Each frame it reads the first touch on phones
 * or the left mouse button in the Windows editor and hit-tests it against its texture. On release
 * it destroys its parent window and spawns the MainMenu1 prefab.
 */
using UnityEngine;

public class Menu_Script : MonoBehaviour {
    /// <summary>
    /// Read once when the component is created. Platforms that match no case leave the button
    /// ignoring all input.
    /// </summary>
    RuntimePlatform platform = Application.platform;
  
    // Use this for initialization
    void Start () {
       
	
	}
	
	// Update is called once per frame
	void Update () {

        switch (platform)
        {

            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer:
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
                break;

            case RuntimePlatform.WindowsEditor:
                if (Input.GetMouseButtonDown(0))
                {
                    applyLogic(Input.mousePosition, "down");
                }
                if (Input.GetMouseButtonUp(0))
                {

                    applyLogic(Input.mousePosition, "up");
                }
                break;

        }


        
	}
    void applyLogic(Vector2 position, string state)
    {
      
        // Only a release over the texture acts, and the press branch is empty. So pressing
        // elsewhere and releasing on the button still triggers it.
        if (guiTexture.HitTest(position))
        {
            if (state == "down")
            {

            }
            else
            {

                menu();
            }

        }
    }
    void menu()
    {
        // Destroy is deferred to the end of the frame, so the new menu is created before the
        // parent disappears.
        Destroy(transform.parent.gameObject);
        Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;
       
    }
}
