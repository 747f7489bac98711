/*
 * Turns the tyre graphic: it rolls with game speed plus revs, yaws with steering, and spins a full
 * 360 degrees for a stunt. The z and x keys start left and right stunts when the tyre is above
 * MinStuntHeight, and r adds revs. Each stunt scores a combo, and revs add score every frame.
 * RevRotation is zeroed while rolling, and GameManager reads it to set the launch speed.
 */
using UnityEngine;

public class RotateTyre : MonoBehaviour
{	
	float StuntSpeed = 600;
	bool bMidStunt;
	
	float MinStuntHeight = 0.6f;
	
	float StuntRotation;
	float RollRotation;
	public float RevRotation;
	
	public int dwStuntScore = 100;
	
	GameObject TyreObj;
	UpdateTyre UpdateTyreObj;
	GameManager GameManagerObj;
	ScoreManagerScript ScoreManagerObj;
	
	public Object RevEffect;
	
	public  Object StuntEffect;
	
	
	// Use this for initialization
	void Start ()
	{
		StuntRotation = 0;
		bMidStunt = false;
		RollRotation = 0;
		RevRotation = 0;
		
		TyreObj = GameObject.Find("Tyre");
		UpdateTyreObj = TyreObj.GetComponent<UpdateTyre>();

		GameManagerObj = GameObject.Find("GameManager").GetComponent<GameManager>();
		ScoreManagerObj = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>();
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
		// While paused, nothing turns, revs or scores.
		if (GameManagerObj.GetPaused())
			return;

		switch (UpdateTyreObj.GetState())
		{
		case UpdateTyre.eTyreState.eTyreState_ROLLING:
			// Revs only build up before the tyre starts rolling, which is during the countdown.
			RevRotation=0;
			break;
		}



		if (Input.GetKeyDown("z"))
		{
			DoLeftStunt();
		}

		if (Input.GetKeyDown("x"))
		{
			DoRightStunt();
		}

		if (Input.GetKeyDown("r"))
		{
			RevUp();
		}

		// The sign of StuntRotation holds the spin direction; starting a stunt nudges it off zero
		// so one of these branches keeps it going.
		if (StuntRotation > 0)
		{
			// At StuntSpeed 600, a full 360-degree spin takes 0.6 seconds, after which a new stunt
			// is allowed.
			StuntRotation += Time.deltaTime*StuntSpeed;
			
			if (StuntRotation > 360)
			{
				StuntRotation = 0;
				bMidStunt=false;
			}
		}
		
		if (StuntRotation < 0)
		{
			StuntRotation -= Time.deltaTime*StuntSpeed;
			
			
			
			if (StuntRotation <-360)
			{
				StuntRotation = 0;
				bMidStunt=false;
			}
		}
		
		
		// Steering angle is scaled by 20 into degrees of yaw and added on top of any stunt spin.
		float turnAngle = (UpdateTyreObj.TurnedAngle*20);
		
		float rollrot = GameManagerObj.TyreRotateSpeed;
		
		// RollRotation only accumulates; game speed and revs are added as degrees per frame, not
		// per second.
		RollRotation += rollrot + RevRotation;
		
		// Score grows by the truncated revs every frame, so revs below 1 add nothing.
		ScoreManagerObj.AddScore( (int)RevRotation );
		

		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,StuntRotation + turnAngle,RollRotation);
		
		
	}
	
	public void DoLeftStunt()
	{
		if (bMidStunt)
			return;
			
		// Stunts need height above MinStuntHeight and a tyre that is not dead; bMidStunt blocks a
		// second stunt until the current spin completes.
		if (UpdateTyreObj.GetHeight() > MinStuntHeight && UpdateTyreObj.GetState()!= UpdateTyre.eTyreState.eTyreState_DEAD)
		{
			Instantiate(StuntEffect, TyreObj.transform.position, Quaternion.identity );
			
			// Moves the value just below zero so the negative branch in Update carries the spin
			// on.
			StuntRotation -= Time.deltaTime;
			bMidStunt = true;
			
			//Just doing this for teh combo
			ScoreManagerObj.AddScoreWithCombo(dwStuntScore, ComboScript.eComboTypes.Stunt);
		}
	}
	
	public void DoRightStunt()
	{
		if (bMidStunt)
			return;
			
		if (UpdateTyreObj.GetHeight() > MinStuntHeight && UpdateTyreObj.GetState()!= UpdateTyre.eTyreState.eTyreState_DEAD)
		{
			Instantiate(StuntEffect, TyreObj.transform.position, Quaternion.identity );
			
			StuntRotation += Time.deltaTime;
			bMidStunt = true;
			//Just doing this for teh combo
			ScoreManagerObj.AddScoreWithCombo(dwStuntScore, ComboScript.eComboTypes.Stunt);	
		}
	}
	
	public void RevUp()
	{
		// Each press adds deltaTime times 20, for example about 0.33 at 60 frames per second, and
		// a rev effect spawns at TyreBase.
		RevRotation+= Time.deltaTime*20;
	
		GameObject tyrebase = GameObject.Find("TyreBase");
	
		Instantiate( RevEffect, tyrebase.transform.position, Quaternion.identity );		
	
	}
}
