/*
 * Makes this GUITexture a link button. It takes the press scale while a touch or left button is
 * held over it and returns to normal otherwise. A hit plays its sound unless the game is paused
 * and opens the link named by linkType; playOnce limits this to once per press.
 */
using UnityEngine;

public class Selection_Button_click : MonoBehaviour {
	public Vector3 normal;
	public Vector3 press;
	public string linkType=string.Empty;
	private bool playOnce=false;
	private RuntimePlatform platform = Application.platform;
	/// <summary>
	/// Static, so a hit on any instance sets it; the shown code resets it only in Start.
	/// </summary>
	public static bool isClicked = false;
	private void Start(){
		isClicked = false;
	}
	private void Update () {
		if (platform ==RuntimePlatform.Android || platform ==RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					applyLogic (Input.GetTouch(0).position,"down");
					checkHitImage (Input.GetTouch(0).position,press);
				}else if(Input.GetTouch(0).phase == TouchPhase.Moved) {
					checkHitImage (Input.GetTouch(0).position,press);
				}
				else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					applyLogic (Input.GetTouch(0).position,"up");    
					checkHitImage (Input.GetTouch(0).position,normal);
				}  
			}
		}else if(platform ==RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition,"down");
				checkHitImage (Input.mousePosition,press);
			}else if(Input.GetMouseButton(0)){
				checkHitImage (Input.mousePosition,press);
			}
			else if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition,"up");
				checkHitImage (Input.mousePosition,normal);
			}
		}
	}
	
	/// <summary>
	/// Any point off the button restores the normal scale, so dragging away while holding drops the
	/// pressed look.
	/// </summary>
	private void checkHitImage(Vector2 position,Vector3 size){
		if (guiTexture.HitTest (position)) {
			isClicked=true;
			transform.localScale=size;
		}else{
			transform.localScale=normal;
		}
	}
	/// <summary>
	/// linkType "rate" opens a store page and "facebook" a social page; any other value only plays
	/// the sound.
	/// </summary>
	private void setLink(){
		if (linkType == "rate") {
			Application.OpenURL ("market://details?id=com.jalveren.trial.extreme.stunt.bike");
		} else if (linkType == "facebook") {
			Application.OpenURL("https://www.facebook.com/pages/Example_Games/000000000000000");
		}
	}
	
	private void applyLogic(Vector2 position,string state){
		if (guiTexture.HitTest (position)) {
			if(!playOnce){
				playOnce=true;
				if(!StaticVariables.isPause){
					audio.Play();
				}
				setLink ();
			}
		}
		// Every release resets playOnce, even off the button, so the next press can fire again.
		if(state=="up"){
			playOnce=false;
		}
	}
}
