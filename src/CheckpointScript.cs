/*
 * A checkpoint that fires once, when the object named Tyre moves to a smaller x than its own. It
 * plays its sound, adds 60 to the Timer's TimerScript and shows the GUI checkpoint recogniser, and
 * bUsed then blocks repeats.
 */
using UnityEngine;

public class CheckpointScript : MonoBehaviour {
	#region Member Variables
	private bool bUsed;
	#endregion Member Variables
	#region Member Functions

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if( transform.position.x > 6 )
		{
			// Destroy takes effect at the end of the frame, so the check below still runs this
			// frame.
			Destroy(gameObject);
		}		
		DoColissionDetection();
	}
	
	void DoColissionDetection()
	{
		if( bUsed ) return;
		GameObject Tyre = GameObject.Find("Tyre");
		if( Tyre )
		{
			
			// The test passes by x position alone, with no distance check.
			if( Tyre.transform.position.x < transform.position.x )
			{
				GetComponent<AudioSource>().Play();
				GameObject.Find("Timer").GetComponent<TimerScript>().AddTime(60);
				GameObject.Find("GUI").GetComponent<GUIScript>().FireOffRecogniser(GUIScript.eRecogniserTypes.Checkpoint);
				bUsed = true;
			}
		}
	}
	#endregion Member Functions
	#region Interface to Game
	#endregion Interface to Game
}
