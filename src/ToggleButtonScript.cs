/*
 * A two-state button that only changes how it looks: it starts Up, and each click flips between
 * UpTex and DownTex.
 */
using UnityEngine;

public class ToggleButtonScript : MonoBehaviour {
	enum ButtonState
	{
		Up,
		Down
	};
	
	ButtonState eState;
	float dwStateTimer;
	
	public Texture UpTex;
	public Texture DownTex;
	
	// Use this for initialization
	void Start () {
		SetState(ButtonState.Up);
	}
	
	/// <summary>
	/// Sets the texture for the new state and resets the state timer.
	/// </summary>
	void SetState(ButtonState s)
	{
		eState = s;
		dwStateTimer = 0.0f;
		
		switch( eState )
		{
		case ButtonState.Up:
			renderer.material.mainTexture = UpTex;
			break;
		case ButtonState.Down:
			renderer.material.mainTexture = DownTex;
			break;
		}
	}
	
	void Update () {
		dwStateTimer += Time.deltaTime;
		

		switch( eState )
		{
		case ButtonState.Up:
			break;
		case ButtonState.Down:
			break;
		}
	}
	
	void OnMouseDown()
	{
		switch( eState )
		{
		case ButtonState.Up:
			SetState(ButtonState.Down);
			break;
		case ButtonState.Down:
			SetState(ButtonState.Up);
			break;
		}
		
	}
}
