/*
 * Moves the main camera to a fixed menu position on start; x -17.9 is the first bike slot in
 * Select_Bike_.
 */
using UnityEngine;

public class MainMenu_Script : MonoBehaviour {

	private void Start () {
		Camera.main.transform.position=new  Vector3(-17.9f,-0.9892097f,-10.0f);
		Debug.Log("MainMenu_Script Start");
	}
	private void Update () {
	}
}
