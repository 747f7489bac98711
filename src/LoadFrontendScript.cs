using UnityEngine;

public class LoadFrontendScript : MonoBehaviour {
	// Use this for initialization
	void Start() {
		Application.LoadLevel("Frontend");
	}
	
	// Update is called once per frame
	void Update() {
	}
	
	void OnGUI(){
	}
}
