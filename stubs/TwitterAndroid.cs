// Plain stand-in for the Twitter plug-in (a sign-in service is not rebuilt): the login dialog signs
// in at once; a post is printed and answered through the manager's events, and the same text twice
// in a row is refused as a duplicate.
using System;

public static class TwitterAndroid
{
	static bool loggedIn;
	static string lastPost;

	internal static void Reset()
	{
		loggedIn = false;
		lastPost = null;
		TwitterAndroidManager.requestSucceededEvent = null;
		TwitterAndroidManager.requestFailedEvent = null;
	}

	public static void init(string consumerKey, string consumerSecret) { }

	public static void showLoginDialog() { loggedIn = true; }

	public static bool isLoggedIn() { return loggedIn; }

	public static void postUpdate(string text)
	{
		Console.WriteLine("twitter post " + text);
		string error = !loggedIn ? "not logged in" : text == lastPost ? "duplicate status" : null;
		if (error == null) lastPost = text;
		if (error == null && TwitterAndroidManager.requestSucceededEvent != null) TwitterAndroidManager.requestSucceededEvent(text);
		if (error != null && TwitterAndroidManager.requestFailedEvent != null) TwitterAndroidManager.requestFailedEvent(error);
	}
}

public static class TwitterAndroidManager
{
	public static Action<object> requestSucceededEvent;
	public static Action<string> requestFailedEvent;
}

/// <summary>Prints what a plug-in answered.</summary>
public static class ResultLogger
{
	public static void logObject(object result) { Console.WriteLine(result); }
}
