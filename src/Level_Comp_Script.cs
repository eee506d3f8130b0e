/*
 * Runs when a level-complete or game-over window appears. It toggles a shared flag that shows
 * unityAd every second time, then after 1.2 seconds asks the Ads object for an interstitial or a
 * video.
 */
using UnityEngine;
using System.Collections;

public class Level_Comp_Script : MonoBehaviour {
    /// <summary>
    /// Static, so the alternation carries across windows: a start that finds it false activates
    /// unityAd and sets it back to true.
    /// </summary>
    public static bool isAd = true;
    public GameObject unityAd;
    public bool isGameOverWindow;	// Use this for initialization
    void Start () {
        displayAd();

        StartCoroutine(delayads());
    }
    IEnumerator delayads() {
        yield return new WaitForSeconds(1.2f);
        if (isGameOverWindow)
        {
            GameObject.Find("Ads").GetComponent<Adss>().showInterstitial();
        }
        else
        {
            // Only non-game-over windows choose randomly. A roll of 0 to 99 that is even shows an
            // interstitial and an odd roll shows a video, so each has equal odds.
            if (Random.Range(0, 100) % 2 == 0)
            {
                GameObject.Find("Ads").GetComponent<Adss>().showInterstitial();
            }
            else
            {
                GameObject.Find("Ads").GetComponent<Adss>().unityvedioAds();
            }

        }



        Debug.Log("Game  over  ");
    }
    private void displayAd()
    {
        if (isAd)
        {

            Debug.Log("Level_comp_scriot");
            isAd = false;
        }
        else
        {
            unityAd.SetActive(true);
            isAd = true;
        }
    }
	// Update is called once per frame
	void Update () {
	    
	}
}
