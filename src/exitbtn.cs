/*
 * Handles leaving the menu from an immediate-mode GUI. The exit button, or releasing Escape, hides
 * the five race objects and the exit object. It then asks the Adss component to show an
 * interstitial and raises iscliked. While iscliked is set, OnGUI draws a dialog backdrop with a
 * quit button and a cancel button. Cancel closes the dialog at once, and the waits coroutine
 * restores the objects 0.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class exitbtn : MonoBehaviour {

	public bool iscliked;
	
	public Texture bg;
	
	public GUISkin skins;

	public GameObject race;
	public GameObject race2;
	public GameObject race3;
	public GameObject race4;
	public GameObject race5;
	public GameObject exit;

	
	public bool isbtn=true;
	
	public bool isbtnExit = true;
	


		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	void OnGUI()
		
	{
		
		// Rects are fractions of the screen, so the layout scales with resolution. On a 1280×720
		// screen this button sits at x 12.8, y 525.6 and is 384 wide.
		if(GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.73f, Screen.width * 0.3f, Screen.height * 0.5f), string.Empty, skins.customStyles[0])||(Input.GetKeyUp(KeyCode.Escape)&&!iscliked))
		{
			iscliked=true;
			race.SetActive(false);
			race2.SetActive(false);
			race3.SetActive(false);
			race4.SetActive(false);
			race5.SetActive(false);
			exit.SetActive(false);
			Debug.Log("exit press");
			
			// Needs an active object named "Ads" that carries an Adss component; GameObject.Find
			// skips inactive objects.
			GameObject.Find("Ads").GetComponent<Adss>().showInterstitial();
			
		}
		
		if(iscliked)
		{
			
			isbtnExit=false;
			
			GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 0.4f, Screen.height * 0.6f), bg);
			
			if(GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, skins.customStyles[2]))
			{
				Application.Quit();
				
				iscliked=false;
				
				race.SetActive(true);
				race2.SetActive(true);
				race3.SetActive(true);
				race4.SetActive(true);
				race5.SetActive(true);
				exit.SetActive(true);
				
				isbtnExit=true;
				
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.64f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, skins.customStyles[3]))
			{
				// The dialog disappears at once, while the race and exit objects come back only
				// after waits' 0.2-second delay.
				StartCoroutine(waits());
				iscliked=false;
				isbtnExit=true;
				
			}
			
		}
		
	}
	IEnumerator waits()
	{
		yield return new WaitForSeconds(0.2f);
		race.SetActive(true);
				race2.SetActive(true);
				race3.SetActive(true);
				race4.SetActive(true);
				race5.SetActive(true);
				exit.SetActive(true);
	}
	
}
