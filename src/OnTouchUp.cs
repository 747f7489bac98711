/*
 * For each touch that ended this frame, casts a ray from the main camera through the touch point
 * and sends OnMouseUp to the first object hit, so touch releases reach scripts written for the
 * mouse.
 */
using UnityEngine;
using System;

public class OnTouchUp : MonoBehaviour {
	#region Member Variables
	#region Component Variables
	#endregion Component Variables
	#endregion Member Variables
	#region Member Functions
	#endregion Member Functions
	#region MonoBehaviour Functions

	void Update(){
		RaycastHit hit = new RaycastHit();
		
		for (var i = 0; i < Input.touchCount; ++i) {
				if (Input.GetTouch(i).phase.Equals(TouchPhase.Ended)) {
				// Construct a ray from the current touch coordinates
					Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit)) {
                        // By default SendMessage logs an error if the hit object has no OnMouseUp
                        // method.
                        hit.transform.gameObject.SendMessage("OnMouseUp");
					}
				}
			}
	}
	#endregion MonoBehaviour Functions
	
	#region Interface to Game	
	#endregion Interface to Game
}
