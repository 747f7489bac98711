/*
 * A clickable button. A click moves it to Down; if bFadeAfterClicking is set, WhiteFade is spawned
 * at once. After a quarter second in Down, InstantiateThis is spawned a single time, which
 * bInstantiated enforces.
 */
using UnityEngine;
using System;

public class ButtonScript : MonoBehaviour {
	enum ButtonState
	{
		Idle,
		Down
	};
	
	ButtonState eState;
	float dwStateTimer;
	
	public bool bFadeAfterClicking = false;
    public UnityEngine.Object WhiteFade;

    public UnityEngine.Object InstantiateThis;
    bool bInstantiated;

	// Use this for initialization
	void Start () {
		dwStateTimer = 0.0f;
	}
	
	/// <summary>
	/// Each state change resets the timer, so the 0.25 second wait in Update counts from the moment
	/// of the click.
	/// </summary>
	void SetState(ButtonState s)
	{
		eState = s;
		dwStateTimer = 0.0f;
		
		switch( eState )
		{
		case ButtonState.Idle:
			renderer.material.color = Color.white;
			break;
		case ButtonState.Down:
            if (bFadeAfterClicking)
            {
                Quaternion qRot = Quaternion.Euler(77.0f, 290.0f, 3.0f);
		
                // The fade uses a fixed world position and rotation.
                UnityEngine.Object.Instantiate(WhiteFade, new Vector3(-109.0f, 109.0f, 130.0f), qRot);
            }

			break;
		}
	}
	
	void Update () {
		dwStateTimer += Time.deltaTime;
		switch( eState )
		{
		case ButtonState.Idle:
			break;
		case ButtonState.Down:
			// Because bInstantiated is never cleared, later clicks can replay the fade but never
			// spawn InstantiateThis again.
			if( dwStateTimer > 0.25f && !bInstantiated)
			{
				UnityEngine.Object.Instantiate(InstantiateThis);
                bInstantiated = true;
			}
			break;
		}
	}
	
	void OnMouseDown()
	{
		SetState(ButtonState.Down);
	}
}
