/*
 * Controls the player bike's body. It loads the chosen bike sprite and tilts the body from the
 * accelerometer on phones or from the arrow keys elsewhere. It counts full flips from its
 * rotation, pops up an animated score text for each one, and queues a jump that FixedUpdate
 * applies. It shares state through StaticVariables: it publishes its transform as the camera
 * target, stops control on level clear or blast, and clears the grounded flag that
 * Back_Collider_Script sets.
 */
using UnityEngine;
using System.Collections;

public class Bike_Controller : MonoBehaviour {
   
    public GUIText text;
    public GameObject playerObj;

    private int counter;
    private bool runOnce;
    private bool jump;

    int accelerationSpeed = 400;

    private bool isHalfComp;
    private float jumpForce = 1100f;
    private int index;
    RuntimePlatform platform = Application.platform;
    bool grounded;
    // Use this for initialization
    void Start () {
        // The sprite index comes from PlayerPrefs under bikeKey, so a saved 2 loads sprite nb2 and
        // an unsaved key gives nb0.
        index = getBike(StaticVariables.bikeKey);
        this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("nb" + index, typeof(Sprite)) as Sprite;
        StaticVariables.camFellowBody = this.transform;
        text.text = string.Empty;
		
	}
    private float total;
	// Update is called once per frame
    private float flipsForward;
    private float flipsBackward;
	void Update () {
        switch (platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.IPhonePlayer: //Mobile phone platform
                if (!StaticVariables.isLevelClear && !StaticVariables.isBikeBlast)
                {
					if (accelerationSpeed * Input.acceleration.x > -0.5||accelerationSpeed * Input.acceleration.x<0.5) {
                    // Angular velocity is set directly to 400 times the tilt, so a tilt of 0.25
                    // along x spins the body at -100 degrees per second.
                    rigidbody2D.angularVelocity = -accelerationSpeed * Input.acceleration.x;
					}
                }

                break;

            default:
                if (!StaticVariables.isLevelClear && !StaticVariables.isBikeBlast)
                {
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        rigidbody2D.AddTorque(50);
                    }
                    else if (Input.GetKey(KeyCode.RightArrow))
                    {
                        rigidbody2D.AddTorque(-50);
                    }
                    else
                    {
                        rigidbody2D.AddTorque(0.5f);
                        
                    }
                }

                break;

        }

        // runOnce is cleared whenever the body is near level, within about 11 degrees (z between
        // -0.1 and 0.1), which arms the next flip.
        if (rigidbody2D.transform.localRotation.z > -0.1)
        {

            if (rigidbody2D.transform.localRotation.z < 0.1)
            {
                runOnce = false;
             }


        }

      
        

        // localRotation.z is the quaternion component sin(angle/2). A value beyond 0.9 means the
        // body has turned more than about 128 degrees, which marks half a flip.
        if (rigidbody2D.transform.localRotation.z > 0.9f || rigidbody2D.transform.localRotation.z < -0.9f)
        {
            isHalfComp = true;
           
        }

       
        // Coming back within about 6 degrees of upright after a half turn counts as one flip.
        // runOnce limits it to once per return to level.
        if (rigidbody2D.transform.localRotation.z < 0.05&&rigidbody2D.transform.localRotation.z>0 || rigidbody2D.transform.localRotation.z > -0.05 && rigidbody2D.transform.localRotation.z < 0)
         {
            if (isHalfComp && !StaticVariables.isBikeBlast)
            {
                 isHalfComp = false;

                if (!runOnce)
                {
                    runOnce = true;
                    counter++;
                    // The bonus grows with each flip, so the third flip shows +300 For Flip.
                    text.text = "+" + (counter * 100) + " For Flip";
                    Vector3 showingPosition = text.transform.localPosition;
                    // The text jumps 4 units up, and iTween eases it back to its saved local
                    // position over one second.
                    text.transform.Translate(0, 4, 0);
                    iTween.MoveTo(text.gameObject, iTween.Hash("position", showingPosition, "time", 1.0, "isLocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    
                    StartCoroutine(StartFading());
					
                }
                
            }
         }


        // A jump needs the grounded flag; clearing it here blocks repeat jumps until the back
        // trigger touches road again.
        if (Input.GetButtonDown("Jump") && StaticVariables.grounded)
        {
            jump = true;
            StaticVariables.grounded = false;

        }



        
	}
    int getBike(string key)
    {
        return PlayerPrefs.GetInt(key);
    }
    void FixedUpdate()
    {
        // The force is added here so that it lands on a physics step, once per jump request.
        if (jump)
        {

            rigidbody2D.AddForce(new Vector2(0, jumpForce));
            jump = false;
        }
    }

    IEnumerator StartFading()
    {



        // The text grows in, is held for half a second, shrinks out, and is then cleared.
        yield return StartCoroutine(Fade(0, 7, 0.5f));



        // shown for some time
        yield return new WaitForSeconds(0.5f);



        yield return StartCoroutine(Fade(7, 0, 0.5f));
        text.text = string.Empty;
    }
    IEnumerator Fade(float startLevel, float endLevel, float time)
    {
        //Setspeed
        float speed = 1.0f / time;
      
        // t advances by frame time scaled by 1/time, so each fade lasts about time seconds
        // whatever the frame rate.
        for (float t = 0.0f; t < 1.0; t += Time.deltaTime * speed)
        {

            float a = Mathf.Lerp(startLevel, endLevel, t);
           
            // The font size is 10 times the lerped level, so it ramps from 0 to 70 and back.
            text.fontSize = (int)(500 * a / 50f);
           
            yield return 0;
        }

    }
    IEnumerator removeText()
    {
        yield return new WaitForSeconds(1f);
        text.text = string.Empty;
    }
}
