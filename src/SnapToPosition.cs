/*
 * Copies SnapTo's world position every frame so this object follows it; rotation is left
 * unchanged.
 */
using UnityEngine;

public class SnapToPosition : MonoBehaviour
{
	public GameObject SnapTo;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = SnapTo.transform.position;
	}
}
