/*
 * Drives the bike selection screen, where five bikes sit at fixed x positions and the main camera
 * slides between them. Start reads the saved index from PlayerPrefs under StaticVariables.bikeKey,
 * places the camera on that bike and enlarges it to 1.2. The static front and back flags set a
 * direction. Update then steps the camera 0.3 units per frame toward bikePositions[currentIndex]
 * while the target bike grows.
 */
using UnityEngine;

public class Select_Bike_ : MonoBehaviour {
	private int index;
	/// <summary>
	/// Static and saved to PlayerPrefs on every change, so the selection outlasts scene reloads;
	/// valid values are 0 to 4.
	/// </summary>
	public static int currentIndex;
	private float startPos;
	private float endPos;
	private float posIndex;
	public static bool front;
	public static bool back;
	public GameObject bike1;
	public GameObject bike2;
	public GameObject bike3;
	public GameObject bike4;
	public GameObject bike5;
	private GameObject currentBike;
	private GameObject nextBike;
	private int noOfBike=5;
	/// <summary>
	/// addPointsInArray must run first in Start, because showSelectedBike and the camera placement
	/// index into this array.
	/// </summary>
	private float[] bikePositions=new float[5];
	private int scrollIndex=20;
	private RuntimePlatform platform = Application.platform;

	void Start () {
		addPointsInArray ();
		getBikes ();
		showSelectedBike ();
		resizeBike ();
		disableSnow ();
		Camera.main.transform.position=new Vector3 (bikePositions[currentIndex], Camera.main.transform.position.y, Camera.main.transform.position.z);
	}
	
	/// <summary>
	/// Shared scale of the bike being approached; setBikeScale adds to both values and stops
	/// applying them once x passes 1.2.
	/// </summary>
	public static float xScale0 = 1;
	public static float yScale0 = 1;
	
	private void showSelectedBike(){
		// PlayerPrefs returns 0 for a missing key, so the first bike is the default; the value is
		// then written back.
		currentIndex=getBike(StaticVariables.bikeKey);
		Camera.main.transform.position=new Vector2(bikePositions[currentIndex],Camera.main.transform.position.y);
		saveBike (StaticVariables.bikeKey, currentIndex);
	}
	
	private void disableSnow(){
		for (int i = 0; i < Camera.main.transform.GetChild(1).childCount; i++) {
			if(i%2==0){
				Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite= Resources.Load(string.Empty, typeof(Sprite)) as Sprite;
			}else{
				Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite= Resources.Load(string.Empty, typeof(Sprite)) as Sprite;
			}
		}
	}

	void Update () {

		if (platform ==RuntimePlatform.Android || platform ==RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					startPos=Input.GetTouch(0).position.x;
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					endPos=Input.GetTouch(0).position.x;
				}
			}
		}else if(platform ==RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				startPos=Input.mousePosition.x;
			}if(Input.GetMouseButtonUp(0)){
				endPos=Input.mousePosition.x;
			}
		}
		// The camera keeps stepping while it is at or left of the target, so it stops less than
		// 0.3 past it; going from -17.9 to -10.4 takes about 25 frames.
		if (front) {
			if (Camera.main.transform.position.x <= bikePositions [currentIndex]) {
				getBike (currentIndex);
				// Each moving frame adds 0.01, so growing from 1 to the 1.2 cap takes 20 frames.
				setBikeScale (0.01f);
				Camera.main.transform.position = new Vector2 (Camera.main.transform.position.x + 0.3f, Camera.main.transform.position.y);
			}

		}
		if (back) {
			if (Camera.main.transform.position.x >= bikePositions [currentIndex]) {
				getBike (currentIndex);
				setBikeScale (0.01f);
				Camera.main.transform.position = new Vector2 (Camera.main.transform.position.x - 0.3f, Camera.main.transform.position.y);
			}
		}
	}

	private void setBikeScale(float value){
		xScale0 = xScale0 + value;
		yScale0 = yScale0 + value;
		if (xScale0 <= 1.2f) {
			nextBike.transform.localScale = new Vector3 (xScale0, yScale0, 1);
		}
	}
	/// <summary>
	/// A negative index leaves nextBike as it was.
	/// </summary>
	private void getBike(int index){
		if (index >= 0) {
			nextBike=getObject(index);
		}
	}
		
	private void resizeBike(){
		GameObject bikeObject = null;
		if (currentIndex== 0) {
			bikeObject=bike1;
		}
		if (currentIndex== 1) {
			bikeObject=bike2;
		}
		if (currentIndex== 2) {
			bikeObject=bike3;
		}
		if (currentIndex== 3) {
			bikeObject=bike4;
		}
		if (currentIndex== 4) {
			bikeObject=bike5;
		}
		bikeObject.transform.localScale=new Vector3(1.2f,1.2f,1);
	}
	private GameObject getObject(int index){
		GameObject currentObject = null;
		if (index == 0) {
			currentObject=bike1;
		}
		if (index == 1) {
			currentObject=bike2;
		}
		if (index == 2) {
			currentObject=bike3;
		}
		if (index == 3) {
			currentObject=bike4;
		}
		if (index == 4) {
			currentObject=bike5;
		}
		return currentObject;
	}
	/// <summary>
	/// Stops at index 0, sets back so Update slides the camera left, and saves the new index at
	/// once.
	/// </summary>
	private void moveLeft(){
		if (currentIndex > 0) {
			back = true;
			front=false;
			currentIndex--;
			saveBike (StaticVariables.bikeKey, currentIndex);
		}
	}
	
	private void moveRight(){
		if (currentIndex < 4){
			front = true;
			back = false;
			currentIndex++;
			saveBike (StaticVariables.bikeKey, currentIndex);
		}
	}
	/// <summary>
	/// Only logs each child transform; no field is filled.
	/// </summary>
	private void getBikes(){
		int i = 0;
		int spriteCount=this.transform.childCount;
		while (i < spriteCount)
		{
			print("For loop: " + this.transform.GetChild(i));
			i++;
		}
	}
	private void saveBike(string key,int value){
		PlayerPrefs.SetInt (key,value);
	}
	private int getBike(string key){
		return PlayerPrefs.GetInt(key);
	}
	private void addPointsInArray(){
		bikePositions [0] = -17.9f;
		bikePositions [1] = -10.4f;
		bikePositions [2] = -2.43f;
		bikePositions [3] = 5.54f;
		bikePositions [4] = 14.25f;
	}
}
