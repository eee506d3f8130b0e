using UnityEngine;

/// <summary>
/// Drives one button of a quit dialog. While the pointer is held, the button shows the press scale
/// if the pointer is over its GUITexture, and the normal scale otherwise. On release, applyLogic
/// plays a click unless sound is paused, then runs addFunctionality. With type "yes" that quits the
/// app; any other type closes the dialog.
/// </summary>
public class Yes_Script : MonoBehaviour {
	
	/// <summary>
	/// Cleared on each press and set by the first applyLogic call, so one press triggers at most
	/// one action.
	/// </summary>
	bool playOnce;
	
	public static bool runOnce = false;
	
	public Vector3 normal, press;
	
	public string type;

	RuntimePlatform platform = Application.platform;

	// Update is called once per frame

	void Update () {
		
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) 
		{
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began){	
					playOnce = false;
					checkHitImage(Input.GetTouch(0).position, press);
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Moved){
					checkHitImage(Input.GetTouch(0).position, press);
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended) {	
						checkHitImage(Input.GetTouch(0).position, normal);
					applyLogic(Input.GetTouch(0).position);
				}
				
			}
			
		} else if(platform == RuntimePlatform.WindowsEditor) {
			if(Input.GetMouseButtonDown(0)){
				playOnce = false;
				checkHitImage(Input.mousePosition, press);
			}
			
			if(Input.GetMouseButton(0)){
					checkHitImage(Input.mousePosition, press);
			}
			
			if(Input.GetMouseButtonUp(0)){
					checkHitImage(Input.mousePosition, normal);
				applyLogic(Input.mousePosition);
			}
		}
	}
	
	/// <summary>
	/// The scale change is the only visual feedback the button gives.
	/// </summary>
	void checkHitImage(Vector2 position, Vector3 size) {
		
		if (transform.guiTexture.HitTest(position)) {
			transform.localScale = size;

		}else{
			transform.localScale = normal;
		}
	}
	

	
	void addFunctionality() {
		if(type.Equals("yes")){
			Application.Quit();

		}else{
			// Clears the static runOnce and StaticVariables.isDialogShow, then destroys the parent
			// object that holds the dialog.
			runOnce =false;
			StaticVariables.isDialogShow=false;
			Destroy(transform.parent.gameObject);
		}
	}	
	
	void applyLogic(Vector2 position) {
		if(!playOnce){
			playOnce = true;
			
			if(transform.guiTexture.HitTest(position)){
				
				if(!StaticVariables.isPause){
				audio.Play();
				}
				
				addFunctionality();
			}
		}
	}
	
}
