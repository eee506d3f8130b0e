/*
 * Moves the camera after StaticVariables.camFellowBody in FixedUpdate, but only while the body's x
 * is between -17.8 and cameraEndPoint. On the y axis it follows the body while the body is above
 * the camera's starting height, and otherwise holds a fixed y.
 */
using UnityEngine;

public class CameraMover : MonoBehaviour {
	
	
	float startY;
	// Use this for initialization
	void Start () {
		// startY is the camera's height when the scene starts, and it is compared against the
		// body's height each step.
		startY = transform.position.y;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if(StaticVariables.camFellowBody==null)
			return;

		if( StaticVariables.camFellowBody.position.x < StaticVariables.cameraEndPoint){
			if(StaticVariables.camFellowBody.position.x>-17.8f ){
				float targetY=0f;

				if(StaticVariables.camFellowBody.position.y>startY){
					targetY = StaticVariables.camFellowBody.position.y;
				}else{
					targetY = -0.9892097f;
				}
			transform.position =new Vector3(StaticVariables.camFellowBody.position.x, targetY, transform.position.z);
			
			}
		}
		}
	
	void OnEnable() {}
	
	void OnApplicationPause(bool paused) {}
	
	void OnDisable() {}
	
}
