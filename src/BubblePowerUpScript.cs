/*
 * A pickup that, when an object named Tyre enters its trigger, spawns CollectEffect, shows the
 * Hardened recogniser, calls Bubble on the tyre's UpdateTyre and destroys itself. Once its x
 * passes 6 it is destroyed uncollected.
 */
using UnityEngine;

public class BubblePowerUpScript : MonoBehaviour
{

	public GameObject CollectEffect;
	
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
	
	void DoColissionDetection()
	{
		GameObject TyreObj = GameObject.Find("Tyre");
		if( TyreObj )
		{
			if(  Vector3.Distance(TyreObj.transform.position, this.transform.position) < ColDist )
			{
			}
		}
	}
	
	void OnTriggerEnter( Collider other )
	{
		if( other.name == "Tyre" )
		{
			GameObject TyreObj = other.gameObject;
			Instantiate(CollectEffect, this.transform.position, Quaternion.identity);
			GameObject.Find("GUI").GetComponent<GUIScript>().FireOffRecogniser( GUIScript.eRecogniserTypes.Hardened );
			TyreObj.GetComponent<UpdateTyre>().Bubble();	
			Destroy(gameObject);
		}
	}
}
