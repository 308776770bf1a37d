using UnityEngine;

/// <summary>
/// Only holds a mini map reference; no behaviour runs here.
/// </summary>
public class MiniMapShow : MonoBehaviour
{
   public GameObject MiniMap;

    // Start is called before the first frame update
    void Start()
    {
    }
}
