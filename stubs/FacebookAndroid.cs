// Plain stand-in for the Facebook plug-in (a sign-in service is not rebuilt): the login dialog
// signs in at once, and a graph request is printed and answered through the manager's events.
using System;
using System.Collections.Generic;

public static class FacebookAndroid
{
	static string appId, sessionToken;
	static int sessions;

	internal static void Reset()
	{
		appId = sessionToken = null;
		FacebookAndroidManager.graphRequestDidSucceedEvent = null;
		FacebookAndroidManager.graphRequestDidFailEvent = null;
	}

	public static void init(string applicationId) { appId = applicationId; }

	public static void showLoginDialog(string[] permissions) { sessionToken = appId + "-session-" + ++sessions; }

	public static bool isSessionValid() { return sessionToken != null; }

	public static string getSessionToken() { return sessionToken; }

	public static void graphRequest(string path, string method, Dictionary<string, string> parameters)
	{
		string message;
		parameters.TryGetValue("message", out message);
		Console.WriteLine("facebook " + method + " " + path + " " + message);
		if (isSessionValid())
		{
			if (FacebookAndroidManager.graphRequestDidSucceedEvent != null) FacebookAndroidManager.graphRequestDidSucceedEvent("posted " + message);
		}
		else if (FacebookAndroidManager.graphRequestDidFailEvent != null) FacebookAndroidManager.graphRequestDidFailEvent("not logged in");
	}
}

public static class FacebookAndroidManager
{
	public static Action<object> graphRequestDidSucceedEvent;
	public static Action<string> graphRequestDidFailEvent;
}
