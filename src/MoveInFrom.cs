/*
 * On Start, makes objectToMove fly in to where it was placed. iTween.MoveFrom sets the start point
 * to the current position plus PositionToMoveFrom and animates back to the placed position.
 */
using UnityEngine;
using System.Collections;

public class MoveInFrom : MonoBehaviour {
	
	#region Member Variables

	#region Variables to assign from Editor
	public Vector3 PositionToMoveFrom;
	
	public float time;
	public float delay;
	
	public GameObject objectToMove;
	
	public bool bounce;
	#endregion Variables to assign from Editor

	#endregion Member Variables
	#region Member Functions
	void Start () {
		
		Hashtable table = new Hashtable();
		// The start is relative. Example: an object at (0, 0, 0) with an offset of (0, 5, 0)
		// starts at y = 5 and ends at 0.
		table.Add("x", objectToMove.transform.position.x + PositionToMoveFrom.x);
		table.Add("y", objectToMove.transform.position.y + PositionToMoveFrom.y);
		table.Add("z", objectToMove.transform.position.z + PositionToMoveFrom.z);
		
		table.Add("time", time);
		table.Add("delay", delay);
		// Bounce gives an overshooting landing; otherwise the ease is smooth in and out.
		if(bounce == true)
		{
			table.Add("easetype", iTween.EaseType.easeOutBounce);
		}
		else
		{
			table.Add("easetype", iTween.EaseType.easeInOutQuad);
		}
		table.Add("looptype", iTween.LoopType.none);
		
		iTween.MoveFrom(objectToMove, table);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	#endregion Member Functions
	#region Interface to Game	
	#endregion Interface to Game
}
