/*
 * Sets up a level from the shared StaticVariables state, then runs the idle engine sound and the
 * back-key pause each frame. Start resets time, clears leftover particles, looks up the coin total
 * and time for StaticVariables.levelNo, publishes camLimit as the camera end point and takes the
 * object's first two AudioSource components. On Escape, Update freezes time, marks the game paused
 * and swaps the pause button for the PauseScene prefab.
 */
using UnityEngine;

public class Level_Script : MonoBehaviour {
	private bool runOnce=false;
	private bool runOnce2=false;
	public float camLimit;
	/// <summary>
	/// Start replaces any inspector value with the components on this object, so at least two
	/// AudioSource components must be attached or indexing sounds[1] throws.
	/// </summary>
	public AudioSource[] sounds;
	private AudioSource audio1;
	private AudioSource audio2;
	private GameObject[] particalObject;
	private GameObject[] pauseButtonObj;

	private void Start () {
		// Restores normal time in case an earlier pause left the scale at 0.
		Time.timeScale=1;
		destroyParticales();
		calulateCoin();
		calculateTime();
		StaticVariables.cameraEndPoint=camLimit;
		Screen.orientation=ScreenOrientation.Landscape;
		sounds = GetComponents<AudioSource> ();
		audio1 = sounds [0];
		audio2 = sounds [1];
	}
	private void Update () {
		// runOnce makes Play run once per idle stretch instead of every frame; pausing stops the
		// sound and clears runOnce so it restarts on resume.
		if (StaticVariables.isBikeIdol) {			
			if(!StaticVariables.isPause){
				if(!runOnce){
					audio1.Play();
					runOnce=true;
				}
			}else{
				audio1.Stop();
				runOnce=false;
			}
		}else{	
			if(runOnce){
				audio1.Stop();
				runOnce=false;
			}
		}
		if (StaticVariables.isBikeBlast) {
			audio1.Stop();
		}
		if (colliderBody_Script.isPlayerDestroy) {
			colliderBody_Script.isPlayerDestroy=false;
		}
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// isBackKeyDialog keeps repeated Escape presses from stacking pause dialogs until it
			// is cleared, for example by StaticVariables.level1DefluatValue.
			if(!StaticVariables.isBackKeyDialog){
				Time.timeScale=0;
				StaticVariables.isPause=true;
				StaticVariables.isBackKeyDialog=true;
				destroyPauseButton();
				Instantiate(Resources.Load("PauseScene"));			
			}
		}
	}
	/// <summary>
	/// Level numbers outside 1 to 15 match no branch and keep the previous totalCoin; level 12, for
	/// example, gives 48.
	/// </summary>
	private void calulateCoin(){
		if (StaticVariables.levelNo == 1) {
			StaticVariables.totalCoin=13;
		}
		if (StaticVariables.levelNo == 2) {
			StaticVariables.totalCoin=13;
		}
		if (StaticVariables.levelNo == 3) {
			StaticVariables.totalCoin=13;
		}
		if (StaticVariables.levelNo == 4) {
			StaticVariables.totalCoin=13;
		}
		if (StaticVariables.levelNo == 5) {
			StaticVariables.totalCoin=14;
		}
		if (StaticVariables.levelNo == 6) {
			StaticVariables.totalCoin=14;
		}
		if (StaticVariables.levelNo == 7) {
			StaticVariables.totalCoin=14;
		}
		if (StaticVariables.levelNo == 8) {
			StaticVariables.totalCoin=14;
		}
		if (StaticVariables.levelNo == 9) {
			StaticVariables.totalCoin=14;
		}
		if (StaticVariables.levelNo == 10) {
			StaticVariables.totalCoin=26;
		}
		if (StaticVariables.levelNo == 11) {
			StaticVariables.totalCoin=26;
		}
		if (StaticVariables.levelNo == 12) {
			StaticVariables.totalCoin=48;
		}
		if (StaticVariables.levelNo == 13) {
			StaticVariables.totalCoin=27;
		}
		if (StaticVariables.levelNo == 14) {
			StaticVariables.totalCoin=41;
		}
		if (StaticVariables.levelNo == 15) {
			StaticVariables.totalCoin=48;
		}
	}
	/// <summary>
	/// Same lookup for the level time: level 3 gives 24 and levels 7 to 15 all give 45.
	/// </summary>
	private void calculateTime(){
		if (StaticVariables.levelNo == 1) {
			StaticVariables.levelTime=17;
		}
		if (StaticVariables.levelNo == 2) {
			StaticVariables.levelTime=16;
		}
		if (StaticVariables.levelNo == 3) {
			StaticVariables.levelTime=24;
		}
		if (StaticVariables.levelNo == 4) {
			StaticVariables.levelTime=26;
		}
		if (StaticVariables.levelNo == 5) {
			StaticVariables.levelTime=41;
		}
		if (StaticVariables.levelNo == 6) {
			StaticVariables.levelTime=42;
		}
		if (StaticVariables.levelNo == 7) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 8) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 9) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 10) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 11) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 12) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 13) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 14) {
			StaticVariables.levelTime=45;
		}
		if (StaticVariables.levelNo == 15) {
			StaticVariables.levelTime=45;
		}
	}
	private void destroyParticales(){
		particalObject=GameObject.FindGameObjectsWithTag ("Partical");
		
		for (int i = 0; i < particalObject.Length; i++) {
			Destroy (particalObject [i]);
		}
	}
	private void destroyPauseButton(){
		pauseButtonObj = GameObject.FindGameObjectsWithTag ("PauseButton");
		for (int i = 0; i < pauseButtonObj.Length; i++) {
			Destroy(pauseButtonObj[i]);
		}
	}
}
