/*
 * Toggles game sound and saves the choice. Start calls setSound, which reads the saved integer and
 * sets StaticVariables.isPause, soundCheck and the button texture to match. A release over the
 * GUITexture plays the click, unless sound is paused, and then calls sound(). sound() flips all
 * three values and writes the new setting back.
 */
using UnityEngine;

public class Sound_Enable_Disable_Script : MonoBehaviour {
	
	public Texture soundOn;
	public Texture soundOff;
		
		RuntimePlatform platform = Application.platform;
		
		/// <summary>
		/// True means sound is on. It stays in step with StaticVariables.isPause, which holds the
		/// opposite value.
		/// </summary>
		bool soundCheck = true;
	
	// Use this for initialization
	void Start () {
		setSound ();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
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
		
		if (guiTexture.HitTest(position)) {
			if(state == "down"){
				return;
			}else{
				// The click plays before the toggle, so it is heard when muting and not when
				// unmuting.
				if(!StaticVariables.isPause){
					audio.Play();
				}
				sound();
			}
		}
	}
	
	void saveSound(string key, int value) {
			
			PlayerPrefs.SetInt(key, value);
			
		}
		
		int getSound(string key) {
			
			return PlayerPrefs.GetInt(key);
			
		}
		
		void setSound(){
			
			// PlayerPrefs.GetInt returns 0 for a missing key, so sound starts on until a 1 has
			// been saved.
			if(getSound(StaticVariables.soundKey) == 1){
				StaticVariables.isPause =true;
				soundCheck = false;
				guiTexture.texture = soundOff;
			}else{
				StaticVariables.isPause =false;
				soundCheck = true;
				guiTexture.texture = soundOn;
			}
		}
		
		void sound(){
			if(soundCheck){
				StaticVariables.isPause =true;
				soundCheck = false;
				guiTexture.texture = soundOff;
				// 1 is saved for off and 0 for on; setSound reads these at the next Start.
				saveSound(StaticVariables.soundKey, 1);
				
			}else{
				StaticVariables.isPause =false;
				soundCheck = true;
				guiTexture.texture = soundOn;
				saveSound(StaticVariables.soundKey, 0);
			}
		}
		
		int getBike (string key) 
		{
			return PlayerPrefs.GetInt(key);
		}
		
}
