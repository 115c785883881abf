/*
 * Spawns randomly chosen prefabs at random points around this transform after an initial delay,
 * and keeps going until stopMissile is set. Update picks a new wait every frame between
 * spawnLeastPointMissile and spawnMostWaitMissile, and the coroutine reads that value after each
 * spawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MissileSpawner : MonoBehaviour
{
    public GameObject[] asteroitsNormal;
    public Vector3 spawnValuesNormal;
    public float spawnWaitMissile;
    public float spawnMostWaitMissile;
    public float spawnLeastPointMissile;
    public int startWaitMissile;
    public bool stopMissile;
    private int randAsteroitMissile;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(waitSpawnerMissile());
    }


    void Update()
    {
        spawnWaitMissile = Random.Range(spawnLeastPointMissile, spawnMostWaitMissile);
    }

    IEnumerator waitSpawnerMissile()
    {
        yield return new WaitForSeconds(startWaitMissile);
        // stopMissile is checked only between spawns, so setting it ends the loop after the
        // current wait.
        while (!stopMissile)
        {
            // The integer range excludes 3, so only the first three entries are picked and the
            // array needs at least three.
            randAsteroitMissile =  Random.Range(0, 3);
            // Offsets span plus or minus spawnValuesNormal on x and y with z at zero;
            // TransformPoint(0,0,0) adds this object's world position.
            Vector3 spawnPosition = new Vector3(Random.Range(-spawnValuesNormal.x, spawnValuesNormal.x), Random.Range(-spawnValuesNormal.y, spawnValuesNormal.y), 0.0f);

            Instantiate(asteroitsNormal[randAsteroitMissile], spawnPosition + transform.TransformPoint(0, 0, 0), gameObject.transform.rotation);
           
            yield return new WaitForSeconds(spawnWaitMissile);
        }
    }
}
