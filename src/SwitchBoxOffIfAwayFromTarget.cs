/*
 * Empty component whose Start and Update hooks do nothing at all.
 */
using UnityEngine;

public class SwitchBoxOffIfAwayFromTarget : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
