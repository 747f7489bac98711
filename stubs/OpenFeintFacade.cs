// Plain stand-in for the leaderboard service's plug-in (a sign-in and leaderboard service is not
// rebuilt): Init signs the player in, and what the service would show or record is printed.
using System;

public class OpenFeintFacade
{
	bool initialized, loggedIn;

	public void Init(string appName, string key, string secret, string id, int flags)
	{
		initialized = true;
		loggedIn = true;
	}

	public bool isInitialized() { return initialized; }
	public bool isUserLoggedIn() { return loggedIn; }
	public void SubmitScore(string leaderboard, int score) { Console.WriteLine("leaderboard " + leaderboard + " score " + score); }
	public void OpenDashboard() { Console.WriteLine("dashboard shown"); }
	public void LaunchLeaderboards() { Console.WriteLine("leaderboards shown"); }
}
