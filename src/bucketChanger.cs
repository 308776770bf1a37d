/*
 * When an object tagged bucket enters, shows Bucket, hides Gayab and makes the rope end kinematic
 * so physics no longer moves it.
 */
using UnityEngine;

public class bucketChanger : MonoBehaviour
{
    public GameObject Bucket;
    public GameObject EndOfRope;
    public GameObject Gayab;
    private void OnTriggerEnter(Collider Other)
    {
        if(Other.gameObject.tag=="bucket")
        {
            Debug.Log("BucketChanger");

            Bucket.SetActive(true);
            Gayab.SetActive(false);
            EndOfRope.GetComponent<Rigidbody>().isKinematic = true;

        }
    }
}
