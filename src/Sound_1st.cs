using UnityEngine;

public class Sound_1st : MonoBehaviour {
    public AudioSource audioSource;
    public AudioClip fire;

	// Use this for initialization
	void Start () {
        // Music only starts here on a continue; a fresh start (Continue 0) leaves it to the scene
        // flow.
        if (PlayerPrefs.GetInt("Continue") != 0)
        {
            if (Application.loadedLevelName == "1st_game" ||
            Application.loadedLevelName == "2nd_ep")
            {
                audioSource.Play();
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (puzzle.clear && Application.loadedLevelName == "1st_game")
        {
            audioSource.Stop();
        }

        else if (TextController4.currentLine == 10 && Application.loadedLevelName == "2nd_ep")
        {
            audioSource.Stop();
        }

        else if (TextController4.currentLine == 16 && Application.loadedLevelName == "2nd_ep" && audioSource.clip != fire)
        {
            audioSource.clip = fire;
            audioSource.Play();
        }
	}
}
