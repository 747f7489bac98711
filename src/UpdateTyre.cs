/*
 * Drives the player's tyre as a START/ROLLING/DEAD state machine. While ROLLING, Update steers
 * from device tilt, pushes the rigidbody along -x at the game manager's roll speed and tracks
 * ground contact through collision callbacks. It also counts down the boost, slow and shield
 * timers and ends the game on a stall or a fall. Other scripts switch behaviour through the public
 * methods such as StartRolling, Bounce, Boost, Shield and SetTyreDead. Start looks up scene
 * objects by name, so those objects must exist, and Update does nothing while the game manager
 * reports pause.
 */
using UnityEngine;

public class UpdateTyre : MonoBehaviour {
	
	public enum eTyreState
	{
		eTyreState_START,
		eTyreState_ROLLING,
		eTyreState_DEAD
	};
	private eTyreState eState;
	private float dwStateTimer;
	public float Movementspeed;
	public float MaxBounceHeight;
	public float BoostTimer;
	public float SlowTimer;
	public float ShieldTimer;
	private bool bIsShieldActive;
	private int ProgressStopped;
	public float MaxLeftRightMove = 3.4f;
	private bool bIsBubbleActive;
	private bool bIsOnGround;
	private int FramesSinceOnGround;
	public float TurnedAngle;
	public bool bWillSlowDown;
	public bool bIsBreaking;
	public Object DustEffect;
	private bool HasBeenInAir;
	public GameObject ShieldEffect;
	public Vector3 PositionLastFrame;
	public Vector3 PositionTwoFramesAgo;
	private int  NumFramesGoingSlow;
	public Object DeathEffect;
	public GameObject CrashEffect;
	public Object BubbleInflateEffect;
	public Object TyreStartEffect;
	public Object SkidEffect;
	private float HeightOffGround;

	private GameManager GameManagerObj;
	private GameObject  ShadowObj;
	private GameObject  TyreBaseObj;
	private UpdateTyre TyreUpdateObj;
	private GameObject HardenedWheelGFXObj;
	private GameObject  NormalWheelGFXObj;
	
	private void Start () {
		ProgressStopped = 0;
		BoostTimer = 0;
		// The flag is set to true first so that SetShieldActive(false) sees a change and actually
		// stores false.
		bIsShieldActive = true;
		SetShieldActive(false);
		SetBubbleActive(false);
		bWillSlowDown = false;
		bIsOnGround = true;
		FramesSinceOnGround = 0;
		bIsBreaking = false;
		TurnedAngle = 0;
		HasBeenInAir = false;
		PositionLastFrame = Vector3.down;
		PositionTwoFramesAgo = Vector3.back;
		NumFramesGoingSlow = 0;
		HeightOffGround = 0;
		SetState( eTyreState.eTyreState_START );
		
		GameManagerObj = GameObject.Find( "GameManager" ).GetComponent<GameManager >();
		ShadowObj = GameObject.Find( "Shadow" );
		TyreBaseObj = GameObject.Find( "TyreBase" );
		TyreUpdateObj = GameObject.Find( "Tyre" ).GetComponent<UpdateTyre >();
		HardenedWheelGFXObj = GameObject.Find("HardenedWheelGFX");
		NormalWheelGFXObj = GameObject.Find("NormalWheelGFX");
	}
	
	public eTyreState GetState()
	{
		return eState;
	}
	
	public void SetState( eTyreState s )
	{
		eState = s;
		dwStateTimer = 0.0f;

		switch( eState )
		{
		case eTyreState.eTyreState_START:
			break;

		case eTyreState.eTyreState_ROLLING:
			break;

		case eTyreState.eTyreState_DEAD:
			break;
		}
	}
	

	private void ControlWithKeys()
	{
		Vector3 Direction = Vector3.zero;
		
		// Steering strength scales with roll speed and is capped at 1. For example, RollSpeed 9
		// gives 0.6, and 30 gives 1.
		float SpeedScale = GameManagerObj.RollSpeed / 15f;
		if( SpeedScale > 1f )
		{
			SpeedScale = 1f;
		} 
		
		Direction.z = Input.GetAxis( "Horizontal" );
		TurnedAngle = Direction.z / 1.5f;
		Direction.z = 0;
		transform.Translate( 0, 0, Movementspeed * TurnedAngle * SpeedScale * Time.deltaTime );
		
		Vector3 vec = rigidbody.velocity;
		if( IsOnGround() == true )
		{
			vec.x = -GameManagerObj.RollSpeed;	
		}
		rigidbody.velocity = vec;		
		
		// The stored angle is twice the input actually used for steering. The skid threshold in
		// UpdateMovement is measured against this doubled value.
		TurnedAngle *= 2f;
	}
	
	private void ControlWithAccelerometer()
	{
		Vector3 Direction = Vector3.zero;
		
		float SpeedScale = GameManagerObj.RollSpeed / 15f;
		if( SpeedScale > 1f )
		{
			SpeedScale = 1f;
		} 
		
		Direction.z = -Input.acceleration.y * 1.5f;
		TurnedAngle = Direction.z;
		
		
		Vector3 vec = rigidbody.velocity;
		if( IsOnGround() == true )
		{
			vec.x = -GameManagerObj.RollSpeed;	
		}
		// Sideways motion is set as velocity along z. Forward speed along -x is forced only while
		// grounded, so airborne tyres keep their momentum.
		vec.z = Movementspeed * TurnedAngle * SpeedScale;
		rigidbody.velocity = vec;		
		
		TurnedAngle *= 2f;
	}
	
	private void UpdateMovement()
	{
		if( GameManagerObj.GetPaused() == true )
		{
			return;
		}
		
		ControlWithAccelerometer();
		
		
		
		// This threshold applies to the doubled angle, so a skid needs a tilt with
		// |acceleration.y| above about 0.317: 0.95 / 2 / 1.5.
		if( TurnedAngle < -0.95 || TurnedAngle > 0.95)
		{
			if( IsOnGround() == true )
			{
				Instantiate( SkidEffect, TyreBaseObj.transform.position, Quaternion.identity );
			}
		}
		
		if( bIsOnGround == false )
		{
			FramesSinceOnGround++;
		}
		else
		{
			FramesSinceOnGround = 0;
		}
		// The collision callbacks set this flag back to true between Updates. A frame with no
		// contact raises FramesSinceOnGround, and IsOnGround tolerates one such frame.
		bIsOnGround = false;
		

	}
	
	private void UpdateStates()
	{
		float DeltaTimeScale = Time.deltaTime;
		
		BoostTimer -= DeltaTimeScale;
		if( BoostTimer < 0.0f )
		{
			BoostTimer = 0f;
		}

		SlowTimer -= DeltaTimeScale;
		if( SlowTimer < 0.0f )
		{
			SlowTimer = 0f;
		}	

		
		ShieldTimer -= DeltaTimeScale;
		if( ShieldTimer < 0.0f )
		{
			// The timer clamps at zero, so the next frame's subtraction turns it negative and
			// switches the shield off. This makes the shield stay on while the timer is positive.
			ShieldTimer = 0f;
			SetShieldActive( false );
		}
		else
		{
			SetShieldActive( true );				
		}
	}
	
	public void StartRolling()
	{
		
		Instantiate( TyreStartEffect, transform.position, Quaternion.identity );
		SetState( eTyreState.eTyreState_ROLLING ); 
	}
	
	private void Update () {
		
		if( GameManagerObj.GetPaused() == true )
		{
			return;
		}
		
		dwStateTimer += Time.deltaTime;
		switch( eState )
		{
		case eTyreState.eTyreState_START:
			
			break;
			
		case eTyreState.eTyreState_ROLLING:
			
			NumFramesGoingSlow++;
			// The stall check waits until more than ten rolling frames have passed. Until then,
			// the position history still holds its Start values.
			if( NumFramesGoingSlow > 10 )
			{
				float diff = PositionTwoFramesAgo.x - transform.position.x;
				// The tyre advances toward -x, so progress makes diff positive. For example,
				// moving from 10.0 two frames ago to 9.7 now gives 0.3 and resets the count. Two
				// consecutive near-zero readings count as hitting a wall.
				if( diff < 0.0001 )
				{
					ProgressStopped++;
					if( ProgressStopped > 1 )
					{
						Instantiate( CrashEffect, transform.position, Quaternion.identity );
						Debug.Log( "Hit a Wall : " + diff );
						GameManagerObj.GameOver( GameManager.GameOverType.Crash );
					}
				}
				else
				{
					ProgressStopped = 0;
				}
			}
			
			PositionTwoFramesAgo = PositionLastFrame;
			PositionLastFrame = transform.position;
			
			
			if( bIsShieldActive == true )
			{
				Instantiate( ShieldEffect, transform.position, Quaternion.identity );
			}
			RaycastHit hit = new RaycastHit();
			if( Physics.Raycast( transform.position, -Vector3.up, out hit ) )
			{
				HeightOffGround = transform.position.y - hit.point.y;
				// Subtracting a negative offset lifts the shadow 0.01 above the hit point, so it
				// sits just on top of the surface.
				ShadowObj.transform.position = hit.point - new Vector3( 0, -0.01f, 0 );
				ShadowObj.renderer.enabled = true;
			}
			else
			{
				ShadowObj.renderer.enabled = false;
			}
			
			
			if ( rigidbody.velocity.y > 3.0f ||  rigidbody.velocity.y < -3.0f )
			{
				// Vertical speed beyond ±3 marks the tyre as airborne, and OnCollisionStay spawns
				// dust once when it next touches down.
				HasBeenInAir = true;
			}
			
			UpdateMovement();			
			UpdateStates();
			
			if( transform.position.y < 0f )
			{
				GameManagerObj.GameOver( GameManager.GameOverType.Fall );
			}
			
			break;
			
		case eTyreState.eTyreState_DEAD:
			ShadowObj.renderer.enabled = false;
			// Stay where you are
			break;	
		}
	}
	
	public float GetHeight()
	{
		// This holds the height from the last downward ray that hit something. When the ray
		// misses, the old value is kept.
		return HeightOffGround;
	}
	
	public void Bounce()
	{
		// A bounce is allowed only when the tyre isn't already rising fast. The impulse is
		// RollSpeed / 3, capped by MaxBounceHeight, so RollSpeed 12 adds 4 before the cap.
		if( rigidbody.velocity.y < 1 )
		{
			bIsOnGround = false;
			
			float HeightDiff = GameManagerObj.RollSpeed;
			float BounceHeight = HeightDiff / 3; 
			
			if( BounceHeight > MaxBounceHeight )
			{
				BounceHeight = MaxBounceHeight;
			}
			
			rigidbody.velocity = rigidbody.velocity + new Vector3 ( 0, BounceHeight, 0 );
		}
	}
	
	public void Boost()
	{
		// Speed is reset only when a boost starts. A boost during an active one just restarts its
		// 0.5-second window.
		if( BoostTimer == 0 )
		{
			GameManagerObj.InstantlySetSpeedTo();
		}		
		BoostTimer = 0.5f;
	}
	
	public void SlowDown()
	{
		// This sets the flag on the UpdateTyre of the object named "Tyre", which Start looked up,
		// rather than necessarily on this instance.
		TyreUpdateObj.bWillSlowDown = true;
	}
	
	public void Shield()
	{
		if( ShieldTimer == 0 )
		{
			GameManagerObj.InstantlySetSpeedTo();
		}		
		// The shield turns on at the next UpdateStates, when the positive timer calls
		// SetShieldActive(true).
		ShieldTimer = 3.0f;
	}
	
	public void Bubble()
	{		
		if( bIsBubbleActive == false )
		{
			SetBubbleActive( true );
		}
	}
	
	
	void OnCollisionStay(Collision collision) 
	{
		if( bIsOnGround == false && HasBeenInAir == true )
		{
			Instantiate( DustEffect, TyreBaseObj.transform.position, Quaternion.identity );
			HasBeenInAir = false;
		}
		bIsOnGround = true;
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		// The first contact counts as grounding in the same way as continued contact, so a landing
		// is seen on the frame it happens.
		OnCollisionStay( collision );
	}
	
	public void SetIsBreaking( bool breaking )
	{
		bIsBreaking = breaking;
	}
	
	public bool IsOnGround()
	{
		return FramesSinceOnGround < 2;
	}
	
	public void SetBubbleActive( bool bActive )
	{
		// Death destroys both wheel graphics, so toggling their renderers afterwards is blocked.
		if( eState == eTyreState.eTyreState_DEAD )
		{
			return;
		}
		
		if( bIsBubbleActive != bActive )
		{	
			
			bIsBubbleActive = bActive;
			
			if( bActive == true )
			{
				Instantiate( BubbleInflateEffect, transform.position, Quaternion.identity );
				HardenedWheelGFXObj.renderer.enabled = true;
				NormalWheelGFXObj.renderer.enabled = false;
			}
			else
			{
				HardenedWheelGFXObj.renderer.enabled = false;
				NormalWheelGFXObj.renderer.enabled = true;
			}
		}
	}
	
	public void SetTyreDead( bool dead )
	{
		if( dead == true )
		{
			// The debris takes over the tyre's current velocity and gets a spin. The tyre's own
			// rigidbody and graphics are then destroyed, and the DEAD state keeps Update from
			// using them again.
			GameObject deadEffect = Instantiate( DeathEffect, transform.position, NormalWheelGFXObj.transform.rotation ) as GameObject; 
			deadEffect.rigidbody.velocity = rigidbody.velocity;
			deadEffect.rigidbody.AddRelativeTorque( 500, 100, 100 );
			Destroy( rigidbody );
			
			Destroy( HardenedWheelGFXObj );
			Destroy( NormalWheelGFXObj );
			
			SetState( eTyreState.eTyreState_DEAD );
		}
	}
	
	public bool GetBubbleActive()
	{
		return bIsBubbleActive;
	}
	
	public void SetShieldActive( bool bActive )
	{
		if( bIsShieldActive != bActive )
		{	
			bIsShieldActive = bActive;
		}
	}
	
	
	
}
