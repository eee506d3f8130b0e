/*
 * Holds game-wide state in static fields that the level, menu and input scripts read and write
 * directly, so values last across scene loads without an instance.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {

	public static GameObject dialog;
	/// <summary>
	/// Either "s" or "f"; StopClick sets "f" while its button is held.
	/// </summary>
	public static string isSpeed="s";
	public static float breakTorque = 0.5f;
	public static Transform camFellowBody;
	public static bool grounded = true;
	public static int bounceCounter = 0;
	public static string bikeKey = "bike";
	public static string soundKey="sound";

	public static int second = 0;
	public static int min=0;
	public static bool isPause = false;

	public static string isAnimate = "y";
	public static bool isBikeIdol = false;
	public static bool isBikeMove = false;
	public static int totalCoin;
	public static int levelTime;
	public static bool isLevelClear = false;
	public static bool isBikeBlast = false;
	public static GameObject pause = null;
	public static GameObject levelObject = null;
	public static bool isSoundPlay = false;
	public static bool isBackKeyDialog = false;
	public static bool isDialogShow=false;
	public static int levelNo = 1;
	public static bool isHelpRead=false;
	public static float cameraEndPoint;
	public static GameObject currentCoin=null;


	/// <summary>
	/// Resets per-run counters and flags before a level but leaves levelNo, totalCoin, levelTime
	/// and cameraEndPoint alone. isPause is cleared only when the stored sound setting is 0, which
	/// is also what PlayerPrefs returns for a missing key.
	/// </summary>
	public static void level1DefluatValue(){
		isSpeed="s";
		bounceCounter = 0;
		second = 0;
		isBikeMove = false;
		isBikeIdol = false;
		if(StaticVariables.getSound(StaticVariables.soundKey)==0){
			isPause = false;
		}
		currentCoin=null;
		breakTorque = 0.5f;
		isBackKeyDialog = false;
		isDialogShow=false;
		isLevelClear = false;
		isSoundPlay = false;
		pause = null;
		isBikeBlast = false;
		min=0;
		second=0;
	}
	
	private static int getSound(string key){
		return PlayerPrefs.GetInt(key);
	}
}
