/*
 * Shows a short scripted passage one page per click or Enter press, then fades out and returns to
 * the title scene. Start fills the first nine scenario entries and shows page 0. Each press calls
 * TextUpdate, which displays the entry at currentLine and then advances it. The page after the
 * first gets a one-time flash and sword sound, and the press made on the fourth page starts the
 * shared fade and schedules the scene change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextController9 : MonoBehaviour {

	public string[] scenarios;					// 表示するテキスト
	public Text uiText;							// 画面に表示するUIテキスト要素
	private bool wating;						// 停止中のフラグ
	private bool changed;						// 画像が変わった後のフラグ
	public int currentLine = 0; 				// 現在何行目か
    public GameObject obj;
    public AudioSource se;
    public AudioClip burning;
    public AudioClip sword;
    private bool played = false;

    // Use this for initialization
    void Start () {
        se = GetComponent<AudioSource>();

        //テキストを代入 
        scenarios[0] = "ぐしゃっ。\n\n"
                        + "怖くなった私は、その花を力任せに毟り取ろうとした。";

        scenarios[1] = "ざくっ。\n\n"
                     + "花を掴んだところで、腕に違和感を覚える。\n\n"
                     + "土から顔を出した『根』が、私の腕を貫いていた。\n\n"
                     + "激しい痛みと共に、脱力感が襲ってくる。\n\n"
                     + "無数の棘がついた根は、\n患部から私の血を吸い上げているようだ。";

        scenarios[2] = "眩暈を起こし、薄れゆく意識の中で。\n\n"
                     + "『あぁ、神よ、どうして私はこのような罪を抱えてまで\n"
                     + "生きなければならないのでしょう。\n"
                     + "貴方さえいなければ、私は朽ちるだけだったのに･･････』\n\n"
                     + "どこか遠くから漂う焦げの臭いを嗅ぎながら。\n"
                     + "私は最後の意識を閉じた。";

        scenarios[3] = string.Empty;
        scenarios[4] = string.Empty;
        scenarios[5] = string.Empty;
        scenarios[6] = string.Empty;
        scenarios[7] = string.Empty;
        scenarios[8] = string.Empty;
  
        //最初の１行だけ表示（UIに表示)
        TextUpdate();
    }

    //毎フレーム呼ばれる
    void Update() {

        //停止条件判別
        if (!wating && currentLine < scenarios.Length) {

            //マウスボタン or エンターキー 入力
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return)) {
             // Cleared on every press so the sound check below can fire for whichever page was
             // just reached.
             played=false;
                //表示テキストが最後
                if (currentLine == 3) {

                    //ウェイトフラグ
                    wating = true;

                    // フェードのメソッドを呼び出す．
                    FadeScript.fading = true;

                    //UIを更新
                    TextUpdate();

                    //２秒後に次のシーンに移る
                    Invoke("moveScene", 2f);

                }
                else {
                    TextUpdate();
                }
            }
        }
        // currentLine is 2 right after the press that shows entry 1, and played limits this to one
        // flash and one sound for that page.
        if(currentLine == 2 && played == false)
        {
            FlashScript.flash = true;
            se.clip = sword;
            se.Play();
            played = true;
        }

    }

    //次のシーンに移る
    void moveScene() {
        Application.LoadLevel("0_title");
    }

    //UIを更新するメソッド
    void TextUpdate() {
        uiText.text = scenarios[currentLine];

        currentLine++;
    }
}
