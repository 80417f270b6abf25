/*
 * Runs a click-through story scene. Start records this scene as LastSave, fills the scenario
 * entries and shows the first one. Each left click or Return then shows the next entry until
 * currentLine reaches scenarios.Length. At index 4, input is blocked while FadeScript darkens, and
 * the sprite is swapped 3.5 seconds later. At index 8, the screen darkens and 1st_game loads 2
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController : MonoBehaviour {

    public string[] scenarios;
    public Text uiText;
    private bool wating = false;
    /// <summary>
    /// Index of the next entry to show. TextUpdate displays it and then adds one, so it is 1 after
    /// Start.
    /// </summary>
    private int currentLine = 0;
    public GameObject obj;
    private Image image;
    public Sprite img1;
    public Sprite img2;
    
    // Use this for initialization
    void Start () {
        PlayerPrefs.SetString("LastSave", Application.loadedLevelName);
        image = obj.GetComponent<Image>();

        // The array set in the inspector needs at least nine entries, or these assignments throw.
        scenarios[0] = "宵闇が迫っていた。\n重い足取りで、灯りを求めて彷徨い歩く。\n\n疲労感が、自意識を鈍らせる。\n\nあぁ、頭が痛い。\n\n頭部と腹部に鋭い痛みを覚えながら、\n私は強烈な飢餓感に抗っていた。";
        scenarios[1] = "どのくらい歩いたのだろう。\n行けども行けども、深緑に包まれた風景だけが\n視界を支配する。\n\n焦りは段々と膨れ上がり、目の前の木々を\nなぎ倒してしまいたい衝動に駆られる。\n\n…渇きが満たない。";
        scenarios[2] = "水。そうだ、水が飲みたい。\nここから出るのは後にしよう。\n\nまずは水源を。私を潤す癒しの場所を。\n\n遠のく自我を呼び戻し、\n周囲の物音に耳を澄ます。";
        scenarios[3] = "あぁ、近い。\n籠の中の青い鳥とは、よく言ったものだ。\n\n私は水流の奏でる清らかな音を\n心地よく感じながら、\n茂みの奥へと潜っていった。";
        scenarios[4] = " ";
        scenarios[5] = "淀みのない透き通った水面を見て、心の中で歓喜する。\n\n私は身体の痛みなど忘れて、ほとんど駆け足になりながら\n泉の水を掬わんとした。\n\n掌にひんやりとした感触が走る。\n\n手に溜めたそれは、逃げるかのように\n少しずつ零れ落ちていく。\n\n慌てて追いかけ、飲み干した。\n\n腹の中に確かに感じる水の質量。\n\nその感触が消えないようにと、何度も何度も喉を鳴らして水を飲む。";
        scenarios[6] = "･･････あれ？\n\n確かに、喉の渇きは満たされた。\n\nしかし、私の渇きは一向に潤うことはなかった。\n\nどういうことだ？";
        scenarios[7] = "訝しく感じた私は、\n激しく波打つ水面をそっと覗き込んだ。\n\n歪んだ湖上はやがて滑らかに、鮮やかに変貌してゆき、\n鏡となって私の姿を映し出していく･･････。";
        scenarios[8] = " ";

        TextUpdate();
    }

    private void Update()
    {
        if (!wating && currentLine < scenarios.Length)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return))
            {
                // Drops a pending TextUpdate from changeImage so one click does not show two
                // lines.
                CancelInvoke("TextUpdate");
                if (currentLine == 4)
                {
                    TextUpdate();
                    FadeScript.fading = true;
                    Invoke("changeImage", 3.5f);
                    // Blocks input until changeImage clears it, so a click during the 3.5-second
                    // gap does nothing.
                    wating = true;
                }

                else if (currentLine == 8)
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

    private void moveScene()
    {
        // Clearing Continue keeps Sound_1st from starting its audio when 1st_game loads.
        PlayerPrefs.SetInt("Continue", 0);
        Application.LoadLevel("1st_game");
    }

    private void changeImage()
    {
        image.sprite = img2;
        FadeScript.fading = false;
        wating = false;
        // Shows the next line 2 seconds after the swap, when the fade-out has begun; a click in
        // that gap shows it at once and cancels this one.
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
