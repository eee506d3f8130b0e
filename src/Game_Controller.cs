/*
 * Creates the main menu at start and keeps it in the static destoryMenu so other scripts can
 * destroy or replace it. Each frame it checks isHelpRead, which HelpDialog_Script sets. It clears
 * the flag and creates the prefab named Level plus levelNo, for example Level4, storing it in
 * levelObject.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;


public class Game_Controller : MonoBehaviour
{
    public static GameObject destoryMenu;

    // Use this for initialization
    void Start()
    {

        destoryMenu = Instantiate(Resources.Load("MainMenu1")) as GameObject;

        Debug.Log("Game_Controller Start");
    }

    // Update is called once per frame
    void Update()
    {

        if (StaticVariables.isHelpRead == true)
        {
            StaticVariables.isHelpRead = false;
            startLevel();
        }

    }

    void startLevel()
    {
        Debug.Log("Level: " + StaticVariables.levelNo);

        StaticVariables.levelObject = Instantiate(Resources.Load("Level" + StaticVariables.levelNo)) as GameObject;
    }

}
