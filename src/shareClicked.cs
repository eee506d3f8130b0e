/*
 * Lets the player share the game's store link from a GUITexture button. Update turns the first
 * touch on Android or iPhone, or the left mouse button in the Windows editor, into "down" and "up"
 * events for applyLogic. A release over the button calls shareText, which sends the text through
 * an Android share intent.
 */
using UnityEngine;

public class shareClicked : MonoBehaviour
{
	string appname = string.Empty;
	string applink = "Trial Dirt Bike Racing\nhttps://play.google.com/store/apps/details?id=com.gg.trail.dirt.bike.racer.game";

	/// <summary>
	/// This is read once when the component is created. Other platforms never call applyLogic.
	/// </summary>
	RuntimePlatform platform = Application.platform;

	void Start ()
	{	}
	
	// Update is called once per frame
	void Update ()
	{
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) 
		{
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began){	
					applyLogic(Input.GetTouch(0).position, "down");
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended) {	
					applyLogic(Input.GetTouch(0).position, "up");
				}
				
			}
			
		} else if(platform == RuntimePlatform.WindowsEditor) {
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition, "down");
			}
			
			if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition, "up");
			}
		}
	}
	
	void applyLogic(Vector2 position, string state) {
		
		// Only a release over the texture counts, wherever the press began.
		if (guiTexture.HitTest(position)) {
			if(state == "down"){
				return;
			}else{
				shareText ();
			}
		}
	}
		
		public void shareText() 
	{
		// Builds an ACTION_SEND intent with subject appname and text applink through the Android
		// Java bridge, then starts it on Unity's current activity.
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), appname);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), applink);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
		
	} 

}
