/*
 * Bobs the object up and down around where it started. The phase advances SwaySpeed radians per
 * second, and y is set to the start y plus the cosine of the phase times SwayRange.
 */
using UnityEngine;

public class SwayUpAndDown : MonoBehaviour {
	
	#region Member Variables

	#region Variables to assign from Editor
    public float SwaySpeed = 10.0f;
	public float SwayRange = 1.0f;
	#endregion Variables to assign from Editor

	#region Members
	private float dwStateTimer;
	private Vector3 pos;

	#endregion Members

	#endregion Member Variables
	#region Member Functions
	void Start () {
		dwStateTimer = 0.0f;
		pos = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		dwStateTimer += SwaySpeed * Time.deltaTime;
		
		Vector3 vNewPos = pos;
		
        // Cosine starts at 1, so the first frame sits SwayRange above the start. At a speed of 10,
        // one full bob takes about 0.63 seconds.
        vNewPos.y += Mathf.Cos(dwStateTimer) * SwayRange;
		
		this.transform.position = vNewPos;
		
	}
	#endregion Member Functions
	#region Interface to Game	
	#endregion Interface to Game
}
