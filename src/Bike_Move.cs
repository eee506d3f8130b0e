/*
 * Holds a public vel value; its Start and Update do nothing.
 */
using UnityEngine;

public class Bike_Move : MonoBehaviour {
    public float vel;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
