using UnityEngine;

public class EndSectionMarkerScript : MonoBehaviour
{
	public GameObject Road;
	
	private GameObject TyreObj = null;
	
	// Use this for initialization
	void Start () 
	{
		TyreObj = GameObject.Find("Tyre");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.x > TyreObj.transform.position.x - 120.0f)
		{
			GameObject.Find("Road").GetComponent<RoadManager>().DrawAnotherSetionAt(transform.position);
			Destroy (gameObject);
		}
	}
}
