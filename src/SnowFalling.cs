/*
 * Animates four snow objects falling straight down, one step per frame. Each one that drops to y
 * -11 or below jumps back to the top, which keeps the snowfall looping.
 */
using UnityEngine;

public class SnowFalling : MonoBehaviour {

	public  GameObject snow1;
	public  GameObject snow2;
	public  GameObject snow3;
	public  GameObject snow4;
	
	/// <summary>
	/// These are units per frame, so the fall speed follows the frame rate. Only snow1 uses this
	/// slower speed; snow2 to snow4 share snow2MovingSpeed.
	/// </summary>
	float snow1MovingSpeed = 0.02f;
	float snow2MovingSpeed = 0.05f;
	
	float topPosition = 14.05229f;
	float locpos2 = 13.70907f;

	
	// Update is called once per frame
	void Update () {
	
		if(snow1.transform.position.y > -11.0f){
			snow1.transform.position = new Vector3(snow1.transform.position.x, snow1.transform.position.y - snow1MovingSpeed, snow1.transform.position.z);
		}else{
			// Only y is reset; x and z are kept. At 0.02 per frame, a full loop from 14.05229 past
			// -11 takes about 1253 frames.
			snow1.transform.position = new Vector3(snow1.transform.position.x, topPosition, snow1.transform.position.z);
		}
		
		
		if(snow3.transform.position.y > -11.0f){
			snow3.transform.position = new Vector3(snow3.transform.position.x, snow3.transform.position.y - snow2MovingSpeed, snow3.transform.position.z);
		}else{
			snow3.transform.position = new Vector3(snow3.transform.position.x, topPosition, snow3.transform.position.z);
		}
		
		
		if(snow2.transform.position.y > -11.0f){
			snow2.transform.position = new Vector3(snow2.transform.position.x, snow2.transform.position.y - snow2MovingSpeed, snow2.transform.position.z);
		}else{
			snow2.transform.position = new Vector3(snow2.transform.position.x, topPosition, snow2.transform.position.z);
		}
		
	if(snow4.transform.position.y > -11.0f){
			snow4.transform.position = new Vector3(snow4.transform.position.x, snow4.transform.position.y - snow2MovingSpeed, snow4.transform.position.z);
		}else{
			snow4.transform.position = new Vector3(snow4.transform.position.x, topPosition, snow4.transform.position.z);
		}
		
		
	}
	
	
}
