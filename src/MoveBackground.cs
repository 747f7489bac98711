/*
 * Scrolls its object along x at maxspeed units per second and jumps it back to its start position
 * after repeatevery units, giving a looping background.
 */
using UnityEngine;

public class MoveBackground : MonoBehaviour {

	public float startspeed, accel, repeatevery , maxspeed;
	
	private float timepassed;
	private float distpassed;
	private Vector3 startpos;
	
	void Start () {
		
		startpos = transform.position;
		timepassed = 0.0f;
		distpassed = 0.0f;
	}
	void Update() {

		// calculate speed
		float dwSpeedPerFrame = Time.deltaTime * maxspeed;

		// apply speed
		transform.Translate( dwSpeedPerFrame , 0.0f,0.0f );

		timepassed += Time.deltaTime;
		distpassed += dwSpeedPerFrame;

		// For example, maxspeed 10 and repeatevery 50 loop about every 5 seconds; the leftover
		// distance past the limit is dropped.
		if (distpassed > repeatevery)
		{
			distpassed = 0.0f;
			transform.position = startpos;			
		}
	}
}
