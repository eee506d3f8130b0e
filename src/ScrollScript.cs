/*
 * Slides a level menu sideways when its GUITexture button is released. A valid release sets
 * isScroll. From then on, every Update calls scrollMenu, which moves scrollObject by maxScroll
 * each frame, left for "next" and right for "back", until it reaches its limit. It also sets
 * goback.isbtn, so the back button hides while "next" runs. inAnimationEnd is worked out from
 * scrollObject's x every frame and blocks new scrolls while the menu is moving.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour {
		
		public GameObject scrollObject;
		
		bool isScroll;
		
		/// <summary>
		/// Step per frame, so scroll speed follows the frame rate. Example: "next" from x 3.08
		/// passes 3.05, 3.02 … 2.06 and stops near 2.03, about 35 frames.
		/// </summary>
		float maxScroll = 0.03f;
		
		public string type = string.Empty;
		
		bool inAnimationEnd = true;
		
		RuntimePlatform platform = Application.platform;
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
			
				if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) 
		{
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began){	
					
					// A new press clears isScroll only when the menu is at rest, so a press during
					// a slide cannot stop it.
					if(inAnimationEnd)
					isScroll = false;
					
					applyLogic(Input.GetTouch(0).position, "down");
					
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Moved) {	
					
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended) {	
					applyLogic(Input.GetTouch(0).position, "up");
				}
				
			}
			
		} else if(platform == RuntimePlatform.WindowsEditor) {
			
			if(Input.GetMouseButtonDown(0)){
				
				if(inAnimationEnd)
					isScroll = false;
				
				applyLogic(Input.mousePosition, "down");
				
			}
			
			if(Input.GetMouseButton(0)){
				
			}
			
			if(Input.GetMouseButtonUp(0)){
				
				applyLogic(Input.mousePosition, "up");
			}
		}
		
		// These bounds lie just past the 2.05 and 3.05 limits in scrollMenu, so a slide that stops
		// up to one step beyond a limit still counts as finished.
		if(scrollObject.transform.position.x <= 2.035042 || scrollObject.transform.position.x >= 3.055){
			inAnimationEnd = true;
		}else{
			inAnimationEnd = false;
		}
			
			if(isScroll){
			
				scrollMenu();
				Debug.Log("Working....");
				
			}
			
		}
		
		void applyLogic(Vector2 position, string state) {
		
		// The release must fall inside the texture, and the menu must be at rest.
		if (guiTexture.HitTest(position) && state == "up" && inAnimationEnd) {
			
				isScroll = true;
			
			}
			
		}
		
		void scrollMenu(){
			
			// isScroll stays true after the menu arrives; only these x guards stop the movement,
			// and goback.isbtn keeps being set every frame.
			if(type.Equals("next")){
			goback.isbtn=false;
			if(scrollObject.transform.position.x >= 2.05f){
				Vector3 value = new Vector3(scrollObject.transform.position.x - maxScroll, scrollObject.transform.position.y, scrollObject.transform.position.z);
				scrollObject.transform.position = value;
			}
			
		}
		
		if(type.Equals("back")){
			goback.isbtn=true;
			Debug.Log ("X:  " + scrollObject.transform.position.x);
			if(scrollObject.transform.position.x <= 3.05f){
				Vector3 value = new Vector3(scrollObject.transform.position.x + maxScroll, scrollObject.transform.position.y, scrollObject.transform.position.z);
				scrollObject.transform.position = value;
			}
		}
	}
}
