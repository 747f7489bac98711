/*
 * Destroys its object once its x is more than 90 units greater than the tyre's; it moves nothing
 * itself.
 */
using UnityEngine;

public class MoveAtGameSpeed : MonoBehaviour
{	
	UpdateTyre TyreObj;

	// Use this for initialization
	void Start ()
	{		
		TyreObj = GameObject.Find("Tyre").GetComponent<UpdateTyre>();
	}
	
	// Update is called once per frame
	void Update ()
	{			
		if (transform.position.x > TyreObj.transform.position.x+90)
		{
			Destroy(gameObject);
		}
	}
}
