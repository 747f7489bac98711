/*
 * Draws the in-game HUD on each OnGUI pass: score and distance panels with digit images from
 * ScoreManager, a pause button, and then the combo indicator and timer, which draw even when the
 * HUD is hidden. Every size is multiplied by screen height over 640. The panels start pushed down
 * by ScoreAndDistHeight and slide in when FireOffGuiTweens drives that value to 0. Other scripts
 * call FireOffRecogniser to spawn banner prefabs.
 */
using UnityEngine;
using System.Collections;

public class GUIScript : MonoBehaviour
{
	public float ScoreAndDistHeight = 192.0f;
	
	bool bGuiVisible;
	
	bool PauseButtonActive;
	
	public enum eRecogniserTypes
	{
		Boost,
		Hardened,
		HighFlier,
		MassiveCombo,
		PerfectHoop,
		SpeedDemon,
		Checkpoint,
		Wheelspin
	};
	
	public enum eGuiAudio
	{
		MinorNegative,
		MinorPositive,
		NeutralMotion,
		MinorNeutral,
		CountUp,
		CrowdCheer
	};
	
	// Textures
	public Texture ScoreText;
	public Texture DistText;
	
	// GUI Stuff
	public GUISkin nakedSkin;
	
	// Gui Textures
	public Texture PauseOption;
	
	// Gui Number Textures
	public Texture[] numberImage;
	public Texture[] ScoreDistnumberImage;
	
	// Recogniser Textures
	public Object[] Recognizers;
	
	// AudioClips
	public AudioClip[] GuiAudio;
	
	float m_GUIScale;
	
	// Use this for initialization
	void Start ()
	{
		
		Screen.sleepTimeout = 0.0f;
		
		// Panels start 192 pixels lower, unscaled, until FireOffGuiTweens runs.
		ScoreAndDistHeight = 192.0f;
		
		bGuiVisible = true;
		PauseButtonActive = true;
	
		// Example: a 1280-pixel-tall screen gives a scale of 2.
		m_GUIScale = Screen.height/640.0f;
	}
	
	public void FireOffGuiTweens()
	{
		Hashtable args = new Hashtable();
		args.Add("from", 192);
		args.Add("to", 0);
		args.Add("time", 1);
		args.Add("easetype", iTween.EaseType.easeOutBounce);
		// iTween calls TweenedSomeValue by this name on each step, so renaming that method breaks
		// the slide-in.
		args.Add("onupdate", "TweenedSomeValue");
		
		iTween.ValueTo(gameObject, args);
	}
	
	public void TweenedSomeValue(float val) {
		ScoreAndDistHeight = val;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void Awake ()
	{
		// call it again because we only want to gui elements when they are needed
		useGUILayout = false;	
	}
	
	void OnGUI ()
	{
		GUI.skin = nakedSkin;
		
		if( bGuiVisible ) {
			// Score <000001>
			GUI.DrawTexture(new Rect(0, Screen.height-107.0f*m_GUIScale+ScoreAndDistHeight, 228.0f*m_GUIScale, 111.0f*m_GUIScale), ScoreText);
			GUI.DrawTexture(new Rect(Screen.width-228.0f*m_GUIScale, ((Screen.height-111.0f*m_GUIScale)+ScoreAndDistHeight), 228.0f*m_GUIScale, 111.0f*m_GUIScale), DistText);
			
			if( PauseButtonActive && GUI.Button( new Rect(Screen.width-91.0f*m_GUIScale, 0.0f*m_GUIScale, 91.0f*m_GUIScale, 91.0f*m_GUIScale), PauseOption ) )
			{
				GameObject.Find("GameManager").GetComponent<GameManager>().SetPaused(true);
			}
			
			// Score
			int ScoreVal = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetScore();
			GuiHelper.DrawNumber( ScoreDistnumberImage, ScoreVal, 82.0f*m_GUIScale, Screen.height-45.0f*m_GUIScale + ScoreAndDistHeight, 0.35f, GuiHelper.eGUITexAlign.CENTRE );
			
			// Dist
			int DistVal = GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().GetDist();
			GuiHelper.DrawNumber( ScoreDistnumberImage, DistVal, Screen.width-142.0f*m_GUIScale, Screen.height-45.0f*m_GUIScale + ScoreAndDistHeight, 0.35f, GuiHelper.eGUITexAlign.CENTRE );
		}
		
		// Called outside the bGuiVisible check, so combos and the timer still draw when the HUD is
		// hidden.
		GameObject.Find("ComboIndicator").GetComponent<ComboIndicatorScript>().DoComboIndicatorGUI();
		
		GameObject.Find("Timer").GetComponent<TimerScript>().DoTimerGui();
		
	}
	
	public void SetGUIVisible(bool bVisible)
	{
		bGuiVisible = bVisible;
	}
	
	public float GetScale()
	{
		// Recomputed on each call so the helpers use the current screen height.
		m_GUIScale = Screen.height/640.0f;
		return m_GUIScale;
	}
	
	public void FireOffRecogniser( eRecogniserTypes eType )
	{
		// Recognizers must be ordered like eRecogniserTypes, since the enum value is the array
		// index.
		Instantiate(Recognizers[(int)eType]);	
	}
	
	public void SetPauseButtonActive( bool bActive )
	{
		PauseButtonActive = bActive;
	}
}
