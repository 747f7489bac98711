using UnityEngine;

public class ViewCreditsScript : MonoBehaviour {
	// Use this for initialization
	void Start() {
		Application.LoadLevel("CreditsPage");
	}
	
	// Update is called once per frame
	void Update() {
	}
}
