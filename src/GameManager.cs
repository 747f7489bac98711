/*
 * Runs a match as a state machine: a one-second wait, a three-step countdown, play, pause, game
 * over and review. SetState does each state's one-time entry work and zeroes the state timer.
 * Update does the per-frame work and moves to the next state once that timer passes a delay.
 * During play, CalculateSpeed sets a target speed from distance and the tyre's boost and shield
 * timers. UpdateMovement eases RollSpeed toward that target while the tyre is grounded and feeds
 * the distance moved to both the score and road managers. Other scripts call GameOver, SetPaused
 * and InstantlySetSpeedTo, and read GetRollSpeed.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum GameOverType
	{
		Crash,
		TimeUp,
		Fall
	}
	
	public enum eGameState
	{
		eGameState_INITIAL,
		eGameState_START,
		eGameState_PLAY,
		eGameState_PAUSED,
		eGameState_GAMEOVER,
		eGameState_REVIEW
	}
	
	public float WantedSpeed; // the wheels speed
	public float RollSpeed; // the wheels speed
	public float TyreRotateSpeed;

	bool bInstantlyJumpTo;
	
	public GameObject PauseMenu;
	
	/// <summary>
	/// Indexes StartingPips and runs from 0 to 3, so StartingPips needs at least four entries.
	/// </summary>
	int CountDownState;
	
	public GameObject[] StartingPips;
	/// <summary>
	/// Indexed by the GameOverType value cast to int, so entries must follow the order Crash,
	/// TimeUp, Fall.
	/// </summary>
	public GameObject[] GameOverMessages;

	public float Accel = 0.15f;
	public float Deaccel = 0.5f;
	public float defaultspeed = 15f;
	public float BoostSpeed = 5;
	public float SlowSpeed = 10;
	public float ShieldSpeed = 5;

	// scripts
	public UpdateTyre TyreObj;
	TimerScript TimerObj;
	ScoreManagerScript ScoreManagerObj;
	RoadManager RoadManagerObj;

	// states
	eGameState eState;
	/// <summary>
	/// Seconds spent in the current state, zeroed by every SetState call, including each re-entry
	/// into START during the countdown.
	/// </summary>
	float		dwStateTimer;

	// Use this for initialization
	void Start ()
	{
		CountDownState = 0;
		SetState(eGameState.eGameState_INITIAL);

		TyreObj = GameObject.Find("Tyre").GetComponent<UpdateTyre>();
		TimerObj = GameObject.Find("Timer").GetComponent<TimerScript>();
		ScoreManagerObj = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>();
		RoadManagerObj = GameObject.Find("Road").GetComponent<RoadManager>();
	}

	public eGameState GetState()
	{
		return eState;	
	}

	public void SetState( eGameState s )
	{
		// The pause button is switched off on every transition, and only entering PLAY switches it
		// back on.
		GameObject.Find("GUI").GetComponent<GUIScript>().SetPauseButtonActive(false);
	
		eState = s;
		dwStateTimer = 0.0f;
		
		switch (eState)
		{
		case eGameState.eGameState_INITIAL:
			
			RollSpeed = 0;
			TyreRotateSpeed = 0;
			WantedSpeed = 0;
		
			break;
		case eGameState.eGameState_START:
			
			// START is re-entered at each countdown step, so each entry spawns the pip for the
			// current step.
			Instantiate(StartingPips[CountDownState]);
			break;
		case eGameState.eGameState_PLAY:
		
			GameObject.Find("GUI").GetComponent<GUIScript>().FireOffGuiTweens();
			GameObject.Find("GUI").GetComponent<GUIScript>().SetPauseButtonActive(true);	
			TimerObj.SetCounting(true);
			WantedSpeed = defaultspeed;
			TyreObj.GetComponent<UpdateTyre>().StartRolling();
		
			break;
		case eGameState.eGameState_PAUSED:
			// allow menu to popup
			break;
		case eGameState.eGameState_GAMEOVER:
			TimerObj.SetCounting(false);
			WantedSpeed = 0;
			TyreRotateSpeed = 0;
			RollSpeed = 0;
			break;
		case eGameState.eGameState_REVIEW:
			
			GetComponent<GuiManagerScript>().StartReview();
			
			break;
		}
	}
	
	/// <summary>
	/// Adds one unit of speed per 1000 units of road distance to the base speed, plus the boost and
	/// shield bonuses, then caps the result. Example: defaultspeed 15 and DistanceCovered 2000 give
	/// 17; boosted and shielded adds 5 + 5 for 27, which is under the cap of 35. RoadManager zeroes
	/// DistanceCovered at each checkpoint, so the distance bonus falls back to zero there.
	/// </summary>
	float CalculateSpeed()
	{	
		float dwSpeedCalculated = defaultspeed;
		float dwDistance = RoadManagerObj.DistanceCovered/1000;
		bool bIsBoosted;
		bool bIsShielded;

		dwSpeedCalculated += dwDistance;

		bIsBoosted = false;
		bIsShielded = false;

		TimerObj.SetCounting(true);			

		if (TyreObj.BoostTimer>0)
		{
			bIsBoosted=true;
		}
		if (TyreObj.ShieldTimer>0)
		{
			bIsShielded=true;

		}		

		if (bIsBoosted)
		{
			dwSpeedCalculated+=BoostSpeed;
		}
		if (bIsShielded)
		{
			dwSpeedCalculated+=ShieldSpeed;
		}
		
		// The cap rises with distance at the same rate as the base speed.
		float dwMaxSpeed = 33.0f + dwDistance;
		
		if (dwSpeedCalculated>dwMaxSpeed)
		{
			dwSpeedCalculated=dwMaxSpeed;
		}
		
		return dwSpeedCalculated;
	}
	
	void UpdateMovement()
	{
		// Speed only changes while the tyre is on the ground; in the air RollSpeed holds its last
		// value.
		if (TyreObj.GetComponent<UpdateTyre>().IsOnGround())
		{
			// MOVEMENT
			
			if (bInstantlyJumpTo)
			{
				// The flag is set by InstantlySetSpeedTo and skips easing once; it is consumed on
				// the next grounded frame.
				bInstantlyJumpTo = false;
				RollSpeed = WantedSpeed;
			}
			
			if (RollSpeed < WantedSpeed)
			{
				// Accel is in speed units per second; at 0.15, going from 14 to 15 takes about 6.7
				// seconds.
				RollSpeed+= Accel * Time.deltaTime;
				
				// snap to wanted speed
				if (RollSpeed> WantedSpeed)
				{
					RollSpeed = WantedSpeed;
				}
			}
			if (RollSpeed > WantedSpeed)
			{
				RollSpeed-= (Deaccel * Time.deltaTime);
				if (RollSpeed<WantedSpeed)
				{
					RollSpeed=WantedSpeed;
				}
			}
		}
		
		// do we rebound coz stopped
		if (TyreObj.GetComponent<UpdateTyre>().bWillSlowDown)
		{
			TyreObj.GetComponent<UpdateTyre>().bWillSlowDown = false;
			// When the tyre flags bWillSlowDown, speed drops to 5 and the Accel step then eases it
			// back up once grounded.
			RollSpeed = 5.0f;	
		}
		
		TyreRotateSpeed = RollSpeed;
		
		// add distance
		ScoreManagerObj.AddDist(RollSpeed * Time.deltaTime);
		RoadManagerObj.AddDist(RollSpeed * Time.deltaTime);		
	}
	
	// Update is called once per frame
	void Update ()
	{
		dwStateTimer+=Time.deltaTime;
	
		switch (eState)
		{
		case eGameState.eGameState_INITIAL:
		
			if (dwStateTimer>1.0f)	//Delay of 1 second
			{
				// After the first second, the countdown begins.
				SetState(eGameState.eGameState_START);
				
				// should we show the message for showing a little bit of wheelie
				if (GameObject.Find("GameOptions").GetComponent<GameOptions>().numTimesToShowWheelspinMessage > 0)
				{
					GameObject.Find("GUI").GetComponent<GUIScript>().FireOffRecogniser(GUIScript.eRecogniserTypes.Wheelspin);
					GameObject.Find("GameOptions").GetComponent<GameOptions>().numTimesToShowWheelspinMessage--;
				}
			}
		
			break;
		case eGameState.eGameState_START:
			
			TyreRotateSpeed+= Time.deltaTime;
			
			if (dwStateTimer>1.0f)	//Delay of 1 second
			{
				// Steps 1 and 2 re-enter START; reaching 3 starts the music and play.
				CountDownState++;
				
				
				if (CountDownState < 3)
				{
					SetState(eGameState.eGameState_START);
				}
				else
				{
					Instantiate(StartingPips[CountDownState]);
					GameObject.Find("Music").GetComponent<AudioSource>().Play();
					SetState(eGameState.eGameState_PLAY);
					// Launch speed is twice the revs built up during the countdown, for example
					// RevRotation 3 gives 6. Entering PLAY does not touch RollSpeed, so this value
					// survives and is then eased toward WantedSpeed.
					RollSpeed = GameObject.Find("TyreGraphicsRoot").GetComponent<RotateTyre>().RevRotation*2;
				}
			}
			else
			{
				UpdateMovement();
			}
			break;
		case eGameState.eGameState_PAUSED:
			break;
		case eGameState.eGameState_PLAY:

			// Calculate Speed
			WantedSpeed = CalculateSpeed();
			
			UpdateMovement();
			
			break;
		case eGameState.eGameState_GAMEOVER:
			// RollSpeed was zeroed on entering GAMEOVER and WantedSpeed is 0, so movement stays
			// stopped unless a slow-down rebound occurs; the review opens after 3 seconds.
			GameObject.Find("Music").GetComponent<AudioSource>().Stop();
			if (dwStateTimer>3.0f)	//Delay of 3 seconds
			{
				SetState(eGameState.eGameState_REVIEW);
			}
			
			UpdateMovement();
			break;
			
		case eGameState.eGameState_REVIEW:
		
			
			break;
		}
	}
	
	public void GameOver(GameOverType eType)
	{
		// The tyre is marked dead on every call. The message and state change happen only from
		// PLAY, so repeated calls add no extra messages.
		TyreObj.GetComponent<UpdateTyre>().SetTyreDead(true);
	
		if (eState == eGameState.eGameState_PLAY)
		{
			Instantiate(GameOverMessages[(int)eType]);
			SetState(eGameState.eGameState_GAMEOVER);
		}
	}
	
	public void InstantlySetSpeedTo( )
	{
		bInstantlyJumpTo = true; 
	}
	
	public float GetRollSpeed()
	{
		// Reports 0 while paused, so anything reading game speed halts.
		if (GetPaused())
			return 0.0f;
		
		return RollSpeed;	
	}
	
	/// <summary>
	/// Unpausing always enters PLAY, which reruns PLAY's entry work: GUI tweens, pause button,
	/// WantedSpeed reset and StartRolling.
	/// </summary>
	public void SetPaused(bool bPaused)
	{
		if(bPaused)
		{
			TimerObj.SetCounting(false);
			Instantiate(PauseMenu);
			
			SetState( eGameState.eGameState_PAUSED);
		}
		else
		{
			TimerObj.SetCounting(true);
			SetState(eGameState.eGameState_PLAY);
		}
	}
	
	public bool GetPaused()
	{
		// True only in PAUSED; the countdown and game over count as not paused.
		switch(eState)
		{
			case eGameState.eGameState_PAUSED:
				return true;
		}
		
		return false;
	}
}
