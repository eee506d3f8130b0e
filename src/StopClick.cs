/*
 * Works as a hold button: a touch or left click that starts on it sets StaticVariables.isSpeed to
 * "f", and one that ends on it sets "s". The press and normal textures swap to match.
 */
using UnityEngine;

public class StopClick : MonoBehaviour {
	public Texture normalImage;
	public Texture pressImage;
	private RuntimePlatform platform = Application.platform;
	
	private void Start () {
	}
	
	private void Update () {
		if (platform ==RuntimePlatform.Android || platform ==RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					applyLogic (Input.GetTouch(0).position,"down");
					checkHitImage (Input.GetTouch(0).position,pressImage);
				}else if(Input.GetTouch(0).phase == TouchPhase.Moved) {
					checkHitImage (Input.GetTouch(0).position,pressImage);
				}else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					applyLogic (Input.GetTouch(0).position,"up");    
					checkHitImage (Input.GetTouch(0).position,normalImage);
				}  
			}
		}else if(platform ==RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition,"down");
				checkHitImage (Input.mousePosition,pressImage);
			}else if(Input.GetMouseButton(0)){
				checkHitImage (Input.mousePosition,pressImage);
			}else if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition,"up");
				checkHitImage (Input.mousePosition,normalImage);
			}
		}
	}
	
	private void checkHitImage(Vector2 position,Texture image){
		if (guiTexture.HitTest (position)) {
			guiTexture.texture = image;
		}
	}
	/// <summary>
	/// Only the press and release phases change the speed, and only when they land on the button.
	/// </summary>
	private void applyLogic(Vector2 position,string state){
		if (guiTexture.HitTest (position)) {
			if(state=="down"){
				StaticVariables.isSpeed="f";
			}
			else
			{
				StaticVariables.isSpeed="s";
			}		
		}
	}
}
