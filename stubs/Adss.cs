/*
 * Stand-in for the game's ad service on the scene's "Ads" object: it logs the ad that would show.
 * No ad network is called.
 */
using UnityEngine;

public class Adss : MonoBehaviour {
    public void showInterstitial() { Debug.Log("Ads: interstitial"); }
    public void unityvedioAds() { Debug.Log("Ads: video"); }
}
