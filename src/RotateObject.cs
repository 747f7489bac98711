/*
 * Spins the object at a steady rate: xRot, yRot and zRot are degrees per second, scaled by frame
 * time so the speed does not depend on frame rate.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {
	
	#region Member Variables

	#region Variables to assign from Editor
    public float xRot;
    public float yRot;
    public float zRot;
    #endregion Variables to assign from Editor
	
	#region Members

	#endregion Members

	#endregion Member Variables
	#region Member Functions
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Example: a yRot of 90 gives a quarter turn each second.
        this.transform.Rotate(xRot * Time.deltaTime, yRot * Time.deltaTime, zRot * Time.deltaTime);
	}
	#endregion Member Functions
	#region Interface to Game	
	#endregion Interface to Game
}
