/*
 * Counts elapsed level time into StaticVariables.min and second and shows it each frame as
 * "mm:ss:cc".
 */
using UnityEngine;

public class Timer_Script : MonoBehaviour {
	private int miliSecond =0;
	private string time = "00:00:00";
	
	private void Start () {
		// After a one-second delay, updateTime runs every 0.01 seconds, so 100 ticks make one
		// second and the last field runs 00 to 99.
		InvokeRepeating("updateTime",1.0f,0.01f);
	}
	private void Update () {
		guiText.text = time;
	}
	private void updateTime(){
		miliSecond++;
		if (miliSecond % 100 == 0) {
			StaticVariables.second++;
			miliSecond=0;
			if (StaticVariables.second % 60 == 0) {
				StaticVariables.min++;
				StaticVariables.second=0;
			}
		}
		time = setTimeFormate(StaticVariables.min) +":"+ setTimeFormate(StaticVariables.second) + ":" + setTimeFormate(miliSecond);
	}
	/// <summary>
	/// Pads to two digits: 5 becomes "05" and 12 stays "12".
	/// </summary>
	private string setTimeFormate(int time){
		if (time <= 9) {
			return "0" + time;
		} else {
			return string.Empty + time;
		}
	}
}
