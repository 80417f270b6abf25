/*
 * Plays a short ending scene and returns to the title. Start fills the first eight scenario
 * entries and shows the first; each left click or Return shows the next. A click with currentLine
 * at 5, after index 4 has shown, blocks input, sets FadeScript.fading and loads 0_title half a
 * second later. Entries 5 to 7 are therefore never shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController10 : MonoBehaviour {

    public string[] scenarios;
    public Text uiText;
    private bool wating = false;
    private bool changed = false;
    /// <summary>
    /// The field is public and serialized, so a value set in the inspector replaces the 0 here and
    /// changes which entry Start shows first.
    /// </summary>
    public int currentLine = 0;
    public GameObject obj;


    // Use this for initialization
    void Start()
    {
        scenarios[0] = "崩壊。唸るような低い声は囁く。\n苦しい、助けて･･････。\n泥人形は膨張をし続け、意味を持たない巨大な塊となる。\n\n助けて、助けて。\n\n周囲のものを無造作に取り込み続けるそれは、\nトワリアの遺体を吸収し、ぼこぼこと形どる。";
        scenarios[1] = "「ドウシテコンナコトスルノ？」\n\n巨大なトワリアの形をした『何か』は\n問いただすかのようにアロンに迫った。\n\n「あぁ、うああああああああぁっ！」";
        scenarios[2] = "ずるっ。\n\n逃げ場のなくなったアロンは、\nそのまま泥人形の口へ放り込まれた･･････。";
        scenarios[3] = "\n\n\nGAME OVER";
        scenarios[4] = "ごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさいごめんなさい";
        scenarios[5] = "";
        scenarios[6] = "";
        scenarios[7] = "";

        TextUpdate();
    }

    private void Update()
    {
        // Clicks are ignored once wating is set or once currentLine reaches scenarios.Length.
        if (!wating && currentLine < scenarios.Length)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return))
            {
                if (currentLine == 5)
                {
                    // Set first so that further clicks during the half-second wait cannot queue
                    // moveScene again.
                    wating = true;
                    FadeScript.fading = true;
                    Debug.Log("hoge");
                    Invoke("moveScene", 0.5f);
                }

                else
                {
                    TextUpdate();
                }
            }
        }

        // currentLine is 4 while index 3 is on screen. The font is enlarged then, and this class
        // never sets it back, so index 4 also shows at size 50.
        if (currentLine == 4)
        {
            uiText.fontSize = 50;
        }
    }

    private void moveScene()
    {
        Application.LoadLevel("0_title");
    }

    /// <summary>
    /// テキスト更新
    /// </summary>
    void TextUpdate()
    {
        uiText.text = scenarios[currentLine];
        currentLine++;
    }
}
