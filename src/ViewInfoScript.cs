using UnityEngine;

public class ViewInfoScript : MonoBehaviour {
	// Use this for initialization
	void Start() {
		Application.LoadLevel("InfoPage");
	}
	
	// Update is called once per frame
	void Update() {
	}
}
