/*
 * Tilts the camera down as the tyre rises. Each frame the pitch is set to 7.5 degrees plus twice
 * the tyre's height, with the yaw held at 270.
 */
using UnityEngine;

public class CameraMovementScript : MonoBehaviour {
	#region Member Variables
	#region Variables to assign in editor
	public Transform TyreTransform;
	public float CameraLimit = 1.5f;
	#endregion Variables to assign in editor
	#region Members
	#endregion Members
	#endregion Member Variables
	#region Member Functions
	#endregion Member Functions
	#region MonoBehaviour Functions
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		float fUpDown = TyreTransform.position.y;
		
		// Example: a tyre height of 1 gives a pitch of 9.5 degrees, and a height of 0 gives 7.5.
		Quaternion qRot = Quaternion.Euler(7.5f + fUpDown * 2.0f,270.0f,0.0f);
		
		transform.rotation = qRot;
	}
	#endregion MonoBehaviour Functions
	#region Interface to Game		
	#endregion Interface to Game
}
