using UnityEngine;

public class StoneChanger : MonoBehaviour
{
    public GameObject MissingStone;
    public bool counter;
    public Animator Gate;
    // Start is called before the first frame update
    void Start()
    {
        counter = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Once counter is set, the stone and gate animator are enabled every frame; clearing it
        // undoes nothing.
        if(counter)
        {
            MissingStone.SetActive(true);
            Gate.GetComponent<Animator>().enabled = true;

        }
    }
}
