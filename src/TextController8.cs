/*
 * Runs a shorter click-through text scene. Start saves this scene as LastSave, fills ten pages and
 * shows the first one, and each click or Return press shows the next page. Advancing from index 9
 * shows the empty last page under a fade, blocks further input and loads the title scene 2 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController8 : MonoBehaviour
{
	public string[] scenarios;
	public Text uiText;
	private bool wating;
	private bool changed;
	/// <summary>
	/// Next page index. Unlike the static counter in TextController7, it is an instance field that
	/// Start does not reset, so its Inspector value sets the starting page.
	/// </summary>
	public int currentLine;
	public GameObject obj;
	private Image image;
	public Sprite img1;
	public Sprite img2;
	public Sprite img3;
	public Sprite img4;





	void Start ()
	{
		PlayerPrefs.SetString ("LastSave", Application.loadedLevelName);
		image = obj.GetComponent<Image> ();
		// Needs at least 10 slots for indices 0 to 9.
		scenarios [0] = "何も無い荒野を、歩み進める男が一人。\n\n『風、強くなってきましたね。･･････ひゃぁっ！』\n\n素っ頓狂な声の主は、人ではなく。\n腰に挿した一輪の花が、ゆらゆらと揺れている。";
		scenarios [1] = "「どうかしたか？」\n\n『風で花弁が捲れそうで･･････んうっ。\n開花時でもないのに捲れちゃうと変な感じがして･･･あぁっ！』\n\n「何とも脆いものなのだな」\n\nヴィトーはマントの端を前のベルトに括りつけ、クラリスを覆う。";
		scenarios [2] = "『あ、ありがとうございます。\nところで、私達はどちらへ向かっているのでしょうか？』\n\n「『硝子の魔女』のところだ」\n\n『魔女･･････？』\n\n「魔族の伝令。穢れた血統。魔に魅入られしもの。\n人からは恐れられ、魔族からは疎まれる。\nふざけた者どもの総称だ」";
		scenarios [3] = "『何故そのような人の元へヴィトーさんが？』\n\n「私がかつて教団の騎士団にいたころには、\n魔女の討伐をよく行っていた。\n硝子の魔女は、私達が唯一返り討ちにあった本物の魔女だ」\n\n『意図が読めません』";
		scenarios [4] = "「奴は初めての魔族と正式に交わった魔女だ。\n元が人間であるにも関わらず、\n魔族の力と知識を得ている。クラリス」\n\n『はい、何でしょう？』\n\n「私は魔界の植物に遭遇したことは何度もあるが、\n君のような存在は見たことがない。\n自分のことについて、もっと知りたくはないか」\n\n";
		scenarios [5] = "『それは･･････知りたいです』\n\n「ならば話は早い。私は情報を求めねばならん」";
		scenarios [6] = "『でも、そのために危険を冒して\n行くことはあまり賛同できません』\n\n「どの道どこへ行っても私はお尋ね者だ。\nそれに、私的に聞きたいこともあるのでな」\n\n『危ないと感じたら、私が必ずヴィトーさんをお止めします』\n\n「そうか。期待している」";
		scenarios [7] = "それ以上の会話は続かなかった。\n\n彼らが向かうは、遠くに見える禿げた山。\nその、山頂。\n\nヴィトーとクラリスの旅は、ここから始まる。";
		scenarios [8] = "To be continued...";
		scenarios [9] = "";
		TextUpdate ();
	}


	void Update ()
	{
		if (!wating) {
			if (currentLine < scenarios.Length) {
				if (Input.GetMouseButtonDown (0) || Input.GetKeyDown (KeyCode.Return)) {
					// wating is set and not cleared here, so no input is read after this click.
					if (currentLine == 9) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("moveScene", 2f);

					} else {
						TextUpdate ();
					}
				}
			}
		}
	}

	void moveScene ()
	{
		Application.LoadLevel ("0_title");
	}

	/// <summary>
	/// Shows img2, clears the fade and the input block, and schedules the next page 2 seconds
	/// later.
	/// </summary>
	void changeImage ()
	{
		image.sprite = img2;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	void changeImage2 ()
	{
		image.sprite = img1;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	void changeImage3 ()
	{
		image.sprite = img3;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	void changeImage4 ()
	{
		image.sprite = img4;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Shows scenarios[currentLine] and then increments it; currentLine must be below
	/// scenarios.Length.
	/// </summary>
	void TextUpdate ()
	{
		uiText.text = scenarios [currentLine];
		currentLine += 1;
	}

}
