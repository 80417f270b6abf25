/*
 * Runs a scene of thirteen scenario entries with timed pauses and sound effects. Start records the
 * scene as LastSave, fills the entries and shows index 0; left clicks or Return show the next. A
 * click at currentLine 3 shows index 3, darkens with FadeScript and blocks input. One second
 * later, changeImage swaps the sprite, lifts the fade and shows index 4 after two more seconds. A
 * click at 12 darkens again and loads 2nd_game two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController3 : MonoBehaviour {

    public string[] scenarios;
    public Text uiText;
    /// <summary>
    /// Set only during the one-second wait for changeImage.
    /// </summary>
    private bool wating = false;
    private int currentLine = 0;
    public GameObject obj;
    private Image image;
    public Sprite img1;
    public Sprite img2;
    public AudioSource se;
    public AudioClip burning;
    public AudioClip sword;
    public AudioClip allow;
    public AudioClip down;

    /// <summary>
    /// Each click clears it, and it is set once the clip for the current currentLine has played, so
    /// each cue sounds once.
    /// </summary>
    private bool played = false;

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetString("LastSave", Application.loadedLevelName); 
        image = obj.GetComponent<Image>();
        se = this.GetComponent<AudioSource>();

        scenarios[0] = "「本当に、実行なさるのですか？」\n\n「所詮は忌まわしき異教徒、我らとは似ても似つかぬ\n亜人の者どもよ。交渉の余地などないだろう？」\n\n「ですが、この森一つを失うとなると･･････」\n\n「確かに。自然の恩恵を破壊してしまうのは、私としても\n心が痛い。それでも、これは正義を成すための必要な\n犠牲なのだ。女神様も、きっと理解してくださる」\n\n";
        scenarios[1] = "「･･････わかりました。では最後に、せめてものお祈りを」\n\n兵士は祈る。例え灰となり散っていったとしても、必ず天に導かれ救われることを。\n\nしばしの黙祷を聖なる森に捧げた兵卒は松明を放り投げる。";
        scenarios[2] = "燃え盛るそれは樹木に焔を灯し、\nひとつ、またひとつと拡散していく。\n\n空気の乾燥しているこの季節なら、炎は瞬く間に\nこの森を包み込むだろう。\n\nそして誰も気づくことはない。\nこの戦禍の、戦火の中で戦い続ける名も無き傭兵達が\n撤退命令を受けていないことを。";
        scenarios[3] = "";
        scenarios[4] = "はぁ、はぁ。\n\n自分の息の切れる音だけが虚しく響き渡る。\n荒れ果て、唸りをあげた森は静寂に還元されたようだ。\n今まで息を潜めていた痛覚が呼び戻される。\n\n終わって、しまったのか。\n\n確かに傷は深い。\nしかし･･････。";
        scenarios[5] = "闇は深く、既に周囲を見通すことは叶わない。\n\nエルフ族は夜目が利くという。\nどこか遠くから、私を狙っているかもしれない。\n\n茂みに隠れているだけでは不利だと悟り、\n開けた場所を探す。\n\n木々の狭間から覗く怪しい月光を頼りに進めば、\n陰の薄い場所が徐々に見えてくる。";
        scenarios[6] = "もしかすると、森の出口に近づいているのかもしれない。\n\nとにかく、もう少しで休憩できる場所に辿りつけるはずだ。\n\nあと少し。あと少し。\n\n広い草むらが覗き、そこが恐らくエルフ族が\n管理しているであろう、花園が見える。";
        scenarios[7] = "ひゅんっ！\n\nその地に足を踏み入れるまさにその時。\n\n蚊の鳴く様な小さな音がして、背中に強烈な熱が走る。\n\nそれが矢に射られた傷であるということを理解したのは、\n既に深く突き刺さってしまった後であった。";
        scenarios[8] = "熱い。\nじんじんと滲み出す痛みを堪えながら、\n私はありったけの殺意で敵を探す。\n\n当然見えるはずは無い。\n\n八つ当たりのように剣を抜き振り回してみせるが、\n何処にいるのかなど、検討もつかなかった。\n\n諦め、達観。";
        scenarios[9] = "踏み出した足はそのまま傾き、うつ伏せに倒れこむ。\n\n色とりどりの美しき花々に手を伸ばし、\n愛でるかのごとく這い進む。\n\n特に惹かれた訳ではなかった。\n\nただ、花に囲まれて死ぬというのも悪くない。\nそれだけ。";
        scenarios[10] = "これだけ深い傷を受ければ十分だ。\nここで私の呪縛は終わる。\n\n終焉に夢を馳せながら眠りにつこうとした、その時だった。";
        scenarios[11] = "『どうして、目覚めさせてしまったの？』\n\n耳ではなく、頭の中に語りかけてくるような幻聴。\n一体何事だと顔を上げてみれば、異変は既に起こっていた。\n\n視界の端で、褪せて枯れかけていた一輪の花が\n急速に彩を取り戻していく。\n\nその光景は、まさしく奇跡と呼ぶに\n相応しい現象であった･･････。";
        scenarios[12] = "";

        // The array set in the inspector needs at least thirteen entries for the assignments
        // above.
        TextUpdate();
    }

    private void Update()
    {
        if (!wating && currentLine < scenarios.Length)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return))
            {
                // Cancels a pending TextUpdate from changeImage, so a click in that gap shows
                // index 4 once rather than twice.
                CancelInvoke("TextUpdate");
                played = false;

                if (currentLine == 3)
                {
                    TextUpdate();
                    FadeScript.fading = true;
                    Invoke("changeImage", 1);
                    wating = true;
                }

                else if (currentLine == 12)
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

        // Index 2 on screen gives currentLine 3, which starts burning and the flash. Likewise
        // index 4 gives 5 (sword), index 7 gives 8 (allow) and index 9 gives 10 (down).
        if (currentLine == 3 && !played)
        {
            FlashScript.flash = true;
            se.clip = burning;
            se.Play();
            played = true;
        }

        // When index 4 arrives through the timed TextUpdate, played is still false from the click
        // at 3, so sword plays without a further click.
        if (currentLine == 5 && !played)
        {
            se.clip = sword;
            se.Play();
            played = true;
        }

        if (currentLine == 8 && !played)
        {
            se.clip = allow;
            se.Play();
            played = true;
        }

        if (currentLine == 10 && !played)
        {
            se.clip = down;
            se.Play();
            played = true;
        }
    }

    private void moveScene()
    {
        PlayerPrefs.SetInt("Continue", 0);
        Application.LoadLevel("2nd_game");
    }

    private void changeImage()
    {
        image.sprite = img2;
        FadeScript.fading = false;
        wating = false;
        // Line 4 comes up 2 seconds after the image swap; a click before then shows it at once
        // and cancels this one.
        Invoke("TextUpdate", 2);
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
