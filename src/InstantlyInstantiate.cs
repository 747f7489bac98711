/*
 * On Start, replaces its own object with ObjectToInstantiate at the same position and under the
 * same parent, then destroys itself, so a placeholder becomes the real object.
 */
using UnityEngine;

public class InstantlyInstantiate : MonoBehaviour
{
	// object to instantiate on start
	public GameObject ObjectToInstantiate;
	
	// Use this for initialization
	void Start ()
	{
		GameObject replacement = Instantiate(ObjectToInstantiate, transform.position, Quaternion.identity) as GameObject;
		replacement.transform.parent = transform.parent;
		Destroy(gameObject);
	}
}
