/*
 * GameComeplete is true only while an object tagged Player is inside this trigger; leaving sets it
 * back to false.
 */
using UnityEngine;

public class LastDoor : MonoBehaviour
{
    public bool GameComeplete;
   
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            GameComeplete = true;
        }
           
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
            GameComeplete = false;
    }
}
