using UnityEngine;

/// <summary>
/// Entering this trigger with the tag checked below kills the player outright.
/// </summary>
public class ElectricDoors : MonoBehaviour
{
    
    public HDK_PlayerHealth _playerHealthObj;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "player")
        {
            _playerHealthObj.Die();
        }
    }
}
