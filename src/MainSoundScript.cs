using UnityEngine;

public class MainSoundScript : MonoBehaviour {
    /// <summary>
    /// Keeps the music object alive across scene loads so playback does not restart.
    /// </summary>
    public bool DontDestroyEnabled = true;

    // Use this for initialization
    void Start () {
        //オブジェクトが破棄されなくなる
        if(DontDestroyEnabled) DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
