/*
 * Keeps a single instance across scene loads and wraps OpenFeint in static calls for setup, score
 * submission, the dashboard and leaderboards. Every call is skipped in the editor. The static
 * facade is created in Start, so the static methods depend on the first instance having started.
 */
using UnityEngine;

public class OpenFeintController : MonoBehaviour
{
	const string appName = "Freewheelin";
	const string key = "YOUR_OPENFEINT_KEY";
	const string secret = "YOUR_OPENFEINT_SECRET";
	const string id = "YOUR_OPENFEINT_APP_ID";
	static OpenFeintFacade openFeint;
	
	private static OpenFeintController instance;
	
	private void Awake()
	{
		// The first instance survives scene loads, and any later copy destroys its own object.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			Destroy(gameObject);
		}
		
		
	}
	
	// Use this for initialization
	void Start ()
	{
		openFeint = new OpenFeintFacade();
		Init();
	}
	
	void OnGUI ()
	{
	}
	
	public static void Init()
	{
		if (!Application.isEditor){
			// Initializes only when no user is logged in and setup has not already happened.
			if(!openFeint.isUserLoggedIn() && !openFeint.isInitialized()) {
				Debug.Log("---- INIT OpenFeint ----");
				openFeint.Init(appName,key, secret, id,0);
			}
		}
	}
	
	public static void ReportScore( int score, string leaderboard )
	{
		if (!Application.isEditor){
			// Scores are dropped without notice when no user is logged in.
			if(openFeint.isUserLoggedIn()) {
				openFeint.SubmitScore(leaderboard, score);
			}
		}
	}
	
	public static void ViewDashboard()
	{
		if (!Application.isEditor){
			openFeint.OpenDashboard();
		}
	}
	
	public static void ViewScoreLeaderboard()
	{
		if (!Application.isEditor){
			openFeint.LaunchLeaderboards();
		}
	}
}
