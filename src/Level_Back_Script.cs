/*
 * Returns from a level screen to the main menu when Escape is released, and resets the camera
 * position and orientation at start.
 */
using UnityEngine;

public class Level_Back_Script : MonoBehaviour {
    private bool runOnce;
    // Use this for initialization
    void Start() {
        runOnce = false;
        Camera.main.transform.position = new Vector3(-17.9f, -0.9892097f, -10f);
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    // Update is called once per frame
    void Update() {
        // runOnce stops a second release from spawning another menu before the deferred Destroy
        // takes effect.
        if (Input.GetKeyUp(KeyCode.Escape) && !runOnce) {
            runOnce = true;
            Destroy(this.gameObject);
            Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;

        }
    }
}
