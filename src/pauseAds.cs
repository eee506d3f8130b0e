/*
 * Activates the assigned unityAd object once, when this component starts.
 */
using UnityEngine;

public class pauseAds : MonoBehaviour
{
		
	public GameObject unityAd;

	// Use this for initialization
	void Start ()
	{
		displayAd ();
	}

	void displayAd ()
	{
		unityAd.SetActive (true);
	}

}
