/*
 * Watches the front tire to end the level. When its x passes levelDistance and the bike is intact,
 * the level is marked cleared and, 2 seconds later, the next level is saved as unlocked,
 * LevelComplete is shown and the level is destroyed. If the bike blows up, GameOver is shown after
 * 2 seconds. Both dialogs go into StaticVariables.dialog, which Button_Script's replay and
 * continue actions need. It also plays the pickup sound when Coin_Script sets isSoundPlay.
 */
using UnityEngine;
using System.Collections;

public class FrontTire_Script : MonoBehaviour
{


    public float levelDistance;
    public GameObject level;
    public AudioSource[] sounds;
    private AudioSource audio1;
    private AudioSource audio2;
    private bool runOnce = true;
    private bool runOnce1 = true;
    private string Key = "Level";

    public GameObject playerObj;
    public GameObject displayScore;

    // Use this for initialization
    void Start()
    {
        // The object needs at least two AudioSources: index 0 plays on coin pickup and index 1
        // when the level is cleared.
        sounds = GetComponents<AudioSource>();
        audio1 = sounds[0];
        audio2 = sounds[1];
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("transform positon  " + transform.position.x + "   leveldistance   = " + levelDistance);
        // breakTorque is set each frame past the line while runOnce is true, but runOnce is
        // cleared only when the bike is not blown up.
        if (transform.position.x > levelDistance && runOnce == true)
        {
            StaticVariables.breakTorque = 25f;
            if (!StaticVariables.isBikeBlast)
            {
                runOnce = false;
                StaticVariables.isSpeed = "s";
                if (StaticVariables.pause != null)
                {
                    Destroy(StaticVariables.pause);
                }
                StaticVariables.isLevelClear = true;
                if (StaticVariables.isPause == false)
                {
                    audio2.Play();
                }
                // Invoke counts scaled time, so chairUpWait is delayed while the game is paused.
                Invoke("chairUpWait", 2f);
            }

        }


        if (StaticVariables.isBikeBlast && runOnce1 == true)
        {
            StartCoroutine(destoryLevel());
            runOnce1 = false;
        }

        //Riding sound after a coin has been collected
        if (StaticVariables.isSoundPlay == true)
        {
            StaticVariables.isSoundPlay = false;
            audio1.volume = 1f;
            if (StaticVariables.isPause == false)
            {
                audio1.Play();
            }
        }


    }

    int getBike(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    void saveLevel(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    string getLevel(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    /// <summary>
    /// Adds levelNo + 1 to the comma list saved under "Level" unless it is already there; with
    /// "1,2" saved and levelNo 2 the list becomes "1,2,3", and with "1,2,3" it stays the same.
    /// </summary>
    private void saveLevelValue()
    {
        string levelValue = getLevel(Key);
        string[] str = levelValue.Split(',');
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        for (int i = 0; i < str.Length; i++)
        {
            list.Add(str[i]);
        }
        if (!list.Contains(string.Empty + (StaticVariables.levelNo + 1)))
        {
            levelValue = levelValue + "," + (StaticVariables.levelNo + 1);
            saveLevel(Key, levelValue);
        }

    }

    public void chairUpWait()
    {
        saveLevelValue();
        StaticVariables.dialog = Instantiate(Resources.Load("LevelComplete")) as GameObject;

        Destroy(level);
    }

    /// <summary>
    /// Starts only once, because runOnce1 is cleared when it starts.
    /// </summary>
    IEnumerator destoryLevel()
    {
        yield return new WaitForSeconds(2f);
        Destroy(level);
        StaticVariables.dialog = Instantiate(Resources.Load("GameOver")) as GameObject;
    }
}
