/*
 * Serves both the title screen's Start and Continue buttons, telling them apart by the
 * GameObject's name. It uses PlayerPrefs to choose the scene to load and to set the Continue flag
 * that scene scripts read.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {
    private string lastSave;

	// Use this for initialization
	void Start () {
        Debug.Log("1st_clear:" + PlayerPrefs.GetInt("1st_clear"));
        Debug.Log("2nd_clear:" + PlayerPrefs.GetInt("2nd_clear"));
        Debug.Log("4th_clear:" + PlayerPrefs.GetInt("4th_clear"));
        lastSave = PlayerPrefs.GetString("LastSave");

        // With no LastSave stored, Continue falls back to the 1st_op scene.
        if (lastSave == string.Empty)
        {
            lastSave = "1st_op";
        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void ButtonPush(){
        if (this.gameObject.name == "Button_Start")
        {
            PlayerPrefs.SetInt("Continue", 0);
            PlayerPrefs.SetString("LastSave", "1st_op");
            Application.LoadLevel ("1st_op");
        }

        else if (this.gameObject.name == "Button_Continue")
        {
            // Continue is set to 1 unless the saved scene is 3rd_op; in that case the stored value
            // stays as it was. The scene loaded is the lastSave read in Start.
            if (PlayerPrefs.GetString("LastSave") != "3rd_op")
            {
                PlayerPrefs.SetInt("Continue", 1);
            }

            Application.LoadLevel(lastSave);
        }
    }
}
