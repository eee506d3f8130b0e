/*
 * A GUITexture button that opens the game's store page. It polls the first touch on phones or the
 * left mouse button in the Windows editor and hit-tests the position. On a release over the
 * texture it opens the URL.
 */
using UnityEngine;

public class About_Click : MonoBehaviour {
    /// <summary>
    /// Read once at creation. On any platform other than Android, iPhone or the Windows editor,
    /// Update matches no case and the button never reacts.
    /// </summary>
    RuntimePlatform platform = Application.platform;
   
    // Use this for initialization
    void Start() {
       
    }

    // Update is called once per frame
    void Update() {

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

        // A press does nothing; only the release position decides.
        if (guiTexture.HitTest(position))
        {
            if (state == "down")
            {
               
            }
            else
            {

                about();
            }




        }
    }
    void about() {

        // No page opens while StaticVariables.isDialogShow is true, so the button is inert while a
        // dialog is up.
        if (!StaticVariables.isDialogShow)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntbike");
        }
    }
}
