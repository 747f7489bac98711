/*
 * Shows a horizontal strip of help pages inside a border, with back, next and previous buttons.
 * The next and previous buttons change CurrentPage. Update slides CurrentPageOffset toward 1024
 * units per page at PageTurnSpeed, and OnGUI draws every page shifted by that offset. Back spawns
 * InstantiateThis.
 */
using UnityEngine;

public class HelpPageGUI : MonoBehaviour {

		
		public Texture BackIcon;
		
		public Texture NextIcon;
		
		public Texture PrevIcon;
		
		public string NextPage;
		
		public GUISkin nakedSkin;
		
		public Texture Border;
		
		public float PageTurnSpeed;

		public Texture[] Pages;

		float CurrentPageOffset;
		float WantedPageOffset;
		
		int CurrentPage;
		
		float PageOffset;
		
		/// <summary>
		/// Screen height divided by 640, used to scale a 960 by 640 layout; a screen 1280 pixels
		/// high gives 2.
		/// </summary>
		private float m_GUIScale;
		
		public Object InstantiateThis;

	// Use this for initialization
	void Start () {
		m_GUIScale = Screen.height / 640.0f;
	
		CurrentPage = 0;
		CurrentPageOffset = 1024.0f*CurrentPage;
		WantedPageOffset = 1024.0f*CurrentPage;
		
		m_GUIScale = Screen.height / 640.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(CurrentPageOffset < WantedPageOffset )
		{
			CurrentPageOffset += Time.deltaTime *PageTurnSpeed;
			// Clamps so the slide stops exactly on the target instead of overshooting and
			// oscillating.
			if( CurrentPageOffset > WantedPageOffset )
			{
				CurrentPageOffset = WantedPageOffset;
			}
		}
		
		if(CurrentPageOffset > WantedPageOffset )
		{
			CurrentPageOffset -= Time.deltaTime *PageTurnSpeed;
			if( CurrentPageOffset < WantedPageOffset )
			{
				CurrentPageOffset = WantedPageOffset;
			}
		}
		
		// The target is recomputed after the step, so a page change made in OnGUI starts sliding
		// on the next frame.
		WantedPageOffset = 1024.0f*CurrentPage;
	}
		
	void OnGUI () {
		
		GUI.skin = nakedSkin;// load in GUI skin
		
		GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height), Border);
		
		for(int i = 0 ; i < Pages.Length ; i++)
		{
			// Page i is centred when the offset equals 1024 times i. At scale 1, pages are 960
			// wide and 1024 apart, leaving a 64-pixel gap.
			Rect rPageRect = new Rect(Screen.width/2.0f-(480.0f*m_GUIScale)+(1024.0f * i-CurrentPageOffset)*m_GUIScale,Screen.height/2.0f-320.0f*m_GUIScale,960*m_GUIScale,640*m_GUIScale);
			
			GUI.DrawTexture( rPageRect, Pages[i]);
		}
		
		if (GUI.Button(new Rect(32*m_GUIScale,32*m_GUIScale,91*m_GUIScale,91*m_GUIScale), BackIcon))
		{
			Instantiate(InstantiateThis);
		}
	
	
		// Hiding next on the last page and previous on the first keeps CurrentPage within 0 to
		// Pages.Length minus 1.
		if (CurrentPage < Pages.Length-1)
		{
			if (GUI.Button(new Rect(Screen.width-(123*m_GUIScale),Screen.height-(123*m_GUIScale),91*m_GUIScale,91*m_GUIScale), NextIcon))
			{
				CurrentPage++;
			}
		}
	
		if (CurrentPage >0)
		{
			if (GUI.Button(new Rect(32*m_GUIScale,Screen.height-(123*m_GUIScale),91*m_GUIScale,91*m_GUIScale), PrevIcon))
			{
				CurrentPage--;
			}
		}
	}
}
