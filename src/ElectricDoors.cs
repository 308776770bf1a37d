using UnityEngine;

/// <summary>
/// The player entering this trigger is killed outright.
/// </summary>
public class ElectricDoors : MonoBehaviour
{
    
    public HDK_PlayerHealth _playerHealthObj;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            _playerHealthObj.Die();
        }
    }
}
