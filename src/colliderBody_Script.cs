/*
 * Dresses the rider's body parts in sprites for the saved bike choice. When a part touches an
 * object tagged "road", it breaks the body apart. That strips the pause controls, removes hinge
 * joints and makes the parts solid, then raises the static crash flags that other scripts can
 * read.
 */
using UnityEngine;

public class colliderBody_Script : MonoBehaviour {

	public GameObject pauseButton,hand,thai,foot,head,chest,arm,body_down;
	bool isColliderDestroy;
	/// <summary>
	/// Static, so this is shared by every instance and keeps its value between scenes until
	/// something resets it.
	/// </summary>
	public static bool isPlayerDestroy=false; 
	// Use this for initialization
	void Start () {
		drawBody ();

	}

	// get selected bike
	int getBike(string key){
		return PlayerPrefs.GetInt (key);
	}

	//Draw Body by seleted bike
	void drawBody(){
		int currentBike=getBike(StaticVariables.bikeKey);
		// Sprite names are the bike number followed by a part digit, so bike 3 loads "31" for the
		// head through "37" for the foot.
		head.GetComponent<SpriteRenderer>().sprite = Resources.Load(currentBike+"1",typeof(Sprite))as Sprite;
		chest.GetComponent<SpriteRenderer>().sprite = Resources.Load(currentBike+"2",typeof(Sprite))as Sprite;
		arm.GetComponent<SpriteRenderer>().sprite = Resources.Load(currentBike+"3",typeof(Sprite))as Sprite;
		hand.GetComponent<SpriteRenderer>().sprite = Resources.Load(currentBike+"4",typeof(Sprite))as Sprite;
		body_down.GetComponent<SpriteRenderer>().sprite =Resources.Load(currentBike+"5",typeof(Sprite))as Sprite;
		thai.GetComponent<SpriteRenderer>().sprite =Resources.Load(currentBike+"6",typeof(Sprite))as Sprite;
		foot.GetComponent<SpriteRenderer>().sprite =Resources.Load(currentBike+"7",typeof(Sprite))as Sprite;
	} 

	// Disbale Included Collider to parts of body
	void disableCollider(){
		// Turning isTrigger off makes the parts collide physically, so the loose body lands on the
		// road instead of passing through it.
		hand.collider2D.isTrigger=false;
		thai.collider2D.isTrigger=false;
		foot.collider2D.isTrigger=false;
		head.collider2D.isTrigger=false;
		chest.collider2D.isTrigger=false;
		body_down.collider2D.isTrigger=false;
		arm.collider2D.isTrigger=false;
		//  destroy extra joint of the arm
		
		HingeJoint2D[] armJoints=arm.GetComponents<HingeJoint2D>();
		// Only joints after the first are removed, so the arm stays fastened by its first joint.
		if(armJoints.Length>1){
			Destroy(armJoints[1]);
		}
	}

	//Destroy joints
	void destroyJoints(){
		// All hand and foot joints go, while the thigh loses only its second one, so those limbs
		// fall away from the rest of the body.
		Component[] handJoints=hand.GetComponents(typeof(HingeJoint2D));
		foreach(Component joint in handJoints){
			Destroy(joint);
		}
		Component[] thaiJoints=thai.GetComponents(typeof(HingeJoint2D));
		if(thaiJoints.Length>1){
			Destroy(thaiJoints[1]);
			
		}
		Component[] footJoints=foot.GetComponents(typeof(HingeJoint2D));
		foreach(Component joint in footJoints){
			Destroy(joint);
		}
		// This runs only after the joints are gone, so the parts turn solid only once they are
		// free to separate.
		disableCollider();
		
	}

	//When collider occur
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag=="road"){
			StaticVariables.isBikeBlast=true;
			isColliderDestroy=true;
			Destroy(pauseButton);
			destroyJoints();

			if(StaticVariables.pause!=null){
				Destroy(StaticVariables.pause);
			}
			// The crash sound stays silent if the crash happens while the game is paused.
			if(!StaticVariables.isPause){
				audio.Play();
			}	
			isPlayerDestroy=true;
		}
	}
}
