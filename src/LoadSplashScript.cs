using UnityEngine;

public class LoadSplashScript : MonoBehaviour {
	// Use this for initialization
	void Start() {
		DontDestroyOnLoad(this);
		
		FacebookAndroid.init("YOUR_FACEBOOK_APP_ID");
		TwitterAndroid.init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");				
		
		Application.LoadLevel("Splash");
	}
	
	// Update is called once per frame
	void Update() {
	}
}
