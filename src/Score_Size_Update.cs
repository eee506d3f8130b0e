/*
 * Starts the attached audio unless the game is paused, stops it on the first frame
 * StaticVariables.isBikeMove is set and clears that flag, and keeps five GUIText labels sized to
 * the screen width.
 */
using UnityEngine;

public class Score_Size_Update : MonoBehaviour {
	private float screenWidth;
	private float propostionalValue = 0.025f;
	public GUIText levelText;
	public GUIText levelNo;
	public GUIText bonusNo;
	public GUIText timeText;
	public GUIText timeValue;
	private void Start () {
		if (!StaticVariables.isPause) {
			audio.Play();
		}
		setFontSize ();
	}
	private void Update () {
		if (StaticVariables.isBikeMove) {
			audio.Stop();
			StaticVariables.isBikeMove=false;
		}
		setFontSize ();

	}
	/// <summary>
	/// Runs every frame, so the size follows resolution changes; at 2.5%, a 1920-pixel width gives
	/// 48.
	/// </summary>
	public void setFontSize(){
		screenWidth = Screen.width;
		propostionalValue = 0.025f;
		levelText.fontSize = (int)(screenWidth * propostionalValue);
		timeText.fontSize = (int)(screenWidth * propostionalValue);
		timeValue.fontSize = (int)(screenWidth * propostionalValue);
		levelNo.fontSize = (int)(screenWidth * propostionalValue);
		bonusNo.fontSize = (int)(screenWidth * propostionalValue);
	}
	
}
