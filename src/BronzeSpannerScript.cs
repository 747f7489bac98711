/*
 * A collectable worth Score points. When the object named Tyre touches it, it adds the points
 * through the ScoreManager object, spawns CollectEffect at its position and destroys itself.
 * Because it is destroyed on collection, no flag is needed to stop a second award. It also removes
 * itself once past x = 6.
 */
using UnityEngine;

public class BronzeSpannerScript : MonoBehaviour {
	#region Member Variables
	#region Assigned By Editor
	public float ColDist = 0.75f;
	public int Score = 15;
	public GameObject CollectEffect;
	#endregion Assigned By Editor
	#endregion Member Variables
	#region Member Functions
	// Use this for initialization
	void Start () {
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
	/// Same collection as the trigger path, but based on distance: it fires when the Tyre's origin
	/// is within ColDist.
	/// </summary>
	void DoColissionDetection()
	{
		GameObject Tyre = GameObject.Find("Tyre");
		if( Tyre )
		{
			float fDist = Vector3.Distance( Tyre.transform.position, transform.position );
			
			if( fDist < ColDist )
			{
				GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScore(Score);

				// The effect is spawned before Destroy so that it takes the spanner's position
				// while it is still valid.
				Instantiate(CollectEffect, transform.position, Quaternion.identity);

				Destroy(gameObject);
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.name=="Tyre")
		{
			GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScore(Score);
			
			Instantiate(CollectEffect, transform.position, Quaternion.identity);

			Destroy(gameObject);
		}
	}
	#endregion Member Functions
	#region Interface to Game
	#endregion Interface to Game
}
