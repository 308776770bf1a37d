/*
 * Periodically brings back a single reused enemy object in front of this spawner, after a random
 * wait that shrinks as more papers are collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnManager : MonoBehaviour
{

    [SerializeField] private GameObject enemy;

    Vector2 spawnTimeRange;

    [SerializeField] private float factoreOfDecreaseSpawnTime;
    [SerializeField] private float spawnTime;

    [SerializeField] private Vector2 spawnDistanceRange;
    private void Awake()
    {
        StartCoroutine(SpawnEnemy());
    }
    IEnumerator SpawnEnemy()
    {
        
        // One-second delay before the first timed wait.
        yield return new WaitForSeconds(1);
        while(true)
        {
            
            // Each paper picked up shortens the wait: spawnTime / (papers + 1) * factor; e.g.
            // 60 / (2 + 1) * 1 = 20 seconds, giving a range of 17 to 23.
            float newSpawnTime = spawnTime / (paper.paperCount + 1) * factoreOfDecreaseSpawnTime;

            spawnTimeRange = new Vector2(newSpawnTime - 3, newSpawnTime + 3) ;

            Debug.Log("Spawn Time " + spawnTimeRange);



            yield return new WaitForSeconds(Random.Range(spawnTimeRange.x,spawnTimeRange.y));



            // Only an inactive enemy is moved and shown, so an active enemy is never relocated
            // mid-chase.
            if (!enemy.activeInHierarchy)
            {
                // The distance is random within spawnDistanceRange along this object's forward
                // direction, and the enemy then turns to face the spawner.
                enemy.transform.position = transform.position + transform.forward * 
                    Random.Range(spawnDistanceRange.x, spawnDistanceRange.y);

                enemy.transform.LookAt(transform.position);
                enemy.SetActive(true);
            }
         
        }

    }
}
