/*
 * Collects combo events from AddCombo, draws the stacked combo icons and the multiplier while they
 * fade, and pays out the pooled score when the combo ends. AddCombo refills a one-second timer
 * that Update drains. When the timer runs out or a sixth combo arrives, BuiltUpScore times
 * NumCombos goes to ScoreManager and all state resets. GUIScript calls DoComboIndicatorGUI from
 * its OnGUI.
 */
using UnityEngine;

public class ComboIndicatorScript : MonoBehaviour
{
	// GUI
	public Texture[] comboTypes;
	
	public Texture[] MultiplierTextures;
	
	public Texture comboText;
	
	private int[] eType;
	
	public float x, y;
	float offset;
	float WantedOffset;
	
	int NumCombos;
	float ComboTime;
	
	int BuiltUpScore;
	
	bool bComboStarted;
	
	float fScale;
	
	bool bVisible = true;
		
	// Use this for initialization
	void Start () {
		
		offset = 0.0f;
		NumCombos = 0;
		ComboTime = 0.0f;
		BuiltUpScore = 0;
		bComboStarted = false;

		fScale = GameObject.Find("GUI").GetComponent<GUIScript>().GetScale();
		y = Screen.height - 192.0f * fScale;
		eType = new int[10];
	}
	
	public void DoComboIndicatorGUI()
	{
		if (!bVisible)
			return;
		
		WantedOffset = 48.0f * fScale * NumCombos;
		
		// ComboTime doubles as alpha, so the stack fades over the second after the last combo.
		GUI.color = new Color(1, 1, 1, ComboTime);
		for(int i=0; i < NumCombos; i++)
		{
			GUI.DrawTexture( new Rect( x, -offset + y + (48.0f *fScale * i), 256.0f*fScale, 64.0f*fScale), comboTypes[eType[i]] );
		}

		if( NumCombos > 1 )
		{
			GUI.DrawTexture( new Rect( x, y, 256.0f*fScale, 64.0f*fScale), comboText);
			
			int multVal = NumCombos;
			if( multVal > 5 ) {multVal = 5;}
			// Two combos select index 0 and five or more select index 3, so four multiplier
			// textures are needed.
			GUI.DrawTexture( new Rect( x + 256.0f*fScale, y, 128.0f*fScale, 64.0f*fScale), MultiplierTextures[multVal-2]);
		}
		GUI.color = new Color(1, 1, 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
	
		ComboTime -= Time.deltaTime;
		
		if( NumCombos > 5 )
		{
			GameObject.Find("GUI").GetComponent<GUIScript>().FireOffRecogniser( GUIScript.eRecogniserTypes.MassiveCombo );
		}
		
		// Have we timed out or 5 max combos achieved
		if( ComboTime < 0.0f || NumCombos > 5 )
		{
			if(bComboStarted)
			{
				// Example: combos worth 300 and 200 pay (300 + 200) × 2 = 1000.
				GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScore(BuiltUpScore * NumCombos);
			}
			
			ComboTime = 0.0f;
			NumCombos = 0;
			offset = 0;
			WantedOffset = 0;
			
			BuiltUpScore = 0;
			bComboStarted = false;
		}
		
		if( offset < WantedOffset )
		{
			offset += 100.0f * Time.deltaTime;
		}
		
	}
	
	public void SetVisible(bool vis)
	{
		bVisible = vis;
	}
	
	public void AddCombo( ComboScript.eComboTypes type, int dwScore )
	{
		bComboStarted = true;
		
		BuiltUpScore += dwScore;
		
		eType[ NumCombos ] = (int)type;
		NumCombos ++;
		ComboTime = 1.0f;
	}
	
}
