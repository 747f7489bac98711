/*
 * Loads the Game01 scene in the background. It stays alive across the load so it can clear
 * bLoadingGame01 once the load is done, and other scripts can poll that flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StartGameScript : MonoBehaviour {

	#region Member Functions
	// Use this for initialization
	void Start () {
		
		DontDestroyOnLoad(this);
		
		print("Loading...");
		
		bLoadingGame01 = true;
		StartCoroutine(LoadCoroutine());
	}

	// Update is called once per frame
	void Update () {	
	}

	IEnumerator LoadCoroutine() {
		AO = Application.LoadLevelAsync("Game01");
		// Yielding the AsyncOperation resumes the coroutine only after the load has finished.
		yield return AO;
		Debug.Log("Finished");
		
		bLoadingGame01 = false;
	}
	#endregion Member Functions
	
	#region Interface to Game	
	AsyncOperation AO;
	public bool bLoadingGame01;
	#endregion Interface to Game
}
