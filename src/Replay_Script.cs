/*
 * A GUITexture button that restarts the current level. It reads touch or mouse input like the
 * other menu buttons. A release over its texture resets the shared level state, moves the camera
 * back to the start, and replaces the level object with a fresh copy of the Level prefab for
 * StaticVariables.levelNo. It then removes its own parent window.
 */
using UnityEngine;

public class Replay_Script : MonoBehaviour {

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
       
        if (guiTexture.HitTest(position))
        {
            if (state == "down")
            {

            }
            else
            {
                replay();
            }




        }
    }

    void replay()
    {
        // The shared values are reset before the new level is instantiated.
        StaticVariables.level1DefluatValue();
        // Only x moves, back to the level start; the camera's y and z are kept.
        Camera.main.transform.position = new Vector3(-17.8f, Camera.main.transform.position.y, Camera.main.transform.position.z);
        Destroy(StaticVariables.levelObject);
        // The prefab name is built from the level number, so levelNo 3 loads Level3 from
        // Resources.
        StaticVariables.levelObject = Instantiate(Resources.Load("Level" + StaticVariables.levelNo)) as GameObject;
        // The parent window is removed last, after the new level already exists.
        Destroy(transform.parent.gameObject);


    }
}
