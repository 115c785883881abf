/*
 * Spawns random asteroid prefabs around this object from a coroutine started in Start, until
 * stopNormal is set. Update draws a new pause every frame, so each wait uses the most recent draw.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Spawner : MonoBehaviour {
	public GameObject[] asteroitsNormal;
	public Vector3 spawnValuesNormal;
	
	public float spawnWaitNormal;
	public float spawnMostWaitNormal;
	public float spawnLeastPointNormal;
	
	public int startWaitNormal;
	
	public bool stopNormal;	

	int randAsteroitNormal;
	
	// Use this for initialization
	void Start () {
		StartCoroutine (waitSpawnerNormal());
	}

	void Update(){
		spawnWaitNormal = Random.Range(spawnLeastPointNormal, spawnMostWaitNormal);
	}

	IEnumerator waitSpawnerNormal(){
		yield return new WaitForSeconds(startWaitNormal);
		while (!stopNormal)
		{
			// The int overload leaves out its upper bound, so only indices 0 to 2 are used and the
			// array needs at least three entries.
			randAsteroitNormal = Random.Range(0,3);

			Vector3 spawnPosition = new Vector3 (Random.Range(-spawnValuesNormal.x, spawnValuesNormal.x), Random.Range(-spawnValuesNormal.y, spawnValuesNormal.y), 0.0f);
			Instantiate (asteroitsNormal[randAsteroitNormal], spawnPosition + transform.TransformPoint(0,0,0), gameObject.transform.rotation);
			yield return new WaitForSeconds(spawnWaitNormal);		
		}
		
	}
}
