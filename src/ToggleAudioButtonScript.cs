/*
 * A sound on/off button. Up means sound on and Down means off. Start reads the saved SoundActive
 * setting, and each click flips the state. Every state change sets the button texture, writes the
 * setting to GameOptions and saves it, then has the main camera reapply its audio setting.
 */
using UnityEngine;

public class ToggleAudioButtonScript : MonoBehaviour {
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
        // Any saved value other than 1, including a missing key (read as 0), starts the button in
        // the off state.
        if (PlayerPrefs.GetInt("SoundActive") == 1)
        {
			SetState(ButtonState.Up);
		}
		else
		{
			SetState(ButtonState.Down);
		}
	}
	
	/// <summary>
	/// Called from Start as well, so the current setting is saved again on load.
	/// </summary>
	void SetState(ButtonState s)
	{
		eState = s;
		dwStateTimer = 0.0f;
		
		switch( eState )
		{
		case ButtonState.Up:
			renderer.material.mainTexture = UpTex;

			GameObject.Find("GameOptions").GetComponent<GameOptions>().bSoundActive = 1;
			GameObject.Find("GameOptions").GetComponent<GameOptions>().Save();
				
			break;
		case ButtonState.Down:
			renderer.material.mainTexture = DownTex;
		
			GameObject.Find("GameOptions").GetComponent<GameOptions>().bSoundActive = 0;
			GameObject.Find("GameOptions").GetComponent<GameOptions>().Save();
		
			break;
		}

        // Reapplied after each save so the listener matches the new setting at once.
        GameObject.Find("Main Camera").GetComponent<DisableAudioListenerIfOptionSetToFalse>().RefreshOption();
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
