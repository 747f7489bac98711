/*
 * Scores a hoop once, in the first frame the object named Tyre comes within ColDist, with more
 * points nearer the centre, through ScoreManager's combo path. It plays its audio and fires
 * PerfectHoop when the distance is under 0.8.
 */
using UnityEngine;

public class HoopScript : MonoBehaviour
{
	
	public float ColDist = 2.0f;
	
	public float dwMaxScore = 1000;
	
	private bool bUsed = false;
	
	private GameObject TyreObj;
	
	// Use this for initialization
	void Start () {
	
		TyreObj = GameObject.Find("Tyre");
	}
	
	// Update is called once per frame
	void Update () {
			
		DoColissionDetection();
	}
	
	void DoColissionDetection()
	{
		if (bUsed)
			return;
		
		if( TyreObj )
		{
			float fDist = Vector3.Distance(TyreObj.transform.position, this.transform.position);
			if( fDist < ColDist )
			{
				// Example: at distance 1.5 the score is 1000 × (2 − 1.5) = 500.
				int addScore = (int)(dwMaxScore * ( (ColDist) - Vector3.Distance(TyreObj.transform.position, this.transform.position) ) );
				
				GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScoreWithCombo(addScore, ComboScript.eComboTypes.Hoop);
				
				if( fDist < 0.8f )
				{
					GameObject.Find("GUI").GetComponent<GUIScript>().FireOffRecogniser( GUIScript.eRecogniserTypes.PerfectHoop );
				
				}
				GetComponent<AudioSource>().Play ();
				bUsed = true;
			}
		}
	}
}
