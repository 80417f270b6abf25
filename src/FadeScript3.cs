using UnityEngine;
using UnityEngine.UI;

// フェードイン・アウトスクリプト
public class FadeScript3 : MonoBehaviour {
    private float alfa;
    private float red, green, blue;
    public static bool fading;   // フェードイン・アウトフラグ
    private float speed = 0.01f; // フェード速度

	// Use this for initialization
	void Start () {
        // Clears the static puzzle flag so a clear from an earlier scene does not carry into this
        // one.
        puzzle.clear = false;
		alfa = 0.0f;
        red = GetComponent<Image>().color.r;
        green = GetComponent<Image>().color.g;
        blue = GetComponent<Image>().color.b;
	}
	
	// Update is called once per frame
	void Update () {
	    // Alpha grows by 0.01 each frame with no upper bound while either flag is set; Color
	    // clamps it on display.
	    if(puzzle.clear || jigsaw.clear){
            GetComponent<Image>().color = new Color(red, green, blue, alfa);
            alfa += speed;
	    }

	}
}
