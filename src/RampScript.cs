/*
 * Bounces the tyre once when it touches the ramp, plays a sound and adds jump combo points. The
 * ramp destroys itself once its x passes 6.
 */
using UnityEngine;

public class RampScript : MonoBehaviour
{
	public int ScoreForJumping = 10;
	
	bool bUsed;
	
	public float ColDist = 0.75f;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (transform.position.x > 6.0f)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter( Collider other )
	{	
		// bUsed stops a second trigger contact from bouncing or scoring again.
		if (bUsed)
			return;

		if (other.name == "Tyre")
		{
			GameObject tyre = other.gameObject;
		
			tyre.GetComponent<UpdateTyre>().Bounce();

			GetComponent<AudioSource>().Play();
			
			GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScoreWithCombo(ScoreForJumping, ComboScript.eComboTypes.Jump);

			bUsed=true;
		}
	}
}
