using UnityEngine;

public class TurnOffAndOnInteract : MonoBehaviour
{
    public GameObject OffGameObject;
    public GameObject UsingGameObject;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While UsingGameObject is active, OffGameObject is forced off every frame; nothing here
        // turns it back on.
        if (UsingGameObject.activeInHierarchy)
        {
            OffGameObject.SetActive(false);
        }
    }
}
