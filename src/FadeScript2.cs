/*
 * Raises a UI Image's alpha from 0 at 0.01 per frame. Once TextController2 sets first_fade, alfa
 * climbs past 0.8, and that releases the text scene; the static fading flag can instead drive it
 * toward 1.
 */
using UnityEngine;
using UnityEngine.UI;

// フェードイン・アウトスクリプト
public class FadeScript2 : MonoBehaviour {
    public static float alfa;
    private float red, green, blue;
    public static bool fading;   // フェードイン・アウトフラグ
    private float speed = 0.01f; // フェード速度
    public static bool first_fade = false;

	// Use this for initialization
	void Start () {
        alfa = 0;
        red = GetComponent<Image>().color.r;
        green = GetComponent<Image>().color.g;
        blue = GetComponent<Image>().color.b;
	}
	
	// Update is called once per frame
	void Update () {
        if (fading)
        {
            GetComponent<Image>().color = new Color(red, green, blue, alfa);          

            if (alfa < 1)
            {
                alfa += speed;
            }
        }
        else
        {
            GetComponent<Image>().color = new Color(red, green, blue, alfa);

            // The first_fade test keeps this drop from undoing the initial climb while it is
            // running.
            if (alfa > 0.8 && first_fade == false)
            {
                alfa -= speed;
            }
        }

        if (first_fade == true && alfa < 0.8)
        {
            GetComponent<Image>().color = new Color(red, green, blue, alfa);
            alfa += speed;
        }

        // Starting from 0, this is reached after about 80 frames. It runs on every frame while
        // alfa stays above 0.8, so it clears first_fade and TextController2.wating again each
        // frame.
        if (alfa > 0.8)
        {
            first_fade = false;
            TextController2.wating = false;
        }
	}
}
