using UnityEngine;

public class ViewLeaderboardsScript : MonoBehaviour {
	// Use this for initialization
	void Start() {
		OpenFeintController.ViewScoreLeaderboard();
	}
	
	// Update is called once per frame
	void Update() {
	}
}
