/*
 * Scrolls the credits upward until the object reaches a height limit, then fades out and loads the
 * ending scene three seconds later. Start records this scene as the last save. When the first,
 * second and fourth clear flags are all 1, it swaps in a longer credits text and raises the limit
 * to 650 so the extra lines have time to scroll.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//エンディング用クレジットロール
public class TextRoll : MonoBehaviour {

	public Text text;
	private Vector3 tmp; 
	private bool finish;
    private int time = 600;

    // Use this for initialization
    void Start () {
        PlayerPrefs.SetString("LastSave", Application.loadedLevelName);
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a missing flag counts as
        // not cleared.
        if (PlayerPrefs.GetInt("1st_clear") == 1
            && PlayerPrefs.GetInt("2nd_clear") == 1
             && PlayerPrefs.GetInt("4th_clear") == 1)
        {
            text.text = "\n\n\n"
                    + "\n\n"
                    + "『死の徒花と緋色の悪魔』"
                    + "\n\n"
                    + "\n\n"
                    + "\n\n"
                    + "\n\n"
                    + "\n"
                    + "シナリオ　ゆきかぜ"
                    + "\n\n"
                    + "\n\n"
                    + "\n\n"
                    + "イラスト　はるひ"
                    + "\n\n" + "\n\n" + "\n\n"
                    + "BGM　そらまめ"
                    + "\n\n" + "\n\n" + "\n\n"
                    + "プログラム・実装　あおば"
                    + "\n\n" + "\n\n" + "\n\n"
                    + "ロゴデザイン協力　ここの"
                    + "\n\n" + "\n\n" + "\n\n"
                    + "スペシャルサンクス(敬称略)"
                    + "\n鈴木一郎"
                    + "\nヨツバ"
                    + "\n匿名の方々\n"
                    + "\n全てのパズルをクリアしたあなたへ"
                    + "\n最大限の感謝と尊敬を…"
                    + "\n\n\n\n\n\n"
                    + "制作" + "\nHarborlight Works"
                    ;

            time = 650;
        }
    }
	
	// Update is called once per frame
	void Update () {
		// Rises 1 unit per frame, so the speed follows the frame rate. From y = 0 the roll takes
		// time frames, 600 (650 for the longer credits), about 10 seconds at 60 fps.
		if(gameObject.transform.position.y < time)
		{
			tmp = gameObject.transform.position;
            tmp.y += 1;
			gameObject.transform.position = tmp;
		}
		else
        {            
            // フェードのメソッドを呼び出す．
            FadeScript.fading = true;

            // This branch runs on every frame once the limit is reached, so fading stays set and
            // the load is scheduled again each frame until the scene changes.
            Invoke("moveScene", 3f);
        }
	}
    //次のシーンに移る
    void moveScene() {
        Application.LoadLevel("5_ending");
    }
}
