using UnityEngine;

public class DisableAudioListenerIfOptionSetToFalse : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	public void RefreshOption()
	{
		Debug.Log("Toggled Sound");
		int AudioStatus = GameObject.Find("GameOptions").GetComponent<GameOptions>().IsAudioActive();
		
		if(AudioStatus == 1)
		{
			AudioListener.volume = 1;	
		}
		else
		{
			AudioListener.volume = 0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
