/*
 * Runs one GUITexture button for the menus, pause screen and dialogs. Each frame it reads the
 * first touch on Android or iPhone, or the left mouse button in the Windows editor, and shows
 * pressImage while the pointer is over the button and normalImage otherwise. A press or release on
 * the button runs the action chosen by the check string. Actions talk to other scripts through
 * StaticVariables flags and Game_Controller.destoryMenu, create prefabs from Resources and destroy
 * the current menu or dialog. The playOnce flag keeps most actions from running again until a
 * release clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Button_Script : MonoBehaviour {

	AudioSource[] allAudioSources;
	CameraMover cam;
	public Texture normalImage;
    public Texture pressImage;
	public GameObject levelComp;
	/// <summary>
	/// The platform is read once, when the component is created; on any platform other than
	/// Android, iPhone or the Windows editor, Update takes no input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	public GameObject pauseButton;
	public GameObject soundOnButton;
	public GameObject soundOffButton;
    private bool playOnce = false;
	public bool playOnce1 = false;
	public string check;
	private bool mySoundCont=false;

	void Start() {
		mySoundCont=false;
	}

	// Update is called once per frame
	void Update ()
	{
		// if running in ios or android
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0) {
					// Only touch index 0 is read, so a second finger never presses a button.
					if (Input.GetTouch(0).phase == TouchPhase.Began)		 {
							applyLogic(Input.GetTouch(0).position,"down");
							
							checkHitImage(Input.GetTouch(0).position,pressImage);
						}
						
					if (Input.GetTouch(0).phase == TouchPhase.Moved) {
							checkHitImage(Input.GetTouch(0).position,pressImage);
					}
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
									
							applyLogic(Input.GetTouch(0).position,"up");
						checkHitImage(Input.GetTouch(0).position,normalImage);
						}
				}
		}

			else if (platform == RuntimePlatform.WindowsEditor) {
				if (Input.GetMouseButtonDown (0))		 {
					applyLogic (Input.mousePosition, "down");
						
					checkHitImage (Input.mousePosition, pressImage);
						
				}
						
				// GetMouseButton is also true on the frame the button goes down, so checkHitImage
				// runs twice on that frame and gives the same result both times.
				if (Input.GetMouseButton (0)) {
					checkHitImage (Input.mousePosition, pressImage);
				}
				if (Input.GetMouseButtonUp (0)) {
									
					applyLogic (Input.mousePosition, "up");
					checkHitImage (Input.mousePosition, normalImage);
				}
			}
	}
	/// <summary>
	/// A pointer dragged off the button shows normalImage again even while it is still held.
	/// </summary>
	void checkHitImage(Vector2 position,Texture image){

		if (guiTexture.HitTest(position)) {
				guiTexture.texture=image;
			}
		else{
			guiTexture.texture=normalImage;
			}
	}

	// logic to process on control
	void applyLogic(Vector2 position,string state){
		
		// A press or release outside the button does nothing here, so it does not clear playOnce
		// either.
		if (guiTexture.HitTest(position))
		 {
			
			if(check=="race" && playOnce==false){
						playOnce=true;
			if(StaticVariables.isPause==false){
				
				// Sound plays only while StaticVariables.isPause is false; every action below uses
				// the same check.
				audio.Play ();
			}
				
			}

			if(check=="setting" && playOnce==false){
				playOnce=true;
			if(StaticVariables.isPause==false){
				
				audio.Play ();
			}
					
				}
			if(check=="about" && playOnce==false){
				playOnce=true;
				StartCoroutine(about());
			if(StaticVariables.isPause==false){
				
				audio.Play ();
			}
				}
			if(check=="main" && playOnce==false){
				
			if(StaticVariables.isPause==false){
				
				audio.Play ();
			}
		
				playOnce=true;
				StaticVariables.level1DefluatValue();
				StaticVariables.isPause=false;
					
				}
			 // The pause action is guarded by isBackKeyDialog instead of playOnce, so it runs once
			 // until the play, menu or pauseMenu action clears that flag.
			 if(check=="pause" && StaticVariables.isBackKeyDialog==false){
						if(StaticVariables.isPause==false){
							
								audio.Play ();
							}
				StaticVariables.isBackKeyDialog=true;
							PauseScene();
				}

			  if(check=="play" && playOnce==false){
				if(StaticVariables.isPause==false){
					
					audio.Play ();
				}
				playOnce=true;
				Time.timeScale=1;
						// Play resumes the game: time runs again, levelComp is destroyed, and a
						// new pause button is made from the pauseButton prefab and stored in
						// StaticVariables.pause so FrontTire_Script can remove it when the level
						// ends.
						Destroy(levelComp);
				StaticVariables.isBackKeyDialog=false;
				StaticVariables.isDialogShow=false;
				StaticVariables.pause = Instantiate (pauseButton,pauseButton.transform.position,pauseButton.transform.rotation) as GameObject;
				// getSound reads a PlayerPrefs int, and PlayerPrefs returns 0 for a missing key,
				// so isPause is cleared unless a non-zero value was saved under soundKey.
				if(getSound(StaticVariables.soundKey)==0){
					StaticVariables.isPause=false;
				}
}
				
				
				if(check=="menu" && playOnce==false){
			if(StaticVariables.isPause==false){
				
				audio.Play ();
			}
					playOnce=true;
					StaticVariables.level1DefluatValue();
					StaticVariables.isBackKeyDialog=false;
					StaticVariables.isDialogShow=false;
					StaticVariables.level1DefluatValue();
					Game_Controller.destoryMenu=Instantiate(Resources.Load("MainMenu1")) as GameObject;
					Destroy(StaticVariables.levelObject);
					
					// Destroying the parent removes the whole menu or dialog that holds this
					// button.
					Destroy(this.gameObject.transform.parent.gameObject);
				if(getSound(StaticVariables.soundKey)==0){
					StaticVariables.isPause=false;
				}
				
				}
				if(check=="pauseMenu"){
					Debug.Log("Pause window");
					if(playOnce==false){
			if(StaticVariables.isPause==false){
				
				audio.Play ();
			}
					playOnce=true;
					Time.timeScale=1;
					StaticVariables.isAnimate="n";
					StaticVariables.level1DefluatValue();
					StaticVariables.isBackKeyDialog=false;
					StaticVariables.isDialogShow=false;
					StaticVariables.level1DefluatValue();
					Game_Controller.destoryMenu=Instantiate(Resources.Load("MainMenu1")) as GameObject;
					Destroy(StaticVariables.levelObject);
					
					Destroy(this.gameObject.transform.parent.gameObject);
					if(getSound(StaticVariables.soundKey)==0){
						StaticVariables.isPause=false;
					}
				}
				
						}
				
				if(check=="replay"){
					// Replay and continue act only while a LevelComplete or GameOver dialog is
					// stored in StaticVariables.dialog.
					if(StaticVariables.dialog!=null){
					if(playOnce==false){
						playOnce=true;
						
						if(StaticVariables.isPause==false){
							
							audio.Play ();
						}
						StaticVariables.level1DefluatValue();
						// -17.8 is the same x at which CameraMover starts following the bike.
						Camera.main.transform.position=new Vector3(-17.8f,Camera.main.transform.position.y,Camera.main.transform.position.z);
					StartCoroutine(destoryDialog());
				}
					}
				}
				if(check=="con"){
						if(StaticVariables.dialog!=null){
					if(playOnce==false){
						playOnce=true;
						// Continue moves to the next level before destoryDialog loads it; for
						// example levelNo 5 becomes 6 and Level6 is loaded.
						StaticVariables.levelNo++;
						if(StaticVariables.isPause==false){
							
							audio.Play ();
						}
						StaticVariables.level1DefluatValue();
						Camera.main.transform.position=new Vector3(-17.8f,Camera.main.transform.position.y,Camera.main.transform.position.z);
					StartCoroutine(destoryDialog());
				}
			}
				}else if (state == "down") {
						StaticVariables.isSpeed = "t";
					
				
					} else {
						playOnce=false;
						StaticVariables.isSpeed = "s";
						
					
					}
				
			}
	}
	
	int getSound(string key){
		return PlayerPrefs.GetInt(key);
	}
	
/// <summary>
/// Waits 2 seconds, creates the LevelSelection prefab and destroys the stored main menu.
/// </summary>
IEnumerator startRace() {
		yield return new WaitForSeconds(2);
		Instantiate(Resources.Load ("LevelSelection"));
		Destroy(Game_Controller.destoryMenu);
	}
	/// <summary>
	/// Time.timeScale is set to 0 after the ad call, and the pause button removes itself before the
	/// PauseScene prefab is created.
	/// </summary>
	void PauseScene() {
		Debug.Log ("Pause");
		GameObject.Find ("Ads").GetComponent<Adss>().showInterstitial();
		Time.timeScale = 0;
		StaticVariables.isPause = true;
		Destroy(this.gameObject);
		Instantiate (Resources.Load ("PauseScene"));
	}
	
	IEnumerator AdsDelay() {
		
		 		
		yield return new WaitForSeconds(2);
		GameObject.Find("Ads").GetComponent<Adss>().showInterstitial();
		
		Debug.Log("Interstitial");
		
		
		
	}
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so this waits only while timeScale is above 0. Above
	/// level 30 the ComingSoon Dialog is shown; otherwise the prefab named Level plus the number is
	/// loaded. Destroy runs at the end of the frame, so the code after it still runs in both
	/// branches.
	/// </summary>
	IEnumerator destoryDialog(){
		yield return new WaitForSeconds(2);
		if(StaticVariables.levelNo>30){
			Destroy(this.gameObject.transform.parent.gameObject);
					StaticVariables.levelObject=Instantiate(Resources.Load("ComingSoon Dialog")) as GameObject;
		} else{
		StaticVariables.levelObject=Instantiate(Resources.Load("Level"+StaticVariables.levelNo)) as GameObject;
		Destroy(this.gameObject.transform.parent.gameObject);}
		}
	
	/// <summary>
	/// Waits 2 seconds before it swaps the main menu for the About prefab, which gives the click
	/// sound time to play.
	/// </summary>
	IEnumerator about() {
		
		yield return new WaitForSeconds(2);
		Destroy (Game_Controller.destoryMenu);
		Instantiate (Resources.Load ("About"));
		
	}
	
}
