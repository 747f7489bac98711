/*
 * A spanner that moves itself along x at the GameManager's RollSpeed and is removed once past x =
 * 6 or when the Tyre's origin comes within ColDist. Collecting it only removes it.
 */
using UnityEngine;

public class CollectableSpannerScript : MonoBehaviour {
	#region Member Variables
	public float ColDist = 0.5f;
	#endregion Member Variables
	#region Member Functions
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The GameManager is looked up every frame, so a change to RollSpeed applies at once.
		float fRollSpeed = GameObject.Find("GameManager").GetComponent<GameManager>().RollSpeed;
		transform.Translate(fRollSpeed * Time.deltaTime, 0.0f, 0.0f);
		if( transform.position.x > 6 )
		{
			Destroy(gameObject);
		}
		DoColissionDetection();
	}

	void DoColissionDetection()
	{
		GameObject Tyre = GameObject.Find("Tyre");
		if( Tyre )
		{
			float fDist = Vector3.Distance( Tyre.transform.position, transform.position );
			
			if( fDist < ColDist )
			{
				Destroy(gameObject);
			}
		}
	}
	#endregion Member Functions
	#region Interface to Game
	#endregion Interface to Game
}
