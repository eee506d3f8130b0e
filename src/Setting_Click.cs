/*
 * A release over this GUITexture destroys the menu object in Game_Controller.destoryMenu and
 * spawns the BikeSelection prefab, unless StaticVariables.isDialogShow is set; presses do nothing.
 */
using UnityEngine;

public class Setting_Click : MonoBehaviour {
	private RuntimePlatform platform = Application.platform;
	
	private void Update () {
		if (platform ==RuntimePlatform.Android || platform ==RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					applyLogic (Input.GetTouch(0).position,"down");
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					applyLogic (Input.GetTouch(0).position,"up");   
				}  
			}
		}else if(platform ==RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition,"down");
			}if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition,"up");
			}
		}
	}
	private void applyLogic(Vector2 position,string state){
		if (guiTexture.HitTest (position)) {
			if(state=="down"){
			}
			else
			{
				bikeSelection();
			}		
		}
	}
	private void bikeSelection(){
		if(!StaticVariables.isDialogShow){
			// Unity's Destroy takes effect at the end of the frame, so the menu still exists while
			// the new prefab is created.
			Destroy(Game_Controller.destoryMenu);
			Instantiate(Resources.Load("BikeSelection"));
		}
	}
}
