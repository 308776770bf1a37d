/*
 * Shows the baby object, hides it 6.8 seconds later, then shows it again after another 15 seconds,
 * repeating for as long as this component lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BabySpawner : MonoBehaviour
{
    public GameObject BabyObj;
    // Start is called before the first frame update
    void Start()
    {
        SpawnBaby();
    }

    void SpawnBaby()
    {
        BabyObj.SetActive(true);
        StartCoroutine(babyCo());
    }

    IEnumerator babyCo()
    {
        yield return new WaitForSeconds(6.8f);
        BabyObj.SetActive(false);
        // Invoke finds SpawnBaby by its name string, so renaming that method quietly ends the
        // cycle.
        Invoke("SpawnBaby", 15);
    }
}
