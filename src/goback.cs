/*
 * Draws a back button that reloads scene 0 while the static isbtn is true; ScrollScript clears it
 * for "next" and sets it for "back".
 */
using UnityEngine;

public class goback : MonoBehaviour {
	
	public GUISkin skins;
	
	public static bool isbtn=true;
	


		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	void OnGUI()
		
	{
		
		if(isbtn)
		{
			if(GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.51f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skins.customStyles[0]))
			{
				Application.LoadLevel(0);
				
			}
			
		}
		
	}

}
