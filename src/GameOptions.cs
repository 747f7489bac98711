/*
 * Holds the game's options and keeps them in PlayerPrefs. On the first run it writes defaults; on
 * later runs it loads the saved values. The object survives scene loads, so other scripts can find
 * it by name and change bSoundActive, then call Save.
 */
using UnityEngine;

public class GameOptions : MonoBehaviour {

	#region Member Functions
	// Use this for initialization
	void Start () {
        // GetInt returns 0 for a missing key, so 0 means this is the first launch.
        int iLoaded = PlayerPrefs.GetInt("LoadedBefore");
        if (iLoaded == 0)
        {
            Debug.Log("First Time Loaded, Default options...");
            PlayerPrefs.SetInt("LoadedBefore", 1);

            bSoundActive = 1;
            // Writing the default now means later Load calls read 1, not the missing-key 0.
            Save();
        }
        else
        {
            Debug.Log("Loading options...");
            Load();
        }

		// Keeps this component's object alive across level loads, so its settings stay available.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	}

    public int IsAudioActive()
    {
        return bSoundActive;
    } // IsAudioActive

    public GUISkin nakedSkin;

	#region Options

    public int bSoundActive = 1;
    /// <summary>
    /// Not saved or loaded, so it resets to its field value each run.
    /// </summary>
    public int numTimesToShowWheelspinMessage = 3;

	#endregion Options

	public void Save()
	{
        PlayerPrefs.SetInt("SoundActive", bSoundActive);
		
		PlayerPrefs.Save();
	}
	
	public void Load()
	{
        // A missing key reads as 0, which turns sound off.
        bSoundActive = PlayerPrefs.GetInt("SoundActive");
    }
	#endregion Member Functions
	#region Interface to Game	
	#endregion Interface to Game
}
