/*
 * Slows the tyre once when it enters the pad's trigger, playing a sound, and destroys itself once
 * its x passes 6.
 */
using UnityEngine;

public class SloMoPadScript : MonoBehaviour
{
	bool bUsed;
	float ColDist = 1;
	
	// Use this for initialization
	void Start ()
	{
		bUsed = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (transform.position.x > 6.0f)
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// A distance-based check: it slows the tyre when the object named Tyre is within ColDist,
	/// sharing the same bUsed flag as the trigger.
	/// </summary>
	void DoColissionDetection()
	{
		if (!bUsed)
		{
			GameObject tyre = GameObject.Find("Tyre");
			if (tyre)
			{
				if (Vector3.Distance(tyre.transform.position, transform.position) < ColDist)
				{
					tyre.GetComponent<UpdateTyre>().SlowDown();
					GetComponent<AudioSource>().Play();
					bUsed = true;
				}
			}		
		}
	}
	
	
	void OnTriggerEnter( Collider other )
	{
	
		// bUsed makes the slow-down happen only once per pad.
		if (bUsed)
			return;
		
		if (other.name == "Tyre")
		{
			GameObject tyre = other.gameObject;
		
			tyre.GetComponent<UpdateTyre>().SlowDown();
			GetComponent<AudioSource>().Play();
			bUsed=true;
		}
	}
}
