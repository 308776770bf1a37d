using UnityEngine;

/// <summary>
/// PlankPlaced latches true on the first player entry and is never reset here.
/// </summary>
public class PlankScript : MonoBehaviour
{
    public bool PlankPlaced;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player")
            PlankPlaced = true;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
