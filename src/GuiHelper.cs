/*
 * Static helpers that draw a texture or a row of digit textures at a point. Sizes are fImageScale
 * times GUIScript's screen scale. Images are always centred vertically on y, and the align value
 * sets which part of the image or row sits at x.
 */
using UnityEngine;

public class GuiHelper : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
	
	public enum eGUITexAlign
	{
		LEFT,
		RIGHT,
		CENTRE
	};
	
	public static void DrawTexture( Texture Tex, float x, float y, float fImageScale, eGUITexAlign align)
	{
		float xoff = 0.0f;
		float yoff = 0.0f;
		
		float fScale = fImageScale * GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
		float w = Tex.width * fScale;
		float h = Tex.height * fScale;
		
		switch(align)
		{
		case eGUITexAlign.LEFT:
			xoff = 0.0f;
			yoff = -h * 0.5f;
			break;
		case eGUITexAlign.RIGHT:
			xoff = -w;
			yoff = -h * 0.5f;
			break;
		case eGUITexAlign.CENTRE:
			xoff = -w * 0.5f;
			yoff = -h * 0.5f;
			break;
		}
		
		GUI.DrawTexture( new Rect( 
			x + xoff,
			y + yoff,
			w,
			h
			), Tex );		
	}

	
	
	public static void DrawNumber( Texture[] numberImage, int Number, float x, float y, float fImageScale, eGUITexAlign align)
	{

		string numStr = Number.ToString();
		
		char[] chars = numStr.ToCharArray(0, numStr.Length);
		
		float xoff = 0.0f;
		float yoff = 0.0f;
		
		float fScale = fImageScale * GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
		
		// Each digit advances by its width over 1.3, so neighbouring digits overlap.
		float fImageDensity = 1.3f;
		
		// Calculate the width of the image
		float imageWidth = 0.0f;
		foreach(char ch in chars)
		{
			// Maps '0' through '9' to 0 through 9, so numberImage holds the digit textures in that
			// order.
			int cNumb = ((int)ch)-48;
			imageWidth += (numberImage[cNumb].width * fScale) / fImageDensity;
		}
				
		float numOffset = 0;
		foreach(char ch in chars)
		{
			
			int cNumb = ((int)ch)-48;
			float w = numberImage[cNumb].width * fScale;
			float h = numberImage[cNumb].height * fScale;
			
			switch(align)
			{
			case eGUITexAlign.LEFT:
				xoff = 0.0f;
				yoff = -h * 0.5f;
				break;
			case eGUITexAlign.RIGHT:
				xoff = -imageWidth;
				yoff = -h * 0.5f;
				break;
			case eGUITexAlign.CENTRE:
				// Example: three digits 100 wide after scaling advance 76.9 each, so imageWidth is
				// 230.8, giving xoff 76.9 − 115.4 = −38.5.
				xoff = (w/fImageDensity) - (imageWidth*0.5f);
				yoff = -h * 0.5f;
				break;
			}
			
			GUI.DrawTexture( new Rect( 
				x + xoff + numOffset,
				y + yoff,
				w,
				h
				), numberImage[cNumb] );		
			
			numOffset += w/fImageDensity;
		}
	}
}
