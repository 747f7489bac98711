/*
 * A pause menu that starts working as soon as it is added. Start freezes game time and hides the
 * GUI's pause button. OnGUI then draws a centred panel with three buttons in a row: Quit on the
 * left, Continue in the middle and a sound toggle on the right. Unpause undoes Start's changes,
 * tells the GameManager play has resumed and removes this component, so the menu closes.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour {

	void Start () {
		m_GUIScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
		
		// A time scale of 0 stops Update-based motion, but OnGUI still runs, so the buttons keep
		// working.
		Time.timeScale = 0.0f;

        GameObject.Find("GUI").GetComponent<GUIScript>().SetPauseButtonActive(false);
	}
	
	void OnGUI () {
		
        GUI.skin = nakedSkin;
		// The panel is authored at 960x640 and centred; at a scale of 1 on a 960x640 screen it
		// fills the screen.
		GUI.DrawTexture(new Rect(Screen.width / 2 - (960 * m_GUIScale) / 2, Screen.height / 2 - (640 * m_GUIScale) / 2, 960 * m_GUIScale, 640 * m_GUIScale), Panel);
		
			// Subtracting 67 (half of the 134 button size) centres this button. The +64 moves the
			// row just below centre, since the net top edge is centre minus 3 times the scale.
			if(GUI.Button (new Rect(Screen.width / 2 - 67 * m_GUIScale, Screen.height / 2 - 67 * m_GUIScale + 64 *  m_GUIScale, ButtonW * m_GUIScale, ButtonH * m_GUIScale), ContinueButtonImage)){

			Unpause();			
			}

			// 145 is the 134 button width plus an 11 gap, so the buttons sit side by side.
			if(GUI.Button (new Rect(Screen.width / 2 - 67 * m_GUIScale - 145 * m_GUIScale, Screen.height / 2 - 67 * m_GUIScale + 64 *  m_GUIScale, ButtonW * m_GUIScale, ButtonH * m_GUIScale), QuitButtonImage)){

			// Time scale is a global setting, so it is restored before loading the Frontend scene.
			Unpause();
			Application.LoadLevel("Frontend");
		}
		
		// The saved setting is read every GUI pass, so the icon switches on the next pass after a
		// toggle.
		if (PlayerPrefs.GetInt("SoundActive") == 1)
		{
				if(GUI.Button (new Rect(Screen.width / 2 - 67 * m_GUIScale + 145 * m_GUIScale, Screen.height / 2 - 67 * m_GUIScale + 64 *  m_GUIScale, ButtonW * m_GUIScale, ButtonH * m_GUIScale), SoundOnButtonImage)){

					// Changes the shared options object, saves it, then has the camera reapply the
					// audio setting.
					GameObject.Find("GameOptions").GetComponent<GameOptions>().bSoundActive = 0;
					GameObject.Find("GameOptions").GetComponent<GameOptions>().Save();		
					GameObject.Find("MainCamera").GetComponent<DisableAudioListenerIfOptionSetToFalse>().RefreshOption();
				}
		}
		else
		{
				if(GUI.Button (new Rect(Screen.width / 2 - 67 * m_GUIScale + 145 * m_GUIScale, Screen.height / 2 - 67 * m_GUIScale + 64 *  m_GUIScale, ButtonW * m_GUIScale, ButtonH * m_GUIScale), SoundOffButtonImage)){

					GameObject.Find("GameOptions").GetComponent<GameOptions>().bSoundActive = 1;
					GameObject.Find("GameOptions").GetComponent<GameOptions>().Save();		
					GameObject.Find("MainCamera").GetComponent<DisableAudioListenerIfOptionSetToFalse>().RefreshOption();
				}
		}
	}
	
	void Update () {
	}
	
	void Unpause()
	{
        GameObject.Find("GUI").GetComponent<GUIScript>().SetPauseButtonActive(true);
		GameObject.Find("GameManager").GetComponent<GameManager>().SetPaused(false);
		Time.timeScale = 1.0f;
		// Removes only this component, not its GameObject.
		Destroy(this);
	}
	
	float m_GUIScale;

	private const float ButtonW = 134.0f;
	private const float ButtonH = 134.0f;

	public GUISkin nakedSkin;
	
	public Texture Panel;
	public Texture ContinueButtonImage;
	public Texture QuitButtonImage;
	public Texture SoundOffButtonImage;
	public Texture SoundOnButtonImage;
}
