/*
 * On Start, replaces itself with one prefab picked at random, keeping its position and parent,
 * then destroys itself.
 */
using UnityEngine;

public class InstantlyInstantiateRandomCollectable : MonoBehaviour
{
	// object to instantiate on start
	public GameObject[] ObjectToInstantiate;
	
	// Use this for initialization
	void Start ()
	{
		// The integer Random.Range excludes its upper bound, so only indices 0 to 2 are picked and
		// the array needs at least three entries.
		int r = Random.Range(0,3);

		GameObject replacement = Instantiate(ObjectToInstantiate[r], transform.position, Quaternion.identity) as GameObject;
		replacement.transform.parent = transform.parent;
		Destroy(gameObject);
	}
}
