/*
 * Reacts to colliders entering its trigger by testing for the Draggable tag.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Draggable")
        {
            
        }
    }
}
