/*
 * Shows the current StaticVariables.levelNo in this object's GUIText once at start.
 */
using UnityEngine;

public class Level_Text_Script : MonoBehaviour {
	private void Start () {
		transform.guiText.text = string.Empty +  StaticVariables.levelNo;
	}
}
