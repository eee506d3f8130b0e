/*
 * Sets this particle system's sorting order to 8 at start so it draws above lower-ordered sprites
 * in its layer.
 */
using UnityEngine;

public class Partical_Script : MonoBehaviour {

	private void Start () {
		particleSystem.renderer.sortingOrder = 8;
	}
	private void Update () {
	
	}
}
