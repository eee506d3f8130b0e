using UnityEngine;

public class CameraMover : MonoBehaviour {
	
	
	float f;
	// Use this for initialization
	void Start () {
		f = transform.position.y;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if(StaticVariables.camFellowBody==null)
			return;

		if( StaticVariables.camFellowBody.position.x < StaticVariables.cameraEndPoint){
			if(StaticVariables.camFellowBody.position.x>-17.8f ){
				float f1=0f;

				if(StaticVariables.camFellowBody.position.y>f){
					f1 = StaticVariables.camFellowBody.position.y;
				}else{
					f1 = -0.9892097f;
				}
			transform.position =new Vector3(StaticVariables.camFellowBody.position.x, f1, transform.position.z);
			
			}
		}
		}
	
	void OnEnable() {}
	
	void OnApplicationPause(bool paused) {}
	
	void OnDisable() {}
	
}
