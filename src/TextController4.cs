/*
 * Shows a fixed run of narrative pages in a UI Text, one page per left click or Return press, and
 * plays sound effects on certain pages. Start stores the loaded scene's name under "LastSave",
 * fills the scenarios array and shows page 0. Update advances the page on input. TextUpdate writes
 * the page and then increments currentLine, so currentLine is always one past the page on screen.
 * The last advance starts FadeScript's fade and, two seconds later, moveScene loads another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController4 : MonoBehaviour
{
	[SerializeField]
	public string[] scenarios;
	[SerializeField]
	public Text uiText;
	/// <summary>
	/// Update ignores input while this is true, and changeImage sets it back to false.
	/// </summary>
	private bool wating;
	/// <summary>
	/// This field is static, so all instances share it; Start sets it back to 0 and shows page 0.
	/// </summary>
	public static int currentLine;
	public GameObject obj;
	private Image image;
	public Sprite img1;
	public Sprite img2;
	public AudioSource se;
	public AudioClip sword;
	public AudioClip eating;
	/// <summary>
	/// Stops a page's sound from restarting every frame. Each advance resets it, so each sound
	/// plays once per page.
	/// </summary>
	private bool played;

	void Start ()
	{
		// Replaces whatever AudioSource the inspector assigned with the one on this GameObject.
		se = GetComponent<AudioSource> ();
		currentLine = 0;
		PlayerPrefs.SetString ("LastSave", Application.loadedLevelName);
		// Start writes indices 0 through 24, so the serialized array must hold at least 25 entries
		// or this throws IndexOutOfRangeException.
		scenarios [0] = 
			"その花は私を虜にした。\n\n" +
			"赤や白、黄色。色とりどりの花が囲うこの庭園で。\n\n" +
			"ただ一つ、その花は異質の漆黒で怪しい輝きを帯びていた。\n\n" +
			"『そこのお方？　まだ意識はありますか？』\n\n" +
			"これは、幻聴などではない。\n" +
			"間違いなく、この『花』が語りかけてきているのだ。";
		scenarios [1] = 
			"「ああ」\n\n" +
			"会話を試みようと上体を起こし、\n" +
			"花と対峙するように座り込んだ。\n\n" +
			"花に感情を示唆することは出来ないが、驚きと躊躇いの\n" +
			"ないまぜになった、複雑な心境を窺い知ることが出来た。\n\n" +
			"『早くお逃げなさい。でないと･･････』\n\n" +
			"「私のことを喰らうのだろう？」";
		scenarios [2] = 
			"『知って、いるのですか？』\n\n" +
			"「ただのかまかけだ」\n\n" +
			"『そんな･･････』\n\n" +
			"「だが、おおよその検討はつく。君は魔界の植物だろう？」\n\n" +
			"『そう、そうです。おっしゃる通りです』";
		scenarios [3] = 
			"「エルフ族は魔界の産物を嫌うと聞いていたがな」\n\n" +
			"『はい。私は商人がこの地に落として以来、\n" +
			"許されることもなくひっそりと生きていました。\n" +
			"生きていた、というのは語弊がありますね。\n" +
			"死の時を待ち続けておりました』\n\n" +
			"「なぜ生きることに貪欲にならないのだ？\n" +
			"その美しさに魅入られて、\n" +
			"身体を差し出す輩なぞたくさんいるだろうに」";
		scenarios [4] = 
			"『私は人族の血を吸えばその生き様を知ることが出来ます。\n" +
			"そこで気付いてしまったのです。\n" +
			"私はヒトが好きなのだ、と。\n" +
			"知ってしまっては、殺めることなどしたくありません。\n" +
			"私は食事を止め、朽ちる日を待つことにしたのです』\n\n" +
			"人を糧とし生きていく魔族は多い。\n" +
			"しかし、食事に関心をもつ者は少ない。\n" +
			"人ですら、食べる家畜に情けをかける者など\n" +
			"ほとんどいないのだから。";
		scenarios [5] = 
			"「ふ、ふはははは。何とも滑稽な話だ。今まで生きていて\n" +
			"これほど愉快な話は聞いたことが無い」\n\n" +
			"腹を抱えて笑ってしまい、腹の傷が疼いた。\n" +
			"血がどくりと流れ出せば、黒い花が脈動する。\n\n" +
			"『私は冗句など言ったつもりはありませんし、本心です。\n" +
			"笑わないでいただけますか？』";
		scenarios [6] = 
			"「それでも、身体は正直なのだろう？\n" +
			"だから、ここまで生きている」\n\n" +
			"『それは･･････』\n\n" +
			"「言おう。貴方は美しい」\n\n" +
			"この花のチャームによるものなのだろうか。\n" +
			"柄にもなく饒舌であることを感じる。人との繋がりなど\n" +
			"ほとんど持ったことは無いが、これが恋慕なのだろうか。";
		scenarios [7] = 
			"『やめてください』\n\n" +
			"「私は、ここで最期を迎えるつもりだった。\n" +
			"だから無駄な命だ。それならよいだろう？」\n\n" +
			"土が盛り上がり、柔らかな触手が生えてくる。\n" +
			"目に優しい緑色のそれには、無数の棘がついていた。\n\n" +
			"触手は私へと伸びゆくが、\n" +
			"接触するか否かというところでぴたりと止まった。";
		scenarios [8] = 
			"『嫌です。自分の命を粗末にするようなお方は嫌いです。\n" +
			"早く、どこかへ行ってください！』\n\n" +
			"「成せぬ善は偽善ですらないというのに･･････」\n\n" +
			"その時だった。";
		scenarios [9] = 
			"「火、火事だーっ！」\n\n" +
			"慌てふためく人影が、飛び出してくる。\n" +
			"堀の深い特徴的な顔立ちは、エルフそのものであった。\n\n" +
			"目線が合う。どうやら相当焦っていたらしい。\n" +
			"武器も取り落としているようで、丸腰であった。";
		scenarios [10] = 
			"「教団の義勇兵かっ！？避難したんじゃないのかっ」\n\n" +
			"「なるほど、既に避難命令は出されていたのか。\n" +
			"聞いてないが」\n\n" +
			"おそらく、最初から捨て駒として\n" +
			"戦わせるつもりだったのだろう。\n" +
			"傭兵に払う賃金なぞ存在しない、か。\n\n" +
			"「虫唾が走るな」";
		scenarios [11] = 
			"その後に交える言葉はなかった。\n" +
			"素早く剣を抜き、接近する。\n" +
			"抜き身の刃は敵の喉元を捉え、一閃。\n" +
			"物言わぬ屍と化す。\n\n" +
			"『あ、あぁ･･････』\n\n" +
			"「これは戦争で、ここは戦場だ。\n" +
			"その前提だけは、違えないで欲しい」";
		scenarios [12] = 
			"エルフだったものの頭部を掴み、放り投げる。\n" +
			"傷口が開き、手元がぶれた。\n" +
			"黒い花の、少し離れた位置に転がる。\n\n" +
			"「喰らってくれ。それが自然の摂理だろう？」\n\n" +
			"『あなたに･･････あなたに人としての心は無いのですかっ！\n" +
			"この悪魔っ！』";
		scenarios [13] = 
			"思わず口角が上がってしまう。\n" +
			"私はこんなにも人に、\nいや、物に興味を抱いたことなど無かった。\n" +
			"それほどに、惹かれているということなのだろう。\n\n" +
			"自分の世界が鮮やかさを増していく、\n" +
			"これではまるで･･････。\n\n" +
			"「まさか、魔族に悪魔などと呼ばれるとは思わなかった。\n" +
			"しかし構わないさ。それでも欲求には抗えないのだろう？」";
		scenarios [14] = 
			"そう、彼女も所詮は生物。\n" +
			"口ではどう足掻こうとも、結局生存欲求には抗えない。\n\n" +
			"『駄目･･････吸いたく、無いのに･･････\n" +
			"堪え･･････きれない･････あぁっ！』\n\n" +
			"ぼこぼこと無数に伸びる根は、死者の肉体を包み込む。\n" +
			"尖った先端は四肢に深く突き刺さり、\n" +
			"飢えを凌ごうと吸い上げる。\n\n" +
			"黒い花弁はさらに開き、魔力による淡い燐光を放つ。";
		scenarios [15] = 
			"「なんとも悲劇的な出会いだ。私も君も死を望んでいた。\n" +
			"なのに、こうして生きたいと願ってしまった。\n" +
			"出会わなければ、共に幸せだったろうに」\n\n" +
			"『ぐぅ･･････うぅ･･････』\n\n" +
			"きっと花も望んでしまったのだろう。\n" +
			"生命を吸い、自らのものにするという行為に、\n" +
			"生きたいという願いを。\n" +
			"それが、人の倫理観からすれば禁忌であると理解しながら。";
		scenarios [16] = 
			"「さて、一つ質問しよう。\n" +
			"君は、この森の地理を知っているのか」\n\n" +
			"『･･････エルフの血を飲んだことはあります』\n\n" +
			"それは、その人間の知識を吸収したことを意味する。\n\n" +
			"「もう火はすぐそこまで迫っているようだ。\n" +
			"このままでは私達は焼け死んでしまうだろうな」\n\n" +
			"『こんな悲劇を繰り返すことになるなら、私は･･････』";
		scenarios [17] = 
			"「それならば今ここで私を喰らってもらおう。\n" +
			"焼け死ぬのだけはごめんだ。\n" +
			"人を、救うことには興味が無いか？」\n\n" +
			"火の手はすぐ近くまで迫ってきている。\n\n" +
			"もう、ここを抜け出すのは不可能に等しいかもしれない。\n\n" +
			"普通の人族であれば。";
		scenarios [18] = 
			"『それは卑怯な選択です。\n" +
			"そんなことを言われると、私は･･････』\n\n" +
			"「ならば話は早い」\n\n" +
			"『ただ、その身体ではどちらにしても\n" +
			"厳しいのではないですか？』\n\n" +
			"「あぁ、これか」\n\n";
		scenarios [19] = 
			"言うが早いか背中に刺さる矢を躊躇なく引き抜いてみせる。\n" +
			"真紅の粘液が迸り、傷穴が覗く。\n" +
			"男は全身に意識を集中させる。\n\n" +
			"患部の傷は完治には時間がかかるものばかりのようだ。\n" +
			"しかし、この程度ならまだ『修復』ができる。\n\n" +
			"『傷が塞がっていく･･････！？』\n\n" +
			"そう表現することが適切だと思った。\n" +
			"まるで時が巻き戻るように穿たれた穴は小さくなっていく。";
		scenarios [20] = 
			"「本当はやりたくはなかった。\n" +
			"煩わしいものを飼っているんだ、ここにな」\n\n" +
			"とんとんと、頭を叩いてみせる。\n\n" +
			"「さて、契約を結んでもらおうか。\n" +
			"代償は私の血液を捧げよう。これからは定期的にくれてやる。\n" +
			"内容は一つだ。私の傍にいて欲しい。期限は、私が死ぬまで」\n\n" +
			"『私にそこまでしろと』";
		scenarios [21] = 
			"「強制ではない。拒否すれば私はここを動かないがな」\n\n" +
			"『あなたは･･････最低です』\n\n" +
			"「ただの傭兵に人徳を求めるのは酷というものだ。\n" +
			"それに安心しろ。どうせ長生きはできない。\n" +
			"私が死んだら、朽ち果てるなり好きにしてくれればいい」\n\n" +
			"沈黙が続く。その間にも炎は勢いを増し、\n" +
			"背後の樹木は炭となって崩れ落ちる。";
		scenarios [22] = 
			"『わかりました。お受け致します』\n\n" +
			"「恐悦至極。最後に、君の名前を教えてくれ」\n\n" +
			"『えっと、クラリスです』\n\n" +
			"「クラリス、か。いい名前だ」";
		scenarios [23] = 
			"その時クラリスは初めて見た。\n" +
			"自虐ではない、本当の意味で\n" +
			"心の底から笑みを浮かべる緋色の悪魔の姿を。\n\n" +
			"この時、この瞬間から、\n" +
			"クラリスはこの男にも人間の心があることを理解した。";
		// An empty last page, so the text clears while the fade runs before the scene change.
		scenarios [24] = string.Empty;
		TextUpdate ();
	}

	void Update ()
	{
		if (!wating) {
			// Keeps TextUpdate from indexing past the end. With 25 entries, currentLine is 25
			// after the empty page shows, and later input does nothing.
			if (currentLine < scenarios.Length) {
				if (Input.GetMouseButtonDown (0) || Input.GetKeyDown (KeyCode.Return)) {
					played = false;
					// currentLine is 24 while page 23 is showing. This press shows the empty page
					// 24, starts the fade and schedules the scene load two seconds later.
					if (currentLine == 24) {
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("moveScene", 2f);
					} else {
						TextUpdate ();
					}
				}
			}
		}
		// currentLine 12 means page 11, where the sword stroke happens, is on screen.
		if (currentLine == 12 && !played) {
			se.clip = sword;
			se.Play ();
			played = true;
		}
		// currentLine 15 means page 14 is on screen. StopSE runs 11 seconds later even if the
		// player has already moved on, and it stops whatever the source is playing then.
		if (currentLine == 15 && !played) {
			se.clip = eating;
			se.Play ();
			Invoke ("StopSE", 11f);
			played = true;
		}
	}

	void StopSE ()
	{
		se.Stop ();
	}

	/// <summary>
	/// Called through Invoke by its string name, so renaming the method breaks the call without a
	/// compile error.
	/// </summary>
	void moveScene ()
	{
		// Clears the "Continue" flag before loading the scene named "3rd_op".
		PlayerPrefs.SetInt ("Continue", 0);
		Application.LoadLevel ("3rd_op");
	}

	/// <summary>
	/// Sets img2 on image, ends the fade, lets input through again and shows the next page after
	/// two seconds.
	/// </summary>
	void changeImage ()
	{
		image.sprite = img2;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Shows the page first and then increments. Start, Update and Invoke all call it, so each call
	/// moves the story forward by exactly one page.
	/// </summary>
	void TextUpdate ()
	{
		uiText.text = scenarios [currentLine];
		currentLine++;
	}
}
