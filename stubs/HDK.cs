// Stand-in for the parts of the bought horror kit that the scripts call: the player's health, the
// pause flag, doors and interactable objects. Only what the scripts use; the kit's own behaviour
// (doors opening, item pick-up, menus) is not rebuilt.
using UnityEngine;

public enum SafeMode { Open, Locked, Jammed }

public class HDK_PlayerHealth : MonoBehaviour
{
    public float Health = 100;

    /// <summary>
    /// Takes damage off the health; at 0 or below the player dies.
    /// </summary>
    public void FallingDamage(float damage)
    {
        Health -= damage;
        if (Health <= 0)
            Die();
    }

    public void Die()
    {
        Health = 0;
        Debug.Log("Player died");
    }
}

public class HDK_PauseManager : MonoBehaviour
{
    public static bool GamePaused;
}

public class HDK_NormalDoor : MonoBehaviour
{
    public SafeMode TypeOfSafe;
}

public class HDK_InteractObject : MonoBehaviour
{
    public string ItemName;
}

public class HDK_DoorBarricade : MonoBehaviour
{
}
