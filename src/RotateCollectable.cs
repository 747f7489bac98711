/*
 * Spins its object about its local up axis at fRotationSpeed degrees per second, independent of
 * frame rate.
 */
using UnityEngine;

public class RotateCollectable : MonoBehaviour
{
	public float fRotationSpeed = 100.0f;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(Vector3.up * (fRotationSpeed * Time.deltaTime));
	}
}
