/*
 * Marks the bike grounded when this trigger enters anything tagged road.
 */
using UnityEngine;

public class Back_Collider_Script : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "road")
        {
            StaticVariables.grounded = true;
        }

    }

}
