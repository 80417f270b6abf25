/*
 * Runs a scene that holds input until an opening fade finishes. Two seconds after Start, first
 * sets FadeScript2.first_fade, and FadeScript2 clears wating once its alpha passes 0.8. The next
 * Update shows index 0, and clicks or Return then advance through the entries, with sounds played
 * according to currentLine. At currentLine 6 the sprite is swapped and FadeScript darkens; at 7
 * the last entry shows and 2nd_op loads two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController2 : MonoBehaviour {

    public string[] scenarios;
    public Text uiText;
    /// <summary>
    /// Static so FadeScript2 can release it. Start sets it true again because a static keeps its
    /// value from an earlier load of the scene.
    /// </summary>
    public static bool wating = true;
    private int currentLine = 0;
    private bool played = false;
    public GameObject obj;
    private Image image;
    public Sprite img1;
    public Sprite img2;
    public AudioSource se;
    public AudioClip himei;
    public AudioClip sword;

    /// <summary>
    /// Keeps index 0 from being shown again on later frames, since the first TextUpdate runs from
    /// Update rather than from Start.
    /// </summary>
    private bool first_update = true;

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetString("LastSave", Application.loadedLevelName); 
        image = obj.GetComponent<Image>();
        se = this.GetComponent<AudioSource>();
        uiText.color = new Color(1.0f, 0, 0);

        scenarios[0] = "あか。赤、茜、緋、朱･･････紅。\n\n映された自分の姿は、一面の『アカ』に覆われていた。\n\n";
        scenarios[1] = "引き締まった腹の肉は歪に裂け、赤黒い塊が覗く。\n\n背負っていた二対の剣は、\n誰のものとも知らぬ血で真紅に染められている。\n\n自身を睨む緋色の瞳は、血のように深く、\n炎のように激しく燃え盛っていた。\n\n私は･･････一体。";
        scenarios[2] = "突如、何者かの断末魔がこだまする。\n\nその戦慄は森のさざめく音よりも、\n小鳥の囀りよりも、いたく甘美な旋律のように響いた。\n\nそうか、そういうことだったか。\n\n気配を感じて、ゆっくりと振り返る。";
        scenarios[3] = "そこには白磁の肌を持ち、\n特徴的な長い耳を持つ亜人種、エルフの姿があった。\n\n短剣を両手で握り締め、明確な敵意を持って対峙する。\n\n「お前達に、この森は渡さないっ！」\n\n「森？　森だって？　ふふ、ははははははは」";
        scenarios[4] = "私が思わず噴出すと、\nエルフは一層身を小さくして、刃を構えた。\n\n「興味がないな。私はただ、与えられた餌に喰らいつく\nだけだ。それが例え、神の使いだったとしてもな」\n\n身体が潤いを求めている。\n私は迷うことなく背中から、赤黒くなった凶器を抜く。\n\n引き締めていた頬が、どうしても緩んでしまう。";
        scenarios[5] = "私が欲しかったものは温かいスープではない。\n\n柔らかなパンでもない。\n\n満足な治療ですらない。\n\n私を満たせるのは、積みあがった屍の山だけだったのだ。";
        scenarios[6] = "私は一段と重みを増した身体を引きずって、\n標的を探して彷徨い歩く。\n\n空は既に闇色に染まり、視界もままらない。\n\nそれでも私は、深緑の迷宮に迷い込む。\n\nこの身尽きて朽ち果てるまで。";
        scenarios[7] = "";

        wating = true;
        Invoke("first", 2.0f);
    }

    private void Update()
    {
        if (!wating)
        {
            if (first_update)
            {
                TextUpdate();
                first_update = false;
            }


            if (currentLine < scenarios.Length)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return))
                {
                    played = false;

                    if (currentLine == 6)
                    {
                        TextUpdate();
                        changeImage();
                        FadeScript.fading = true;
                    }

                    else if (currentLine == 7)
                    {
                        FadeScript.fading = true;
                        TextUpdate();
                        Invoke("moveScene", 2);
                    }

                    else
                    {
                        TextUpdate();
                    }
                }
            }
        }

        // Clicks reset played, so the first frame at currentLine 3, right after index 2 shows,
        // plays himei once.
        if (currentLine == 3 && !played)
        {
            se.clip = himei;
            se.Play();
            played = true;
        }

        // Reached through the click at 6, so the flash and the sword sound arrive together with
        // the sprite swap.
        if (currentLine == 7 && !played)
        {
            FlashScript.flash = true;
            se.clip = sword;
            se.Play();
            played = true;
        }
    }

    private void first()
    {
        FadeScript2.first_fade = true;
    }

    private void moveScene()
    {
        PlayerPrefs.SetInt("Continue", 0);
        Application.LoadLevel("2nd_op");
    }

    private void changeImage()
    {
        image.sprite = img2;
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
