/*
 * Sizes this GUIText once at start to 9% of the screen width, so a 1280-pixel screen gives font
 * size 115.
 */
using UnityEngine;

public class Level_Selection_Text : MonoBehaviour {
	private float propostionalValue;
	private float screenWidth;

	public GUIText text;

	private void Start () {
		screenWidth=Screen.width;
		propostionalValue=0.09f;
		text.fontSize=(int)(screenWidth*propostionalValue);
	}
}
