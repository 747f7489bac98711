/*
 * A boost pad that calls Boost on the object named Tyre once, when that object enters the pad's
 * trigger, and plays the pad's sound. After that, bUsed stops further boosts, and the pad destroys
 * itself once it moves past x = 6.
 */
using UnityEngine;

public class BoostPadScript : MonoBehaviour {
	#region Member Variables
	private bool bUsed;
	private float ColDist = 1.0f;
	#endregion Member Variables
	#region Member Functions

	// Use this for initialization
	void Start () {
		bUsed = false;
	}
	
	// Update is called once per frame
	void Update () {
		if( transform.position.x > 6 )
		{
			Destroy(gameObject);
			return;
		}		
	}
	
	/// <summary>
	/// Distance-based form of the same one-time boost: it fires when the Tyre's origin is within
	/// ColDist of the pad's.
	/// </summary>
	void DoColissionDetection()
	{
		if( bUsed ) return;
		GameObject Tyre = GameObject.Find("Tyre");
		if( Tyre )
		{
			float fDist = Vector3.Distance( Tyre.transform.position, transform.position );
			
			if( fDist < ColDist )
			{
				Tyre.GetComponent<UpdateTyre>().Boost();
				GetComponent<AudioSource>().Play();

				bUsed = true;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(bUsed)
		{
			return;
		}
		// Only a collider whose object is named exactly "Tyre" triggers the boost.
		if(other.name=="Tyre")
		{
			GameObject tyre = other.gameObject;
			tyre.GetComponent<UpdateTyre>().Boost();
			GetComponent<AudioSource>().Play();
			
			bUsed = true;
		}
	}
	#endregion Member Functions
	#region Interface to Game
	#endregion Interface to Game
}
