/*
 * Plays a short scene with a sound effect for each of its first three entries, then returns to the
 * title. Clicks or Return show the next entry, and the first Update after each change of
 * currentLine plays the matching clip once, guarded by played. A click at currentLine 3 blocks
 * input, sets FadeScript.fading, shows index 3 and loads 0_title a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController11 : MonoBehaviour {

    public string[] scenarios;
    public Text uiText;
    private bool wating = false;
    private bool changed = false;
    public int currentLine = 0;
    public GameObject obj;

    public AudioSource se;
    public AudioClip dobon;
    public AudioClip allow;
    public AudioClip ashioto;

    private bool played = false;

    // Use this for initialization
    void Start()
    {
        // Replaces whatever source the inspector assigned with the AudioSource on this GameObject.
        se = this.GetComponent<AudioSource>();

        scenarios[0] = "ぼしゃっ。\n\n私の身体は水に浸かり、重力は底へ底へと私を誘う。\n\n全身が石になったかのように動かず、重い肢体は沈んでいく。\n\n「誰か。誰かいないのか！」\n\n助けを求めて足掻くが、無音の森では虫の声すら聞こえない。";
        scenarios[1] = "何かが、近づいてくる。";
        scenarios[2] = "「家族の敵を、思い知れ･･････」\n\n怒りのこもった声であった。\n\n私は、何かをしたのだろうか。\n思いつくことも、できない。\n\nそこで私の意識は途絶えた。\n\nどこまでも深淵に落ちる感覚を味わいながら、\n身体は水底へと沈んでいった･･････。";
        scenarios[3] = "";
        scenarios[4] = "";
        scenarios[5] = "";
        scenarios[6] = "";
        scenarios[7] = "";
        scenarios[8] = "";

        TextUpdate();
    }

    private void Update()
    {
        if (!wating && currentLine < scenarios.Length)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return))
            {
                // Re-arms the sound so the clip for the new currentLine plays during this frame's
                // checks below.
                played = false;

                if (currentLine == 3)
                {
                    wating = true;
                    FadeScript.fading = true;
                    TextUpdate();
                    Invoke("moveScene", 1);
                }

                else
                {
                    TextUpdate();
                }
            }
        }

        // Start has already shown index 0, so dobon plays on the first frame; ashioto follows the
        // first click and allow the second.
        if (currentLine == 1 && !played)
        {
            se.clip = dobon;
            se.Play();
            played = true;
        }

        if (currentLine == 2 && !played)
        {
            se.clip = ashioto;
            se.Play();
            played = true;
        }

        if (currentLine == 3 && !played)
        {
            se.clip = allow;
            se.Play();
            played = true;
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
