using UnityEngine;

/// <summary>
/// Holds references only; no behaviour runs here.
/// </summary>
public class MapNewScript : MonoBehaviour
{

    public Transform Player;
    public GameObject PlayerIcon;
    public Camera ComputerCam;
    public Transform MapPlane;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
