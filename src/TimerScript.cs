/*
 * Counts a time limit down while counting is enabled, and ends the game through GameManager when
 * the time runs out. Update handles the countdown and the red flash for the final seconds.
 * DoTimerGui draws the whole seconds left as digit textures, starting from the horizontal screen
 * centre; because it uses GUI.DrawTexture, it has to be called from OnGUI code. AddTime extends
 * the time, up to MaxTime.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
    public Texture[] numberImage;
    public int x;
    public int y;
	bool bVisible;
    public float NumberWidth = 64.0f;
    public float NumberHeight = 64.0f;
    public float NumberSpacing = 48.0f;    
    public bool bInsertCommas = true;
    public bool bRightAlign;
    public bool bCentreAlign;
    public bool bAutoScale = true;
    public bool bBottomAlign;
    public float DefaultNumber;
    bool bCounting;
    float fScale;
    int SecondDisplayedLastFrame;
    /// <summary>
    /// Seconds of red tint remaining. It is set to 0.5 whenever the shown second drops to a value
    /// under 10.
    /// </summary>
    float RedTimer;
    public float TimeRemaining = 60;
    public float MaxTime = 60;
    
	void Start () {
        bCounting = false;
        fScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
        x = Screen.width / 2;
        SecondDisplayedLastFrame = (int)TimeRemaining;
        RedTimer = 0.0f;
		UpdateScale();
	}
    
	/// <summary>
	/// Draws the truncated seconds digit by digit, NumberSpacing apart, with totalWidth shifting
	/// the start to the left. For "45" with spacing 48 and width 64, right alignment gives
	/// 2*48-48+64 = 112 and centre alignment gives 56. A character other than 0-9 draws nothing but
	/// still takes a slot.
	/// </summary>
	public void DoTimerGui() {
		if (!bVisible)
			return;
        int dwNumber = (int)TimeRemaining;

        string str = dwNumber.ToString();

        char[] chars = str.ToCharArray(0, str.Length);
		
        
		float totalWidth = 0;
        float YPos = GameObject.Find("GUI").GetComponent<GUIScript>().ScoreAndDistHeight;
		if (bRightAlign)
			totalWidth = ((str.Length*NumberSpacing) - NumberSpacing + NumberWidth) ;
		else if (bCentreAlign)
			totalWidth = (((str.Length*NumberSpacing)-NumberSpacing + NumberWidth) / 2) ;
        if (bBottomAlign)
            YPos = NumberHeight;

        // The tint is set before drawing and reset to white afterwards, so other GUI drawing is
        // not tinted.
        if (RedTimer > 0)
            GUI.color = new Color(1,0.5f,0.5f,1);

        int i = 0;
		foreach (char ch in chars)
		{
			switch (ch)
			{
				case '0':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[0]);
					break;
				case '1':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[1]);
					break;
				case '2':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[2]);
					break;
				case '3':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[3]);
					break;
				case '4':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[4]);
					break;
				case '5':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[5]);
					break;
				case '6':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[6]);
					break;
				case '7':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[7]);
					break;
				case '8':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[8]);
					break;
				case '9':
					GUI.DrawTexture(new Rect(x + NumberSpacing * i - totalWidth, y - YPos, NumberWidth, NumberHeight), numberImage[9]);
					break;
			}
			i++;
		}
        GUI.color = new Color(1,1,1,1);
	}

    /// <summary>
    /// Sizes come from a 64-unit digit on a 48-unit pitch, multiplied by the scale read in Start.
    /// </summary>
    public void UpdateScale()
    {
        {
            NumberWidth = 64 * fScale;
            NumberHeight = 64 * fScale;
            NumberSpacing = 48 * fScale;
        }
    }
    void Update()
    {
        if (bCounting)
        {
            TimeRemaining -= Time.deltaTime;
            
            // Example: going from 10.01 to 9.98 changes the shown second from 10 to 9, which is
            // under 10, so each later second flashes red for half a second.
            if ((int)TimeRemaining != SecondDisplayedLastFrame)
            {

                SecondDisplayedLastFrame = (int)TimeRemaining;
                if (SecondDisplayedLastFrame < 10)
                {
                    RedTimer = 0.5f;
                }
            }

            // Clamps the time at zero and reports a time-up game over to the GameManager.
            if (TimeRemaining < 0)
            {
                TimeRemaining = 0;
                GameObject.Find("GameManager").GetComponent<GameManager>().GameOver(GameManager.GameOverType.TimeUp);
            }


        }
        RedTimer -= Time.deltaTime;
        if (RedTimer < 0)
            RedTimer = 0;
    }

	/// <summary>
	/// Time added beyond MaxTime is capped. Example with MaxTime 60: 55 plus 10 gives 60.
	/// </summary>
	public void AddTime(float timetoadd)
	{
		TimeRemaining += timetoadd;
		if (TimeRemaining > MaxTime)
			TimeRemaining = MaxTime;
	}

	public void SetVisible(bool vis) {
		bVisible = vis;
	}
    public void SetCounting(bool c)
    {
        bCounting = c;
    }
}
