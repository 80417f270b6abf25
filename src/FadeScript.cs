/*
 * Fades a UI Image's alpha between 0.5 and 1 at 0.01 per frame while keeping the image's own RGB.
 * Other scripts steer it through the static fading flag: true darkens toward opaque, and false
 * returns to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

// フェードイン・アウトスクリプト
public class FadeScript : MonoBehaviour {
    private float alfa;
    private float red, green, blue;
    public static bool fading;   // フェードイン・アウトフラグ
    private float speed = 0.01f; // フェード速度

	// Use this for initialization
	void Start () {
		fading = false;
        alfa = 0.5f;
        red = GetComponent<Image>().color.r;
        green = GetComponent<Image>().color.g;
        blue = GetComponent<Image>().color.b;
	}
	
	// Update is called once per frame
	void Update () {
        if (fading)
        {
            // The color is written before alfa changes, so what shows lags one step behind; rising
            // from 0.5 to 1 takes about 50 frames.
            GetComponent<Image>().color = new Color(red, green, blue, alfa);          

            if (alfa < 1)
            {
                alfa += speed;
            }
        }
        else
        {
            GetComponent<Image>().color = new Color(red, green, blue, alfa);

            if (alfa > 0.5)
            {
                alfa -= speed;
            }
        }
	}
}
