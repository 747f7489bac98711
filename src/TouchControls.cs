/*
 * Turns a single-finger swipe into one command on the target's RotateTyre component. A swipe of
 * more than 32 pixels left or right fires a stunt, and one upward revs the tyre only while the
 * GameManager is in its start state. The swipe is armed when the touch begins and disarmed by the
 * first command, so each gesture fires at most once.
 */
using UnityEngine;

public class TouchControls : MonoBehaviour {
    public GameObject target; //The object that will recieve messages from this script
    private Vector2 touchstartlocation;
	private bool bTouchStarted = false;

	void Start () {
		bTouchStarted = false;
	}
	
	void Update() 
	{
		int TouchCount = 0;
		foreach(Touch touch in Input.touches)
		{
			if( touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled )
			{
				TouchCount++;
			}
		}
		
		// With no fingers down, or with two or more, any armed swipe is dropped. This keeps
		// multi-finger contact from triggering commands.
		if( TouchCount != 1 )
		{
			bTouchStarted = false;
			
			return;
		}
		
		
      foreach (Touch touch in Input.touches)
        {
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    touchstartlocation = touch.position;//Record the location of where the touch started.
				
					bTouchStarted = true;

                break;
 
                case TouchPhase.Moved:
              
					// The three checks run in order, and each one disarms the swipe. For example,
					// starting at x=100 and moving to x=60 (below 68) fires the left stunt, and
					// the right and up checks then fail.
					if (touch.position.x < (touchstartlocation.x -32) && bTouchStarted == true) //if the touch moves left of its start location
                     {                    
						target.GetComponent<RotateTyre>().DoLeftStunt();
						bTouchStarted = false;
					}
                     if (touch.position.x > (touchstartlocation.x + 32)  && bTouchStarted == true) //if it moves right
                     {                    
						target.GetComponent<RotateTyre>().DoRightStunt();
						bTouchStarted = false;
                     }
                     if (touch.position.y > (touchstartlocation.y + 32) && bTouchStarted == true)  //if it moves forward
                     {
						if( GameObject.Find( "GameManager" ).GetComponent<GameManager >().GetState() == GameManager.eGameState.eGameState_START )
						{
							target.GetComponent<RotateTyre>().RevUp();
						}
                     // An upward swipe disarms even when the game is not in its start state, so
                     // the gesture is used up without a rev.
                     bTouchStarted = false;
                     }

                    break;

                case TouchPhase.Canceled:
                case TouchPhase.Ended:
                    bTouchStarted = false;
                break;
            }
        }
    }
}
