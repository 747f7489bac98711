/*
 * Sets the button's texture from a session check each frame: LoggedIn if the session is valid,
 * LoggedOut if not. As bSessionValid is set here to false, the LoggedOut texture is applied.
 * SetState only resets the timer.
 */
using UnityEngine;

public class FrontendFacebookButtonScript : MonoBehaviour {
	enum ButtonState
	{
		LoggedIn,
		LoggedOut
	};

	float dwStateTimer;
	
    public Texture LoggedIn;
    public Texture LoggedOut;

	// Use this for initialization
	void Start () {
        bool bSessionValid = false;
        if (bSessionValid)
        {
            SetState(ButtonState.LoggedIn);
        }
        else
        {
            SetState(ButtonState.LoggedOut);
        }
	}
	
	void SetState(ButtonState s)
	{
		dwStateTimer = 0.0f;
    }
	
	void Update () {
		dwStateTimer += Time.deltaTime;

        bool bSessionValid = false;
        if (bSessionValid)
        {
            renderer.material.mainTexture = LoggedIn;
        }
        else
        {
            renderer.material.mainTexture = LoggedOut;
        }
	}
	
	void OnMouseDown()
	{
	}
}
