/*
 * Acts as the race button: a release over its GUITexture spawns the LevelSelection prefab and
 * destroys the menu object held in Game_Controller.destoryMenu, unless a dialog is showing.
 */
using UnityEngine;
using System.Collections;

public class Race_Btn_Script : MonoBehaviour {
	private RuntimePlatform platform = Application.platform;
	
	private void Start () {
	}
	/// <summary>
	/// Run as a coroutine, it shrinks the button to 0.15 by 0.08 after half a second and restores
	/// 0.25 by 0.16 half a second later.
	/// </summary>
	private IEnumerator Button() {
		yield return new WaitForSeconds(0.5f);
		transform.localScale=new Vector3(0.15f,0.08f,1);
		yield return new WaitForSeconds(0.5f);
		transform.localScale=new Vector3(0.25f,0.16f,1);
	}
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
		
		// Only the release triggers the action, so a press that starts elsewhere and ends on the
		// button still counts.
		if (guiTexture.HitTest (position)) {
			if(state=="down"){
			}else{
				startRace();
			}
		}
	}
	private void startRace(){
		if(!StaticVariables.isDialogShow){
			Instantiate(Resources.Load("LevelSelection"));
			Destroy(Game_Controller.destoryMenu);
		}
	}
}
