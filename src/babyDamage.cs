using UnityEngine;

public class babyDamage : MonoBehaviour
{

    public HDK_PlayerHealth P_HealthObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    /// <summary>
    /// OnTriggerStay runs every physics step, so at the default 50 steps a second this costs 45
    /// health per second.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag=="Player")
        {
            Debug.Log("BabyDamage");
            P_HealthObj.Health -= 0.9f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
