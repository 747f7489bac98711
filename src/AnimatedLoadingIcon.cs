/*
 * Draws a loading screen in OnGUI: a background image stretched to the screen, with an animated
 * icon drawn over it. Update steps the icon one texture per rendered frame, wrapping at the end of
 * AnimationFrames, so the animation runs at the frame rate. OnGUI reads that index, and Start sets
 * fScale once from the screen width.
 */
using UnityEngine;

public class AnimatedLoadingIcon : MonoBehaviour {
	#region Member Functions

	// Use this for initialization
	void Start () {
		// Sizes are authored for a 960-pixel-wide screen, so a 1920-wide screen gives a scale of
		// 2.
		fScale = Screen.width / 960.0f;
	}
	
	// Update is called once per frame
	void Update () {
		currentFrame++;
		// Wraps to the first texture after the last, so the icon loops.
		if( currentFrame >= AnimationFrames.Length ) currentFrame = 0;
	}
	
	void OnGUI(){
		
		//Loading screen image always in background
		
		float fScreenRatio = (float)Screen.width / (float)Screen.height;


		// Compares how much the image must be scaled on each axis to pick which way it overflows
		// the screen.
		if( ((float)LoadingScreenImage.width / (float)Screen.width) < ( (float)LoadingScreenImage.height / (float)Screen.height) )
		{
            float fWidth = LoadingScreenImage.width / fScreenRatio;
			
			// Example: a 1024x768 image on a 960x640 screen (ratio 1.5) gives 1024 / 1.5 = 682.7
			// and a border of (768 - 682.7) / 2 = 42.7.
			float fBorder = ( LoadingScreenImage.height - fWidth ) / 2.0f;
			
            // Fills the screen width and extends the image by the border above and below; the part
            // off screen is cropped.
            GUI.DrawTexture(new Rect(0, (0 - fBorder), Screen.width, Screen.height + fBorder * 2.0f), LoadingScreenImage);
		}
		else
		{
            float fHeight = LoadingScreenImage.height * fScreenRatio;
			
			float fBorder = ( LoadingScreenImage.width - fHeight ) / 2.0f;
			
            // Fills the screen height and extends the image by the border left and right.
            GUI.DrawTexture(new Rect(0 - fBorder, 0, Screen.width + fBorder * 2.0f, Screen.height), LoadingScreenImage);
        }
		
		int iW = AnimationFrames[currentFrame].width;
		int iH = AnimationFrames[currentFrame].height;
		
		float fImageW = iW * fScale;
		float fImageH = iH * fScale;

        float fX = Screen.width / 2 - iW * fScale * 0.65f;
        float fY = Screen.height / 2 - iH * fScale * 0.50f;


        // Together with the half-height already taken off, this puts the icon's bottom edge at the
        // screen's centre. Example: fScale 1 and a 100x100 frame on a 960x640 screen give a
        // rectangle from (415, 220) to (515, 320).
        fY -= fImageH / 2.0f;

			
		GUI.DrawTexture(new Rect(fX, fY, fImageW, fImageH), AnimationFrames[currentFrame]);


	}
	#endregion Member Functions
	#region Interface to Game

	public Texture[] AnimationFrames;
	
	public Texture LoadingScreenImage;
	
	int currentFrame;

	float fScale;
	#endregion Interface to Game
}
