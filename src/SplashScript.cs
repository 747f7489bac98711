/*
 * Shows a splash image centred and scaled to the screen width, then loads the Frontend scene once
 * five seconds have passed.
 */
using UnityEngine;

public class SplashScript : MonoBehaviour {
	// Use this for initialization
	#region Member Variables
	#region Assigned In Editor
	public Texture SplashTex;
	#endregion Assigned In Editor
	#region Members
	private float fTimer;
	private float fGuiScale;
	#endregion Members
	#endregion Member Variables
	void Start() {
		// Sets the frame rate cap and sleep timeout once for the app.
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = 0;
		// Sizes are authored for a 960-wide screen.
		fGuiScale = Screen.width / 960.0f;
		
	}
	
	// Update is called once per frame
	void Update() {
		fTimer = fTimer + Time.deltaTime;
		if(fTimer > 5.0)
		{
			// Keeps being called each frame until the level change takes effect.
			Application.LoadLevel("Frontend");
		}
	}

	void OnGUI(){
		
		//Sizing for Image
        GUI.DrawTexture(new Rect(Screen.width / 2.0f - 1024.0f * fGuiScale / 2.0f, Screen.height / 2.0f - 768.0f * fGuiScale / 2.0f, 1024.0f * fGuiScale, 768.0f * fGuiScale), SplashTex);
	}
}
