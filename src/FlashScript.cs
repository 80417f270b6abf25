/*
 * Shows a UI Image at 0.8 alpha while the static flash flag is set and hides it otherwise. Any
 * script can set flash, and it clears itself about 0.1 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashScript : MonoBehaviour {
    private float red, green, blue;
    public static bool flash;

	// Use this for initialization
	void Start () {
		flash = false;
        red = GetComponent<Image>().color.r;
        green = GetComponent<Image>().color.g;
        blue = GetComponent<Image>().color.b;
	}
	
	// Update is called once per frame
	void Update () {
        if (flash)
        {
            GetComponent<Image>().color = new Color(red, green, blue, 0.8f);
            // Each frame with flash true queues another EndFlash, so the first one to fire ends
            // the flash.
            Invoke("EndFlash", 0.1f);

        }
        else
        {
            GetComponent<Image>().color = new Color(red, green, blue, 0.0f);
        }
	}

    private void EndFlash()
    {
        flash = false;
    }
}
