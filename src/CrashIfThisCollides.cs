using UnityEngine;

public class CrashIfThisCollides : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

    void OnCollisionStay(Collision collision) {
		Debug.Log ("BOOOM!");
		GameObject.Find("GameManager").GetComponent<GameManager>().GameOver( GameManager.GameOverType.Crash );
    }
}
