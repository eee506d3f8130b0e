/*
 * Sets StaticVariables.grounded when its 2D trigger touches an object tagged road; nothing in this
 * script clears it.
 */
using UnityEngine;

public class Front_Collider_Script : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "road")
        {
            StaticVariables.grounded = true;
        }
    }
}
