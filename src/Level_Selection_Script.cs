/*
 * Shows which level buttons are unlocked and starts the chosen level. The unlocked list is stored
 * in PlayerPrefs under "Level" as comma-separated numbers and is set to "1" on first run. A
 * child's GUIText label is kept if it is listed and blanked if not. A release on this GUITexture
 * copies the label into StaticVariables.levelNo before opening the help dialog.
 */
using UnityEngine;
using System.Collections;
using System;

public class Level_Selection_Script : MonoBehaviour {
	public Texture normalImage;
	public Texture lockImage;
	public GameObject levelComp;
	private RuntimePlatform platform = Application.platform;
	private string level = string.Empty;
	private string Key = "Level";
	private bool playOnce=false;
	private ArrayList list;

	private void Start(){
		getOpenlevel ();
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
	private void saveLevel(string key,string value){
		PlayerPrefs.SetString (key, value);
	}
	private string getLevel(string key){
		return PlayerPrefs.GetString (key);
	}
	private void getOpenlevel(){
		string openLevels=getLevel(Key);
		if (openLevels.Equals (string.Empty)) {
			level="1";
			saveLevel(Key,"1");
			openLevels=level;
		}
		// For a stored "1,2,3" this gives "1", "2" and "3"; a child labelled "4" is not contained,
		// so its label is cleared and the lock image is shown.
		string[] levelArray=openLevels.Split (',');
		list = new ArrayList (); 
		for (int i = 0; i < levelArray.Length; i++) {
			list.Add(levelArray[i]);
		}
		// The texture and playOnce are set once per child, so the values left after the loop come
		// from the last child visited.
		foreach (Transform child in transform) {
			GameObject childObject = child.gameObject; 
			if (list.Contains (childObject.guiText.text)) {
				playOnce=false;
				guiTexture.texture=normalImage;
			} else {
				childObject.guiText.text=string.Empty;
				playOnce=true;
				guiTexture.texture=lockImage;
			}
		}
	}
	private void applyLogic(Vector2 position,string state){
		if (guiTexture.HitTest (position)) {
			if(state=="down"){
			}else{
				foreach (Transform child in transform) {
					if(! child.gameObject.guiText.text.Equals(string.Empty)){
						StaticVariables.levelNo=int.Parse(child.gameObject.guiText.text);
					}
				}
				// A true playOnce marks a locked entry and keeps the level from starting.
				if(!playOnce){
					startRace();
				}
			}
		}
	}
	private void startRace(){
		Instantiate(Resources.Load("Helpdialog"));
		Destroy (levelComp);
	}
}
