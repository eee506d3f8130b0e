/*
 * A MonoBehaviour whose Start and Update contain no code.
 */
using UnityEngine;

public class exitAd : MonoBehaviour {
    


    void Start()
    {
    }
  

    // Update is called once per frame
    void Update()
    {
       
    }
}
