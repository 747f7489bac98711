/*
 * Holds the settings for drawing a number from digit textures, and reads the shared GUI scale once
 * at Start.
 */
using UnityEngine;

public class NumbersScript : MonoBehaviour {
    public Texture[] numberImage;
    public int x;
    public int y;
    public float NumberWidth = 64.0f;
    public float NumberHeight = 64.0f;
    public float NumberSpacing = 48.0f;    
    public bool bInsertCommas = true;
    public bool bRightAlign;
    public bool bCentreAlign;
    public bool bAutoScale = true;
    public bool bBottomAlign;
    public float DefaultNumber;
    float fScale;
	// Use this for initialization
	void Start () {
        fScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
	
	}
	
	// Update is called once per frame
	void Update () {
        {
            // Every frame this overwrites the digit size and spacing with 64, 64 and 48 times the
            // GUI scale, so values set in the inspector are replaced after the first frame.
            NumberWidth = 64 * fScale;
            NumberHeight = 64 * fScale;
            NumberSpacing = 48 * fScale;
        }

    }
	public void SetVisible(bool vis) {

	}


	public void SetNumber(int dwNumber) {

	}
}
