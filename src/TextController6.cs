/*
 * Runs a click-through text scene. Start fills the page array and shows page 0. After that, each
 * left click or Return in Update shows the next page through TextUpdate, which reads the shared
 * static index and advances it. Two pages pause input: one fades, swaps the background sprite and
 * resumes; the other fades and loads the next scene. The flags wating and played gate input and a
 * one-shot sound, while static fields on FadeScript and bgm_manager pass fade and music state to
 * other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController6 : MonoBehaviour {

    public string[] scenarios;
	public Text uiText;
	/// <summary>
	/// True while a fade is running; Update ignores clicks and the music check until an invoked
	/// method sets it back to false.
	/// </summary>
	private bool wating;
	/// <summary>
	/// Static, so every instance shares it; Start sets it back to 0. It is the index of the next
	/// page to show, not the page on screen.
	/// </summary>
	public static int currentLine;
	public GameObject obj;
	/// <summary>
	/// Taken from obj in Start; changeImage and changeImage2 swap its sprite.
	/// </summary>
	private Image image;
	public Sprite img1;
	public Sprite img2;
	public AudioSource se;
	public AudioClip beat;
	/// <summary>
	/// Stops the heartbeat sound from restarting every frame; each page advance resets it.
	/// </summary>
	private bool played;
	

	// Use this for initialization
	void Start () {
		// Replaces any inspector value with this object's own AudioSource.
		se = GetComponent<AudioSource>();
		currentLine = 0;

		// Records this scene's name under "LastSave" so it can be found later.
		PlayerPrefs.SetString ("LastSave", Application.loadedLevelName);

		image = obj.GetComponent<Image>();
		
		// Indices 0 through 30 are written, so the inspector array must hold at least 31 entries
		// or this throws.
		scenarios[0] = "「･･････っはは。あっはっはっはっは！」\n\n物言わぬ肉袋と化したトワリアを前にし、緋色の悪魔は嗤う。\n\nこれまでに感じたことのない恐怖に、\nクラリスは内心怯えていた。\n\n血肉を求めて震える右腕の剣は、衝動を抑えられんとして、\n再びトワリアだったものを刻もうとする。";
		scenarios[1] = "『やめてくださいっ！　ヴィトーさんっ！』\n\n勢いよく飛び出したクラリスの触腕がヴィトーの両腕を貫く。\n\n『それ以上はいけません。貴方が貴方で無くってしまいます』\n\n確信めいた予感であった。\n一線を踏み越えてしまえば、\n意味の無い破壊をしてしまえば、\n『人間』として戻ることは出来ないであろう。";
		scenarios[2] = "「もうわかっただろ。人を殺すことを心底楽しんでいる。\nそういう男なんだ」\n\n異質な声であった。\nこきん、と音を立て、不気味な角度に首が曲がったヴィトーは、\nクラリスを睨みつける。\n\n光沢の無い、節穴ができたかのような黒い双眸が、\n虚ろに揺らめいている。";
		scenarios[3] = "「だから力を貸した。暇つぶしに最適だと感じたからな」\n\n焼ける森の中で、ヴィトーは言った。頭に何かを飼っていると。\n\n『貴方は、何なのですか？』\n\n「その聞き方は失礼だとは思わないか？\n･･････まぁいいさ。俺はイスカル。こいつの『善意』だ」\n\n歯を剥き出しにした気持ち悪い笑みで、\n正反対の言葉を口にする。";
		scenarios[4] = "『ふざけないでください。\nヴィトーさんを返しなさい･･････返してっ！』\n\n「おっとっと、怖い怖い。心配すんな。あいつなら今、\n自己嫌悪で苦しんでるぜ。自分でやったことにも関わらずな」\n\n『あなたがそうさせているのでしょう？』\n\n「勘違いしてるようだが、俺はストッパーだよ。それが役目だ」";
		scenarios[5] = "握り締めていた武装を手放し、両手を上げる。\nまるで、私は無実だといわんばかりだ。\n\n「それに、さっきは助けてやっただろ。俺は左利きだ」\n\nクラリスに得体の知れない感情がこみ上げる。\nあの時、あのエルフの戦士を手にかけたのは。\n\n「死なせたくなかったんだろ？だからあの時叫んだんだろ？\n感謝して欲しいくらいだ」";
		scenarios[6] = "イスカルを名乗る男は、矢継ぎ早にクラリスを問いただす。\nまるで、お前のせいで起きたことだと責め立てる様に。\n\nこいつさえいなければ･･････。\n\nクラリスは暗い感情に呑まれる。\nこれほどの悪意を抱いたのは、初めての経験であった。";
		scenarios[7] = "「私は貴方を絶対に認めません。\nヴィトーさんが死ぬまでに、必ず貴方を消し去ります」\n\n「そんなことをすれば、こいつはもっと人を殺すぞ！」\n\n「させません。あのお方は、私が止めます」\n\nこれは、契約。ヴィトーとクラリス、一人と一輪の結んだ誓い。\n\n傍にいるという表現には、\nヴィトーを救うということが暗に含まれているのだ。";
		scenarios[8] = "「はっ。はーはっははははははははは。止める？お前が？\n人を殺めることしかできない癖に何が出来るっていうんだ。\nお前自身が手にかけたところで自分の罪悪感に潰されるだけさ」\n\n「くぅ･･････」\n\n「お前はな、ただ利用されただけなんだよ。\n『化け物』なら殺さずにすむからなぁ。寂しさを埋めることと、\n自分を処分してもらうだけの都合のいいモノでしかないのさ」";
		scenarios[9] = "最期の光景は、容易に想像できてしまった。\n\nきっとそうせざるを得なくなるだろう。\n血を流し、命尽きる瞬間となっても、\n私を責めることはないだろう。\n\n辛かった。自分の無力さと、無責任さが情けなかった。\n\n表情を持たぬ花は、\n密かに吸い上げて溢れた真紅の液体を一滴、大地に落とした。";
		scenarios[10] = "「もう十分だ。変われ」\n\n打って変わって、抑揚の無い声。\nこれ以上何も言わせまいと、拒絶しているかのようであった。\n\n「ヴィトーさん、ですか？」\n\n「上手くやれるようになったじゃないか」\n\n緋色の目の男は視線を腕に促す。\nそこまで来て、初めてクラリスは自身の変化に気付いた。";
		scenarios[11] = "「血を吸ってない･･････？」\n\nその根は養分を吸うためにあらず。\nただただ、人を喰らうためにあり。\n\n慎重に、ゆっくりと根を引き抜き、元に戻す。\n\n懸命な努力の末、一滴の血も吸い上げることはなく。\n生物としての本能を抑え、\nクラリスは確かに抗うことに成功していた。";
		scenarios[12] = "「さて」\n\nここにいたのは痩せぎすの男と、水袋に入った花と、\nエルフの戦士の亡骸。\nそしてもう一人。\n\n「うっうう･･････。あ、あぁ･･････」\n\nエルフの子供。少年はどこまでも無力で。\n姉のように親しんでいた友人が殺されたにも関わらず、\n怯えて嗚咽をもらすことが精一杯であった。";
		scenarios[13] = "「いいか、よく聞け。お前の家族を殺したのは、私だ」\n\nより冷酷に。\nより冷淡に。\n一つ一つ、その言葉を刻みつけるように。\n\n「覚えておけ。ヴィトー。それがお前の･･･････」";
		scenarios[14] = "『私は魔界植物のクラリス。\nそれが貴方の家族を殺した者達の名です』\n\nヴィトーは二の句が継げなかった。\nこれは自分だけの罪で、背負うべきは私一人なのだと。\n\n「ヴィ、トー。クラリス･･････」\n\n「行こうか」";
		scenarios[15] = "水風船を掬い上げるかのような、\n優しい動作でクラリスの小さな体躯を持ち上げると、\n少年に背を向け、歩きだす。\n\n月光に照らされ悠然と歩く姿はまさに死神。\n少年は、息を殺して様子を窺うことしかできなかった。";
		scenarios[16] = "";
		scenarios[17] = "「お姉ちゃん! トワリアお姉ちゃん！」\n\n必死に揺り動かすが、返事は返ってくることはなく。\n呼応するかのように不規則に痙攣を起こすだけであった。\n\n「嫌だ！　嫌だよ！\n僕を･･････また独りぼっちにするの？　答えてよっ！」\n\n祈りは届かず。\n死者はただ眠るのみ。";
		scenarios[18] = "「まだ、温かい」\n\nエルフの少年･･････\nアロンは、背負った本を取り出すと、バラバラとページを送る。\n\n「実践なんてしたことないけど。\nお姉ちゃん、今助けてあげるからね」";
		scenarios[19] = "トワリアの下肢に眠る短剣をそっと抜き、自らの掌を裂く。\n\n溢れ出る血液をトワリアの口へ数滴落としこみ、\nどくどく止まることを知らぬそれを用いて、\nトワリアの屍を包み込むように幾何学的な模様を描いていく。\n\n「な･･････汝の魂は浄化されること無く。\n土へ還り永遠の生を受けるなり。我、血肉を注ぐ。\n我、魂を捧ぐ。然れば汝、泥より出でて生涯を捧げよ」";
		scenarios[20] = "急激に下がる体温に凍えながら、震える声で読みあげる。\n\nしばらくアロンは震えたままであったが、\n意を決したかのように口に手を当てがうと、\nずぶりと突っ込んでいく。\n\n喉元から取り出したそれは、青白く光る何かであった。\n\nアロンの髪は急速に艶を失い、頬は青ざめる。\n光り輝くをそれを掌に納めながら、両手を組んで膝をつく。";
		scenarios[21] = "「僕が出来ることならなんだってするよ。\nだから神様、いるのならどうか、どうかお願いです。\nお姉ちゃんを助けてください」\n\nこの時、アロンは初めて神という存在を認めた。\n\nそれはトワリアへの愛情だったのだろうか。\nそれともただの一人よがりだったのだろうか。";
		scenarios[22] = "どくん。大地が脈動する。\n\n血液の染みた土は盛り上がり、奇妙な収縮を繰り返す。\nそれらは混ざり合って脈動しながら徐々に膨らんでいき、\nやがては大きな山へ、そしてヒトガタへ。\n泥の塊の輪郭はより鮮明になり、\n人の顔らしき部分が浮かび上がる。\n\n緩慢な動作で、握り締めていた光の玉をかざせば、\n泥人形の口らしき部分へと吸い込まれていく。\n形は緻密さをまし、人としての精度を上げる。";
		scenarios[23] = "これは、呪い。\n\n悼むはずの死者を、この地に縛り付けるための禁術。\n\nアロンは自分の行いを理解しながらも、\n手を止めることはなかった。";
		scenarios[24] = "";
		scenarios[25] = "";
		scenarios[26] = "";
		scenarios[27] = "";
		scenarios[28] = "";
		scenarios[29] = "";
		scenarios[30] = "";

		
		// Shows page 0 and leaves currentLine at 1.
		TextUpdate();
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!wating){
			// Keeps TextUpdate from reading past the array; once the last page is shown, clicks do
			// nothing.
			if (currentLine < scenarios.Length) {
			if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Return)) {
					// Drops a delayed TextUpdate still pending from changeImage2. Without this, a
					// click would show the page and the later invoke would show one more, skipping
					// a page.
					CancelInvoke("TextUpdate");
					played = false;
					// currentLine 16 means page 15 is on screen. This shows empty page 16 and
					// fades. Two seconds later changeImage2 swaps the sprite, and two seconds
					// after that page 17 appears.
					if(currentLine == 16){
						wating = true;
						FadeScript.fading = true;
						TextUpdate();
						Invoke("changeImage2", 2);
					}else if(currentLine == 24){
						// Same pattern at index 24: empty page 24 shows, and moveScene runs once
						// the fade has had two seconds.
						wating = true;
						FadeScript.fading = true;
						TextUpdate();
						Invoke("moveScene", 2.0f);
					}else{
						TextUpdate();
					}
				}
			}
			
			//play_bgm--------------------------------
			if(currentLine == 17){
				// Runs each frame while currentLine is 17 and no fade is running, that is, from
				// changeImage2 until page 17 appears.
				bgm_manager.progress = 13;
			}
        
		}
		
		// Sits outside the wating check, so it fires as soon as page 22 is shown (currentLine 23),
		// once per visit.
		if(currentLine == 23 && played == false){
			se.clip = beat;
			se.Play();
			played = true;
		}
	}
	
	void moveScene(){
		// Clears the Continue flag before the next scene loads.
		PlayerPrefs.SetInt ("Continue", 0);
		Application.LoadLevel ("4th_game");
	}
	
	void changeImage(){
		image.sprite = img2;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate", 2);
	}
	
	void changeImage2(){
		// Ends the fade and lets input through again. The page after the empty one follows two
		// seconds later, unless a click cancels this invoke first.
		image.sprite = img1;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate", 2);
	}

	
	void TextUpdate() {
		uiText.text = scenarios [currentLine];
		currentLine++;
	}
}
