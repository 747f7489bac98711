/*
 * A leaderboard button. A click moves it to Down; a quarter second later it opens the score
 * leaderboard and returns to Idle, so each click opens it once.
 */
using UnityEngine;

public class HiScoreButtonScript : MonoBehaviour {
	enum ButtonState
	{
		Idle,
		Down
	};
	
	ButtonState eState;
	float dwStateTimer;
	
    public Texture HiScoreTexture;
    public Texture HiScoreDisabledTexture;

	// Use this for initialization
	void Start () {
		dwStateTimer = 0.0f;
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}
	
	void playerFailedToAuthenticate( string error )
	{
	}
	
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
			if( dwStateTimer > 0.25f )
			{
				OpenFeintController.ViewScoreLeaderboard();
				// Returning to Idle here stops the leaderboard from opening again on later frames.
				SetState(ButtonState.Idle);

			}
			break;
		}
	}
	
	void OnMouseDown()
	{
		SetState(ButtonState.Down);
	}
}
