/*
 * A pickup worth Score points, 50 by default. On a trigger entry by an object named Tyre it adds
 * Score to ScoreManager, spawns CollectEffect and destroys itself; past x 6 it is destroyed
 * uncollected.
 */
using UnityEngine;

public class SilverSpannerScript : MonoBehaviour
{
	
	public GameObject CollectEffect;
	
	public int Score = 50;
	
	public float ColDist = 0.75f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( transform.position.x > 6.0f )
		{
			Destroy (gameObject);
		}
	}
	
	/// <summary>
	/// Distance-based alternative to the trigger; the Tyre object must be within ColDist for the
	/// same effects.
	/// </summary>
	void DoColissionDetection()
	{
		GameObject TyreObj = GameObject.Find("Tyre");
		if( TyreObj )
		{
			if(  Vector3.Distance(TyreObj.transform.position, this.transform.position) < ColDist )
			{
				GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScore(Score);
				Instantiate(CollectEffect, this.transform.position, Quaternion.identity);
				Destroy (gameObject);
			}
		}
	}
	
	void OnTriggerEnter( Collider other )
	{
		if( other.name == "Tyre" )
		{
			GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScore(Score);
			Instantiate(CollectEffect, this.transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}

}
