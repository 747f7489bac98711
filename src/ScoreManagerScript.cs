/*
 * Holds the running score and distance. AddScore adds points at once, while AddScoreWithCombo
 * passes the points and combo type to ComboIndicatorScript on the ComboIndicator object. Start
 * also makes the timer visible.
 */
using UnityEngine;

public class ScoreManagerScript : MonoBehaviour
{
	// score
	int dwScore;
	
	// distance covered
	float dwDistance;
	
	//amount of time between combos
	public float ComboTime = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		dwScore = 0;
	
		dwDistance = 0;
		
		GameObject.Find("Timer").GetComponent<TimerScript>().SetVisible(true);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void AddScore( int dwScoreToAdd )
	{
		dwScore+=dwScoreToAdd;
	}
	
	public void AddDist( float dwDistToAdd )
	{	
		dwDistance+=dwDistToAdd;	
	}
	
	public int GetScore()
	{
		return dwScore;
	}
	
	public int GetDist()
	{
		// Distance is truncated to whole units.
		return (int)dwDistance;
	}
	
	// the same as AddScore, but not all the time, adds to a combo
	// combos add moves, which when it reaches zero, get added to
	// score
	public void AddScoreWithCombo( int dwScoreToAdd , ComboScript.eComboTypes eType )
	{
		GameObject.Find("ComboIndicator").GetComponent<ComboIndicatorScript>().AddCombo( eType, dwScoreToAdd );
	}
}
