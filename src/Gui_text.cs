/*
 * Draws a full-screen background texture, then a scrolling label of fixed white, word-wrapped text
 * with the immediate-mode GUI. ExecuteInEditMode makes it draw in the editor as well as in play
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode()]

public class Gui_text : MonoBehaviour {
	
	public Texture texture;
	Rect windowRect0;
	
	GUIStyle style;
	
	public Vector2 scrollPosition = Vector2.zero;
	
	void Start () {
		// The style is made once in Start, and OnGUI uses it every frame, so OnGUI depends on
		// Start having run first.
		style = new GUIStyle();
		
		
	}
	void OnGUI() {	
		
		
		windowRect0 = new Rect(0,0,Screen.width, Screen.height);
		
		GUI.DrawTexture(windowRect0, texture); 
		// The content rect is 20 pixels wider and 40 pixels taller than the view, so the text can
		// scroll slightly in both directions; scrollPosition is kept between frames.
		scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width-20, Screen.height), scrollPosition, new Rect(0, 0, Screen.width, (Screen.height+40))); 
		
		// Add the style property to adjust the settings for the Label   
		style.fontSize=24;
		// These style settings are written again on every OnGUI call, so changes made elsewhere do
		// not last.
		style.wordWrap=true;
		style.normal.textColor=Color.white;
		string s="Dalterio is a new start-up company established in 2014, so please support us by downloading our apps.\n\n" +
			"Dalterio provides advanced services to meet this growing demand created by mobile technology through innovative and custom built mobile application development services.\n\n"+
				"Dalterio is gaining recognition for rendering quality Android App Development Solutions for enterprises across the globe. " +
					"Our developers have a good understanding of the Android SDK platform and Android Development tools – We are developing many Android Mobile applications in varying fields such as Tools, Business and for the Gaming industry.\n\n"+
						"For suggestions and comments you can e-mail us at contact@mobilestudio.example.";
		// The label starts 20 pixels in from the left and 40 pixels down inside the scroll view.
		GUI.Label(new Rect(20,40,Screen.width-20,Screen.height), s, style);
		GUI.EndScrollView();
		
		
		
	}
	void value(int a) {}
	
}
