using UnityEngine;

/// <summary>
/// A collectible paper; paperCount counts those the player has picked up.
/// </summary>
public class paper : MonoBehaviour
{
    public static int paperCount;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            paperCount++;
            gameObject.SetActive(false);
        }
    }
}
