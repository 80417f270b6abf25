/*
 * Drives a click-through text scene. Start fills the scenarios array with 101 passages, optionally
 * jumps to a saved checkpoint, and shows the first passage; after that, each mouse click or Return
 * in Update shows the next one. The static currentLine normally holds the index of the next
 * passage to show, because TextUpdate writes scenarios[currentLine] and then increments it, so
 * every per-line check in Update is keyed to the upcoming passage. At certain indices a click
 * instead starts a fade with wating set, and a delayed changeImage method swaps the background,
 * clears wating and shows the following passage. Every frame, Update also plays one-shot sound
 * effects, sets bgm_manager.progress, hides and relabels the choice buttons, saves checkpoints to
 * PlayerPrefs and scales the background.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController5 : MonoBehaviour
{
	/// <summary>
	/// Start assigns indices 0 through 100 directly, so the array must already have at least 101
	/// elements from the Inspector or Start throws IndexOutOfRangeException. Each empty entry sits
	/// at an index that Update handles specially: a fade, a choice point or an ending.
	/// </summary>
	public string[] scenarios;
	public Text uiText;
	/// <summary>
	/// While true, Update ignores clicks. It is set when a fade starts and cleared by the
	/// changeImage methods when the fade ends; after index 100 it stays set until moveScene loads
	/// the next scene.
	/// </summary>
	bool wating = false;
	/// <summary>
	/// Static, so other scripts can read and set it. Start sets it back to 0, or to the line after a
	/// checkpoint when resuming.
	/// </summary>
	public static int currentLine = 0;
	/// <summary>
	/// Must carry an Image component, which Start caches into image; Update reads image.sprite
	/// every frame, so a missing Image throws there.
	/// </summary>
	public GameObject obj;
	Image image;
	/// <summary>
	/// Shown by the click branches at 72, 76 and 80, and hidden again in the frame currentLine
	/// reaches 73, 75, 77, 79, 81 or 86.
	/// </summary>
	public GameObject buttonA, buttonB;
	/// <summary>
	/// Relabelled when currentLine reaches 75 and 79 to set up the next choice; the first choice
	/// shows whatever text the Inspector gave them.
	/// </summary>
	public Text buttonTextA, buttonTextB;
	/// <summary>
	/// changeImage, changeImage2 and changeImage3 swap in img2, img1 and img3; img4 comes from
	/// changeImage4 or a resume, and it is the only sprite Update enlarges.
	/// </summary>
	public Sprite img1, img2, img3,img4;
	/// <summary>
	/// Start overwrites this with the AudioSource on this object, so any Inspector assignment is
	/// replaced.
	/// </summary>
	public AudioSource se;
	public AudioClip sword, noise, allow, kengeki;
	/// <summary>
	/// Stops a per-line sound from restarting every frame; each click clears it, so a sound line
	/// plays once for each click that lands on it.
	/// </summary>
	bool played = false;
	/// <summary>
	/// True while currentLine is 73 to 87; it only changes the background while img4 is showing.
	/// </summary>
	bool bigger = false;
	/// <summary>
	/// At 74, 76, 78 and 85 the next click does not advance currentLine but still clears played, so
	/// without these flags the clip would replay on every click; each flag lets its clip play only
	/// the first time.
	/// </summary>
	bool for74 = true, for76 = true, for78 = true, for85 = true;
	
	// Use this for initialization
	void Start()
	{

		se =this.GetComponent<AudioSource>();
		// Records this scene's name under LastSave on every load.
		PlayerPrefs.SetString("LastSave", Application.loadedLevelName);
		image = obj.GetComponent<Image>();
		// Yellow is the starting text colour; both resume branches switch it to white.
		uiText.color = new Color(1f,1f,0f);
		currentLine = 0;
		// A stored Continue of 65 or 85 resumes just after that checkpoint: currentLine becomes 66
		// or 86, so the TextUpdate at the end of Start shows passage 66 or 86 with img4 already in
		// place. Any other value starts at passage 0.
		if (PlayerPrefs.GetInt("Continue")==65){
			FadeScript.fading = false;
			bgm_manager.progress = 11;
			uiText.color = new Color(1f,1f,1f);
			currentLine=66;
			image.sprite = img4;
		}else if(PlayerPrefs.GetInt("Continue")==85){
			FadeScript.fading = false;
			uiText.color = new Color(1f,1f,1f);
			bgm_manager.progress = 11;
			currentLine=86;
			image.sprite = img4;
		}
		scenarios[0] ="「ねぇ、お母さん！みてみて！今日ね、友達と作ったんだ」\n\n「あら、これは･･････泥団子？」\n\n「うん！　こうやって磨くとね、ピカピカになるんだよ！」\n\n「まるで宝石みたいね」\n\n「すごいでしょー」";
		scenarios[1] ="「すごいすごい。さぁ、一度そのお団子を机に置いて、\n手を洗ってきなさい。おいしいスープ、出来てるから」\n\n「はーい」\n\n腐った木で出来た柱、藁で編まれた屋根。\n地方の農村であれば一般的な光景。\n\n目の前で微笑むのは、母親らしき人物。";
		scenarios[2] ="少々やつれてはいたが、包容力のある女性に思えた。\n深く、藍色に輝くその瞳は優しい視線を生み出す。\n\nどうやら、これは少年の記憶であるらしかった。\n一度家を出てみれば、周囲の家々は遥か遠く。\n自分の周りには、森が広がっているだけであった。\n\n井戸の水を汲み上げると、その水面に顔を映す。\n煌々と燃える様に覗く緋色の瞳。";
		scenarios[3] ="嘘をついていた。\n少年に、友人などいるはずがなかった。\n\n自分の目玉を抉り出したくなるような衝動に駆られる。\nしかし母がくれたものであると思うと、どうしても\n実行に至ることはできない。\n\nそれほどまでに、彼は母を愛していた。";
		scenarios[4] ="「ねぇ、ヴィトー？\n早くしないとスープが冷めてしまうわよー？」\n\n遠くから母の呼ぶ声がする。\nずっと甘えていたくなってしまうような心地のよい声が。\n\n「うん、今行くよ！」\n\n";
		scenarios[5] ="母だけが、自分の世界だった。\n世界こそが、母であった。\n母さえいれば、満ち足りていた。どんな辛いことがあっても立ち直れるし、何でも出来るような気にさえなれた。\n\n少年は、母を愛していた。";
		scenarios[6] ="\n\n『殺して！私を殺すのよ！\nそして忘れなさい。\nあなたに、母親なんていないの！』";
		scenarios[7] ="";
		scenarios[8] ="『あれ、ここは･･････？』\n\nクラリスが目を覚ませば、そこには間近に迫るしかめ面。\n\n「よかった。目が覚めたか」\n\n『気を失っていた、ということでしょうか？』";
		scenarios[9] ="根を伸ばそうとして、違和感に気がつく。\nざらざらとした質感に、滑りにくい壁。\n上手く根を張ることができない。\n小さな水袋の中にクラリスという花は挿されていた。\n\n「すまないが、持ち運びを優先した。\n根も何本か切り落とさせてもらったぞ。\n･･････ひどい抵抗だったが」";
		scenarios[10] ="攻撃されれば防衛本能が動き出す。\n善意の行いにもそれは適用され、よほど暴れまわったらしい、\nやや気重な様子で彼は話した。\n\n『ありがとうございます。えっと、ヴィトーさん？』\n\n「名前は、教えていなかったはずだが」\n\n『あれ？　そ、そうでしたか？\nお聞きしたような、そうではないような』";
		scenarios[11] ="しまった。クラリスは自分の軽率さを恥じる。\nきっと、彼は過去の詮索をされることが嫌いな人間だ。\nとすれば、恐らく先ほど流れ込んできた記憶の欠片は、\n隠しておくべきであろう。\n\n「そうか。これの仕業か」\n\nヴィトーは腕を差し出すと、真新しい傷穴を見せ付ける。\n未だに血液は凝固することもなく\n赤黒い流体を見せ付けている。";
		scenarios[12] ="すぐに、自分の根を満たしている液体が、\n彼のものであることを察した。\n\n「吸収した人間の記憶や意識を覗ける、だったか」\n\n『･･････はい』\n\n勘の鋭い彼に隠し事も嘘も無意味だと瞬時に理解してしまう。\n自分の失態については、棚に上げておくことにした。";
		scenarios[13] ="「そうか」\n\nたった一言、そう口にされただけ。\n咎める気配はなく、あまりにもそっけない。\nしかし、これ以上は何も言わせない\n圧迫感のようなものを感じ、クラリスは口をつぐんだ。\n\nその時、一陣の風が舞った。\n森の中では感じることの出来ない、解放的な風。\nクラリスは魔力を解放し、周囲の空間を把握する。";
		scenarios[14] ="あまりにも虚ろなそれを、森というには寂しすぎた。\n小数民族とはいえ、一つの人種が住む広大な聖樹の森は、無人の焼け野原と化していた。\n\n『聖樹の森が･･････』\n\n「あぁ。火の勢いは止まらず、\n四方を炙られた森の最期はあっという間だった。\n私達も荷物を捨てて走らねば、今頃共に灰になっていた」\n\n『無くなってしまったのですね。私の、故郷は』";
		scenarios[15] ="「戦の耐えないこの大陸では、特別なことでもない。\n私の生れ育った地もとうに合併され、開発され、\n私の知る場所では無いだろう」\n\n『そう、ですね。エルフの方々は、どうなったのですか？』";
		scenarios[16] ="「わからない。だが、教団の兵達は焼ける森から飛び出す\nエルフを次々と手にかけていた。やつらの喜びようから考えれば\n大将首は討ち取ったのかもしれないな」\n\n『花を愛でる彼らの、\n意気揚々とした姿を見るのは好きでした』\n\n「そうか」";
		scenarios[17] ="『ところで･･････』\n\n最初は小さな違和感だった。\nしかし、今までの話を聞くにつれクラリスは\n大きな疑問へと昇華させていた。\n\n『向こうで倒れている少年は、エルフではないでしょうか？』\n\n自分達が休憩していた荒野の目の前で、\n異常に発達した耳を伸ばす亜人の少年が倒れていた。";
		scenarios[18] ="";
		scenarios[19] ="歓喜の声が聞こえる。\n私達の喪失を喜ぶ忌まわしき笑いが、すぐ耳元で響いてくる。\n\n全てを失ってしまった。\n優しく微笑みかけてくれる偉大な賢者の方々。\n厳しくも温かい、師匠の逞しい腕。\nいつも傍で見守ってくれた、大切な親友。";
		scenarios[20] ="そう、何も守れなかった。\n私の剣は、皆を守るために存在したはずだった。\nそれが、この様だ。\n\n里の皆は焼かれ、若き女王の首は落ちた。\n私は無力で、今こうして死んだふりをし機会を窺うばかりだ。\n全く持って情け無い話だ。\nこれが親衛隊隊長を名乗るのだから、滑稽だ。\nそれでも･･････。";
		scenarios[21] ="まだ負けるわけにはいかない。\nあの約束を果たすまで、例えこの身がどうなろうとも。\n\n「ア･･････ロン」\n\n愛すべき少年。\n親友の残した、最後の希望。";
		scenarios[22] ="大丈夫だ。あの子ならきっと生きている。\nこの森を、無事に抜け出せているはずだ。\n\n必ず、守る。\n誓いを胸に秘め、私はもう一度立ち上がる。\n腰の剣をそっと抜き、静かに構えて、機を窺う。\n目の前の、『憎き敵』を打ち倒すために。";
		scenarios[23] = "";
		scenarios[24] = "「こんにちは、トワリア」\n\n「エメラルダ様！こんな時間になぜこのような所に？」\n\n「少しお話がしたくて」\n\n「しかし、私には見守りの任が･･････」\n\n「ほら、ここに座って？\n蜂蜜菓子を用意したの。少しでいいから、ね？」";
		scenarios[25] ="彼女の眼力にはいつだって敵わなかった。\n\n「はっ。それでは失礼して･･････」\n\n「今は誰もいないわ、トワリア。\nあの頃のように接してもらえれば嬉しいのだけれど」\n\n「そんなことできません！あの時の私は無恥でした。\n当時の自分を、罰したいくらいなのです」\n\n";
		scenarios[26] ="「そこまでいわなくても。\n私は、『あの時の』トワリアのこと、好きだったんだから」\n\n「そのような返答の仕方はおやめ下さい。困ってしまいます」\n\n「ふふ」\n\nいつも、花のように笑うお方だった。\n笑い皺ですら、花弁が開くかのようで。\n私はそんな笑顔が好きであった。";
		scenarios[27] ="「本当、変わってしまったわよね、私達」\n\n「変わりませんよ、この森は、何も」\n\n「そうね。それでも、時は流れてる。\n私は早く逝去した母に代わり、エルフの民を統べる王女に。\nあなたは、鍛錬の成果が評価され、若くして親衛隊の隊長に。\n同じエルフであることに、変わりは無いのにね」";
		scenarios[28] ="彼女はいつも自分の立場を憂いていた。\n今まで野山を駈けずり回るやんちゃな娘だったのだから、\n仕方の無いことだ。\n\n「はぁ･･････。どうして、皆同じ種族なのに･･････」\n\n「アロン様のことでございますか？」\n\n「えぇ。あの子は間違いなく、私の子供よ。\n例え、どんなに容姿が似てなくっても」";
		scenarios[29] ="「人族において、\n大事なのは血縁的繋がりだけではありません。\n育てる時の繋がりこそ大切なのです。容姿なんて些事です。\nお二人の絆はまさしく親子と呼ぶに相応しいと」\n\n「慰めてるの？」\n\n「いえ、私は剣を教えてくれた師を、\n父親のように思っていますので」\n\n";
		scenarios[30] ="「そう、そうだったわね」\n\n「はい。暖かい人たちに、この地に育つことができたこと、\n光栄に思います」\n\n「あなたにはこのエルフの里の意志そのものが、\n受け継がれているのね」\n\n「そうとも、言えるかもしれません」";
		scenarios[31] ="「ふふ、それじゃあ、\nそんなあなたに頼みごとをしてもいいかしら？\n命令じゃなくて、お願い」\n\n「何なりとお申し付けください。\nこの剣、この弓はエメラルダ女王様、貴方に捧げられています」\n\n「もし･･････もしもの話よ？\n私がいなくなったら、あなたがアロンの面倒を見て欲しいの」\n\n";
		scenarios[32] ="「私が、ですか？それは、乳母に任せたほうが･･････」\n\n「あなただから、いいのよ。あの子を･･････\nアロンを、守ってあげて」\n\n「･･････承知しました。しかしその前に私は、\n必ず貴方を守ります。話は、それからです」\n\n「えぇ、それで結構よ。頼むわね」";
		scenarios[33] ="";
		scenarios[34] ="\n\nその後、突然の人間の襲撃に対して、\nエメラルダ女王は和平交渉のため、敵の本陣へと赴いた。\n\n同じ人族であれば、必ず分かり合える。\nそう、信じて･･････。";
		scenarios[35] = "";
		scenarios[36] ="「え、エルフの女･･････？　生きてたのか！」\n\n「そこをどけぇっ！」\n\n怒声が響くと、激しい剣戟が兵士達を襲う。";
		scenarios[37] ="落ちていた弓を拾うと、矢筒の矢を確認し、前進。\n\n道を遮る人間どもを、一人一人射抜いていく。\n\n「逃がすか！」";
		scenarios[38] ="異変に気付いた人間達が、剣を抜くが、練度が違う。\n隙だらけの一撃をかわしてしまえば打ち込み放題。\nトワリアは数人の斬撃を一度に相手取り、\n傷一つ負うことはなかった。\n\n「うわぁ、うわあぁぁ」\n\n情け無い悲鳴を上げて逃げ出す愚か者の群れ。\nこんなやつらに、私は家族を、居場所を失ったのか。";
		scenarios[39] ="目的は一つ。\n\n荷物を引く馬を奪い去り、我が物とする。\nエルフは動植物との親和性が高い。\nあっという間に乗りこなすと、荒野を駆け回る。\n大切な約束を果たすために。\nアロンを守るために。\n\n以前は感じていた命の重さを、この時は感じることはなかった。";
		scenarios[40] = "";
		scenarios[41] ="『やはり、殺すのですか？』\n\nクラリスは不安げな声をぶつけてくる。\n少年は、ヴィトーの膝の上で安らかな寝息を立てている。\n\n「あぁ。禍根を残せば、また戦の種ができるだけだ」\n\n『相手が子供であってもですか？』\n\n「子供だからこそだ。憎しみの中でしか生きられなくなる」";
		scenarios[42] ="重い言葉であった。\nまるで自分がその道を歩んできたような、そんな口ぶり。\n\n『その割には躊躇っているようですが』\n\n「子供は、苦手だ」\n\n『子供が好きなんですね』\n\n「･･････。なるべく、苦しまぬよう善処する」";
		scenarios[43] ="少年に対して馬乗りの姿勢をとると、首に指をかけ力を入れる。\n\n『考え直すことは、出来ませんか。\n例え心が憎悪に蝕まれることになっても、\n生きることそのものに意味はあるはずです。\nだからヴィトーも、こうして生きているのではないですか？』\n\n「死を望むのも生きているが故に、か」";
		scenarios[44] ="クラリスの指摘は的を射ていた。\n\nヴィトーは過去を掘り返し、\n自分の生存を喜ぶ人間が確かに存在していたことを思い出す。\nその指先の力は徐々に弱まっていった。\n\n「気が変わった。彼はきっと人間に対して\n復讐をすることになるだろう。刃を抜いた、その時は･･････」";
		scenarios[45] ="次に出てくる言葉はきっと、\n『殺してもらおう』なのだろう。\n\n白髪の青年が一体どんな業を背負っているのかはわからない。\n\nただ、そんな悲しい考え方しかできないヴィトーを、\n慈悲深き殺人花は甚く同情した。";
		scenarios[46] = "";
		scenarios[47] ="「その子から離れろぉっ！」";
		scenarios[48] ="猛々しい声が響き、蹄の音が木霊する。\n\n確かに滅んだはずだった。\n\nしかし彼らの目にしたものは、\n月光を背に受ける、エルフの戦士であった。\n矢を一本取り出すと、明確な殺意を持ってヴィトーを狙う。";
		scenarios[49] ="「お前はっ！」\n\nトワリアは目の前の男を知っていた。\n神聖な地に踏み込み、たった数日、\nたった一人で何十人もの同胞を葬ってきた殺戮者。\n特徴的な若白髪と、赤黒く濁るその瞳を違えることは無い。";
		scenarios[50] ="「貴様だけは、絶対に許さない･･････」\n\n腹の底の暗い感情が這い出した。\nその声は、本当に自分の声なのかと疑うほどに歪であった。\n\n「緋色の･･････悪魔めっ！」\n\nアロンの位置を目視し、決して当たることの無い様、弓を射る。";
		scenarios[51] ="一方のヴィトーはにやりと笑うと、\n当たるか当たらないかの瀬戸際で回避する。\n\nエルフの弓は百発百中といわれている。\n\n生まれて食器の次に持つものが弓であるという、\n風習がある程に定着しているからだ。\n\nにもかかわらず、愉快そうにかわす姿は並みのものではなく、\n悪魔と呼ぶに相応しい異常さであった。\n\n　";
		scenarios[52] ="しかしそれすらも予想の範疇で、\nアロンから遠ざかるのを見て安堵する。\n賭けに、勝った。\n\nトワリアは素早く馬を飛び降りると、\n意識のない少年に駆け寄る。\n\n脈は、ある。\n涙腺が緩むのを感じるが、それどころではない。\n振り返り、弓を向ける。";
		scenarios[53] ="「距離をとらなかったのは誤算だな。\nここからなら貴様を貫ける」\n\nトワリアの弓は、一般的なエルフのそれと比べれば少し短い。\nだからこそ、近距離であっても放つことが出来る。\n全ては目論見通りであった。\n\n「辞世の句なら聞いてやらぬこともない」";
		scenarios[54] ="「ふむ。そんなに、その子が大事か」\n\n「当たり前だ。皆家族だったのだ。それをお前達が壊した」\n\n「全く持ってその通りだ。\n私も、生きるためには戦わなくてはならなくてな。\n罪人は家族ではないから手にかけられる、と」\n\n「貴様に罪があるかどうかは端から問題にはしていない。\n貴様は殺しすぎたのだ。その報いだけは受けてもらおう」";
		scenarios[55] ="今すぐにでも射殺してやりたいという衝動をぐっと抑えて、\n冷静な対処を心がける。\n感情のままに動けば、それは人間共と同じになってしまうから。\n\n「法も無いのに裁くのか。随分と傲慢だな」\n\n「黙れぇっ！」";
		scenarios[56] ="我慢の限界であった。心臓を、潰す。\n念をこめた一撃は、しかし急所に到達することはなかった。\n\n重い一撃を、避けることなく肩で受ける。　\n骨にまで到達する鈍い衝撃を受けながらも、\nヴィトーはトワリアに向かって突進していた。";
		scenarios[57] ="驚き、邪魔でしかなくなった弓を投げつける。\n\nそれをものともせず、\n弓ごと砕こうとする剣戟に対して素早く剣を抜き、\n斬りかかる刃を受け止める。\n\n重量もパワーも向こうの方が圧倒的に上で、\n一撃を逸らすことしかできない。";
		scenarios[58] ="「化け物っ･･････！」\n\n「残念だが、聞き飽きた」\n\nあの剣を正面で受けてはまずい。\n\nそう悟ったトワリアは、相手の間合いから出るよう距離をとる。\n詰めようとしてくる動きに対して、\n腰の袋に溜めておいた石を投げて牽制を図った。";
		scenarios[59] ="「中々の手練だな。見たことの無い戦い方だ」\n\nトワリアは、5人の師匠からそれぞれの武芸を教わっている。\n彼女の強さの秘訣は、\n身につけたものを組み合わせて使うことの妙にある。\n皆を一つの家族として尊敬し、\n真摯に物事に取り組む彼女だからこそ成し得たものであった。\n\n「仕切り直させてはくれないか？」\n\n対峙したままの姿勢で、提案を始めたのはヴィトーであった。";
		scenarios[60] ="「このままではそこの少年にも被害が出てしまう」\n\n「くっ･･････聞こう」\n\n「エルフの騎士よ、私と決闘をしよう」\n\nヴィトーはあまり形式ばったものが好きなわけではない。\nあくまで、興が冷めるものを除いて。\n\n強く、正しくあらんとする騎士の覚悟に、\nほんの少しだけ、ヴィトーは心を動かされていた。";
		scenarios[61] ="「私が勝ってもその少年は殺さない。約束しよう。\nその代わりに･･････。この花を助けてやってはくれないか」\n\n『ヴィトー？』\n\n腰に下げた水袋を取り出すと、そこには妖艶な黒い花が一輪。\n\n「それは･･････魔界の植物！人食いの化け物を助ける？\n馬鹿なことを。狼を街に放つようなものではないか。\nそんなことが出来るか！」";
		scenarios[62] ="「これは人間の心を持ち、言葉を介する。\nどんなに手を尽くそうと人を喰らうことに抵抗をするだろう」\n\n『エルフさん？彼の言うことを気にしないでください。\n放置していただければ結構ですから･･････』\n\n「私は植物には精通しているつもりでいたが、\nこんな食人花は初めて見る。どこで手に入れたのだ？」\n\n「それを今話す義理は無い。\n人気の無い適当な地面に埋めて置くだけでいい。頼む」";
		scenarios[63] ="そういい、頭を垂れる。\nなぜ、この男はこんな萎れた花に執着をしているのだろう。\n彼の真摯な態度からは、\n花に対する思いがひしひしと伝わってきた。\n\nやめてくれ。トワリアは願う。\n\n私の怒りが、憎悪の火が、弱まってしまうではないか。";
		scenarios[64] ="「承知した。何が出来るかはわからないが、善処する」\n\n構えを解くと、視線をアロンに向けながら少しずつ離れる。\nヴィトーも何をするわけでもなく場を後にした。";
		scenarios[65] = "";
		scenarios[66] ="満月の輝く美しい夜であった。\nまるで、今宵潰えた命の灯火をかき集めたかのように。\n\n眼前に立ちふさがるのは、若きエルフの戦士。\n美しい女性だと思う。\nなびく髪は滑らかに、くっきりとした目鼻立ちは印象的。\n\n外見もそうであったが、仲間のために強くあろうとする真摯さ。\nそれが、怒りに燃え歪み始めている様が、\n腐りかけの果実のような魅力を醸し出している。";
		scenarios[67] ="殺したい。\n私の願望は頂点に達していた。\n\n抗えない殺意の衝動。\n\n決闘という場を用意したのも、\n満足いくまで彼女と死闘を演じるためであった。";
		scenarios[68] ="「私の名はトワリア！\nエメラルダ女王を擁する親衛隊隊長である！\nこの戦いにおいて、正々堂々と戦うことをこの剣に誓おう」\n\n宣誓。剥き出しになった刃はどこまでも真っ直ぐに伸び、\n闇の中で瞬く。\n\n「ヴィトー。教団の、傭兵だ」\n\n";
		scenarios[69] ="「そこの魔花よ。もう止められないことは理解しているだろう。合図を頼む」\n\n『嫌です。この戦いに、私は意味を見出せません』\n\n「クラリス。これが人なのだ。\n食いもしない生き物を殺す残忍な種族だからこそ、\nこうすることでしか生み出せない心がある。\n人と共に歩む道を探すのなら、協力しろ」";
		scenarios[70] ="『･･････。投石します。\n石が落下した時点で始めてください』\n\n水袋から器用に根を伸ばし、\n撒かれた石ころを拾い上げる。\n\n";
		scenarios[71] ="投石。小さな塊は高く高く飛び上がり、\nやがて慣性の力を失い落ちていく。\nとす、と虚しい音が僅かに響き、戦いは始まった。\n\nトワリアは剣を正面に構え、こちらへ向かってくる。";
		scenarios[72] = "";
		scenarios[73] ="一度距離を置こう、一歩後ろに踏み出した、その時であった。\n\nトワリアがすっぽ抜けるようにして自らの剣を飛ばす。\n\nそれを自らの剣で弾き返すと、\n目の前には既にトワリアが接近していた。\n\n後退するはずの一歩は、奈落への一歩となって崩れ落ちる。\n重心を大幅に崩した私に飛び掛ってきたのは、\n彼女の腰に下げた短剣であった。";
		scenarios[74] = "";
		scenarios[75] ="けたたましい音がするが、手応えは少ない。\n\n初めから本気の一撃ではなかったようだ。\n\n腕を痛めないように綺麗に受け流されると、\nするりと脇に入り込もうとする。";
		scenarios[76] = "";
		scenarios[77] ="ここは受けよう。\n急所を外すようにして、剣を受け入れようとする。\n\n「既にその手は知っているぞ」\n\nトワリアは剣を手放すと、いつの間に用意していたのか、\n矢筒から矢を取り出すと、槍玉のように私の喉を突き刺す。\n\n私の視界は真っ赤に染まり、自分の死を悟る。\n私は心の奥で安堵した。\nあぁ、これで私の呪縛は解き放たれる。";
		scenarios[78] = "";
		scenarios[79] ="距離をとらず、あえてこちらから接近する。\n\n想定外の行動だったのか、\nトワリアは慌てて受身の態勢をとった。\n\nそのままこちらが馬乗りの姿勢となってもつれ込む。";
		scenarios[80] = "";
		scenarios[81] = "";
		scenarios[82] ="『殺して！私を殺すのよ！\nそして忘れなさい。あなたに、母親なんていないの！』\n\n「お母さん、どうして、どうして！」\n\n「これは異端審問も兼ねている。\n少年、これは君のためでもあるのだ。\nさぁ、魔の者に聖なる鉄槌を！」\n\n「うわあぁぁぁぁぁぁぁぁぁぁぁっ！」\n\n";
		scenarios[83] ="瞬間、私の目に何かが降りかけられる。\n\nまずい。\n動揺して、必死に急所を守ろうとするが、\n握り締められた剣を手放すことが出来ない。";
		scenarios[84] ="お母さん。僕は･･････。";
		scenarios[85] = "";
		scenarios[86] ="白く柔らかい首筋を見て、抉り出したい衝動に駆られる。\n\n勢いよく手刀を突き出そうとしたところで\n視界が異物に覆われた。\n\nまずい。どうやら砂をかけられたらしい。\n\nとっさに喉元を隠す。すると、手の甲に一筋の痛みが走った。\n\nそのまま顎を蹴り上げられ、凄まじい衝撃が襲ってくる。";
		scenarios[87] ="肝心の獲物は軟体動物のようにするりと\n自分の元を抜け出すと、携帯していたらしい短剣を投擲する。\n\n失態であった。彼女を見くびっていたわけではない。\n一瞬でも、快楽に浸ろうとした愚かさのせいであった。";
		scenarios[88] ="思ったとおりだ。トワリアは確信する。\n\nヴィトーという男は身体能力こそ高いものの、\nそれを上手く御するだけの力量を持ち合わせていない。\n\n奇妙な瞬間回復能力を以前見たことのある彼女は、\n的確に一撃を入れることだけに集中していた。\n\nしかし、どうしてもわからないことが一つ。";
		scenarios[89] ="「なぜもう一本の剣を使わない！手加減など許さんぞ」\n\n「･･････使わないのではなく、使えないのだ」\n\n「持ち歩くだけの鉄塊など何も意味も無いだろうに･･････」\n\n彼はくだらない嘘をつく男ではない。\n使えないとするならば、あれを所持する意味は何だ？\n\nわからないが嫌な予感がして、剣の動向を注視していた。";
		scenarios[90] ="剣戟は続く。\n\n疲労は溜まる。\n\n勝負は･･････終わる。";
		scenarios[91] ="激しい攻防が続いていた。\n\n攻めの主導権はトワリアが渡さぬままに、\nヴィトーは寸でのところで攻撃を受け続けていた。\n\nヴィトーの斬撃は強力で、\n一撃でも受ければ終わるであろうことをトワリアは悟っていた。";
		scenarios[92] ="トワリアが構えを変える。動きの鈍くなったトワリアに、\nもう次の攻撃を避けきることは厳しいであろう。\n\nヴィトーもそれを受け、切り替える。\n次に立ち上がることが出来るのは、どちらか一方であろう。\n\n最後の一閃。\n二人は加速をして、激突する。";
		scenarios[93] ="勝った。トワリアには見えていた。\n素早い剣の軌道をかわすと、大きな隙が出来る。\n\n後は脾臓に向かって剣を食い込ませ、心臓まで貫く。\nそれだけ。\n\nあぁ、我が同胞達よ、皆の無念は、これで･･････。";
		scenarios[94] ="『ヴィトーさんっ！』\n\n花が、叫んだ。とても悲痛な叫びだった。\n\n彼女はこの男のことを嘆いたのだろうか。\nだとすれば、私のこれからする行為とは一体、\n何の意味があるというのだろう？\n\n死者の無念を晴らすことと、生者が生を願うことと、\n天秤にかけられ傾くのはきっと･･････。";
		scenarios[95] ="一瞬、本当に一瞬のことであった。\n\n躊躇ったトワリアの剣先は虚空を掠める。\n\n全力の一撃。\n\nそれをはずせば、残るは。";
		scenarios[96] ="痙攣したような挙動で、ヴィトーの左腕が動いた。\n\n背後に積まれていた剣を取り出せば、\nトワリアの心臓を一突きにする。";
		scenarios[97] ="「悪く思うな」\n\nそのまま右腕の自由を取り戻すと、\nトワリアの喉元を引き裂いた。\n\nトワリアはまるで中空に浮くような形で、\n自分の有様を俯瞰する。";
		scenarios[98] ="これが、終わり。\n\nアロンは潜在意識の中で何を考えているのだろう。\n何を夢見ているのだろう。\n\n最初に思ったことがそれであった。\n\nやつらは確かに人間であるが、\n益の無い約束を破るような真似はしない。";
		scenarios[99] ="「父上、母上。師匠に、エメラルダ様。\n今そちらへ向かいます」\n\nアロンが生きているなら、思い残すことは無い。\n\nとてもとても穏やかな気持ちになって、\nトワリアは永遠の眠りについた。";
		scenarios[100] = "";
		// Shows the starting passage and advances currentLine, so the first click finds it at 1,
		// or at 67 or 87 after a resume.
		TextUpdate();
	}

	void Update()
	{
		// Input is read only when no fade is pending and passages remain. After passage 100,
		// currentLine is 101, which with a 101-element array ends input.
		if (!wating && currentLine < scenarios.Length){
			if (Input.GetMouseButtonDown(0)||Input.GetKeyDown(KeyCode.Return)){
				CancelInvoke("TextUpdate");
				// Re-arms the per-line sound checks below for the index this click lands on.
				played=false;
				// Each branch is keyed to the index about to be shown. At 6, passage 6 appears in
				// red at size 50, and bgm_manager.progress is set to 1.
				if(currentLine==6){
					TextUpdate();
					bgm_manager.progress=1;
					uiText.color = new Color(1f,0f,0f);
					uiText.fontSize=50;
				}else if (currentLine == 7) {
					// Index 7 is empty, so the text goes blank and a fade starts. wating blocks
					// input until changeImage runs 3.5 s later, swaps to img2 and shows passage 8
					// after another 2 s.
					uiText.color=new Color(1f,1f,1f);
					uiText.fontSize=30;
					TextUpdate();
					FadeScript.fading = true;
					Invoke ("changeImage", 3.5f);
					wating = true;
				}else if(currentLine == 18){
					// Same fade pattern as index 7 but with green text. The fade branches down to
					// 65 differ only in text colour, font size, target sprite and delay.
					uiText.color = new Color(0f,1f,0f);
					TextUpdate();
					FadeScript.fading = true;
					Invoke ("changeImage2", 2f);
					wating = true;
				}else if(currentLine == 23){
					uiText.color = new Color(1f,1f,0f);
					TextUpdate();
					FadeScript.fading = true;
					Invoke ("changeImage3", 2f);
					wating = true;
				}else if (currentLine == 33) {
					uiText.color=new Color(1f,1f,0f);
					TextUpdate ();
					FadeScript.fading = true;
					Invoke ("changeImage2", 1f);
					wating = true;
				}else if (currentLine == 35) {
					TextUpdate ();
					FadeScript.fading = true;
					Invoke ("changeImage", 2f);
					wating = true;
				}else if (currentLine == 40) {
					TextUpdate ();
					FadeScript.fading = true;
					Invoke ("changeImage2", 2f);
					wating = true;
				}else if (currentLine == 46) {
					// Passage 47 is the only one shown at size 50 here. When the click shows
					// passage 48, currentLine becomes 49, and the per-frame block below resets the
					// size to 30 in that same frame.
					uiText.fontSize=50;
					TextUpdate ();
					FadeScript.fading = true;
					Invoke ("changeImage4", 1f);
					wating = true;
				}else if (currentLine == 49) {
					uiText.fontSize=30;
					TextUpdate();
				}else if (currentLine == 65) {
					// By this point the checkpoint check further down has already saved Continue
					// as 65, since it runs every frame while currentLine is 65.
					TextUpdate ();
					FadeScript.fading = true;
					Invoke ("changeImage4", 1f);
					wating = true;
				}else if (currentLine == 72) {
					// Shows the empty passage and the two choice buttons without incrementing
					// currentLine, so further clicks only repeat this branch until currentLine is
					// changed from outside Update.
					uiText.text = scenarios [currentLine];
					buttonA.SetActive(true);
					buttonB.SetActive(true);
					
				}else if (currentLine == 74) {
					// A losing outcome: the passage goes blank, a fade starts, and gameover loads
					// the title scene 2 s later.
					uiText.text = scenarios [currentLine];
					FadeScript.fading = true;
					Invoke ("gameover", 2f);
				}else if (currentLine == 76) {
					// Second choice point, handled the same way as 72.
					uiText.text = scenarios [currentLine];
					buttonA.SetActive(true);
					buttonB.SetActive(true);
					
				}else if (currentLine == 78) {
					// Losing outcome, same as 74.
					uiText.text = scenarios [currentLine];
					FadeScript.fading = true;
					Invoke ("gameover", 2f);
				}else if (currentLine == 80) {
					// Third choice point, handled the same way as 72.
					uiText.text = scenarios [currentLine];
					buttonA.SetActive(true);
					buttonB.SetActive(true);
					
				}else if (currentLine == 81) {
					
				}else if (currentLine == 85) {
					// Losing outcome, same as 74.
					uiText.text = scenarios [currentLine];
					FadeScript.fading = true;
					Invoke ("gameover", 2f);
				}else if(currentLine==100){
					// Final passage: input stays blocked, and moveScene clears the checkpoint and
					// loads the next scene 2 s later.
					wating=true;
					FadeScript.fading=true;
					TextUpdate();
					Invoke("moveScene",2f);
				}else{
					// Ordinary passage: show it and move on.
					TextUpdate ();
				}
			}
		}

		//se
		if(currentLine==7&&!played){
			// The noise clip loops while passage 6 is on screen, when currentLine is 7. The click
			// that shows passage 7 moves currentLine to 8 in the same frame, so the stop below
			// runs at once.
			se.loop=true;
			se.clip=noise;
			se.Play();
			played=true;
		}
		if(currentLine==8){
			se.loop=false;
			se.Stop();
		}
		if(currentLine==38&&!played){
			se.loop=false;
			se.clip=allow;
			se.Play();
			played=true;
		}
		if(currentLine==39&&!played){
			se.clip=sword;
			se.Play();
			played=true;
		}
		if(currentLine==52&&!played){
			// Three arrow sounds and flashes: one now, then two more at 0.3 s and 0.6 s through
			// fla and allowsound.
			se.clip=allow;
			se.Play();
			FlashScript2.flash=true;
			Invoke("fla",0.3f);
			Invoke("fla",0.6f);
			Invoke("allowsound",0.3f);
			Invoke("allowsound",0.6f);
			played=true;
		}
		if(currentLine==58&&!played){
			FlashScript2.flash=true;
			se.clip=kengeki;
			se.Play();
			played=true;
		}
		if(currentLine==74&&!played&&for74){
			for74=false;
			se.clip=sword;
			se.Play();
			played=true;
		}
		if(currentLine==76&&!played&&for76){
			for76=false;
			se.clip=kengeki;
			se.Play();
			played=true;
		}
		if(currentLine==78&&!played&&for78){
			for78=false;
			se.clip=sword;
			se.Play();
			played=true;
		}
		if(currentLine==85&&!played&&for85){
			for85=false;
			se.clip=sword;
			se.Play();
			played=true;
		}
		if(currentLine==98&&!played){
			FlashScript.flash = true;
			se.clip=sword;
			se.Play();
			played=true;
		}


		//it_zikan
		if(currentLine==8){
			// These checks run every frame, not only on clicks, so each assignment repeats for as
			// long as currentLine holds that value. Each bgm_manager.progress value belongs to the
			// passage about to be shown.
			bgm_manager.progress=3;
		}else if(currentLine==19){
			bgm_manager.progress=5;
		}else if(currentLine==24){
			bgm_manager.progress=7;
		}else if(currentLine==34){
			uiText.color=new Color(1f,1f,1f);
			bgm_manager.progress=1;
		}else if(currentLine==36){
			bgm_manager.progress=9;
		}else if(currentLine==40){
			bgm_manager.progress=1;
		}else if(currentLine==41){
			bgm_manager.progress=7;	
		}else if(currentLine==47){
			bgm_manager.progress=1;	
		}else if(currentLine==49){
			uiText.fontSize=30;
		}else if(currentLine==66){
			bgm_manager.progress=11;
		}else if(currentLine==73){
			// Entered when currentLine is set to 73 from outside Update. The buttons hide and
			// passage 73 shows at once, leaving currentLine at 74, where the next click ends the
			// game.
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			TextUpdate ();
		}else if(currentLine==75){
			// The other option of the first choice. Passage 75 shows and currentLine becomes 76,
			// and the buttons are relabelled here so the click at 76 reveals them with the second
			// choice's text.
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			buttonTextA.text="急所を外して冷静に攻撃を受けることにした";
			buttonTextB.text="倒れこむ勢いでトワリアに体当たりを仕掛ける";
			TextUpdate ();
		}else if(currentLine==77){
			// Passage 77 shows and currentLine becomes 78, whose click ends the game.
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			TextUpdate ();
		}else if(currentLine==79){
			// Passage 79 shows and currentLine becomes 80, whose click reveals the third choice
			// with the labels set here.
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			buttonTextA.text="剣で止めを刺す";
			buttonTextB.text="素手で止めを刺す";
			TextUpdate ();
		}else if(currentLine==81){
			// Runs in the frame currentLine becomes 81. The empty passage 81 shows and input is
			// blocked; changeImage2 then swaps to img1 after 1 s and shows passage 82 2 s after
			// that.
			wating=true;
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			FadeScript.fading=true;
			Invoke("changeImage2",1f);
			TextUpdate();
		}else if(currentLine==86){
			// Reaching 86 saves checkpoint 85, so a later Start resumes at passage 86. A resume
			// itself skips this branch, because Start already advances currentLine to 87.
			PlayerPrefs.SetInt ("Continue" ,85);
			buttonA.SetActive(false);
			buttonB.SetActive(false);
			TextUpdate();
		}else if(currentLine==98){
			bgm_manager.progress=5;
		}

		if(currentLine==65){
			// Saved every frame while passage 64 is on screen; a later resume then starts at
			// passage 66.
			PlayerPrefs.SetInt ("Continue" ,65);
		}
		// Example: currentLine 80 gives bigger true, while 72 or 88 give false.
		if(currentLine>72&&currentLine<88){
			bigger = true;
		}else{
			bigger = false;
		}
		if(image.sprite == img4){
			image.transform.localScale = new Vector3(1.5f,1.5f,1f);
			if(bigger){
				// During the choice stretch img4 is drawn at 3x and moved down 350 units;
				// otherwise it is drawn at 1.5x and centred.
				image.transform.localScale = new Vector3(3f,3f,1f);
				image.transform.localPosition = new Vector3(0f,-350f,0f);
			}else{
				image.transform.localScale = new Vector3(1.5f,1.5f,1f);
				image.transform.localPosition = new Vector3(0f,0f,0f);
			}

		}else{
			// Every other background stays at 1.1x and centred.
			image.transform.localScale = new Vector3(1.1f,1.1f,1f);
			image.transform.localPosition = new Vector3(0f,0f,0f);
		}
	}

	void gameover(){
		// Ends the scene after a losing choice by loading the title scene. Continue keeps whatever
		// checkpoint was last saved.
		Application.LoadLevel ("0_title");	
	}
	/// <summary>
	/// Called through Invoke for the two delayed flashes at index 52.
	/// </summary>
	void fla(){
		FlashScript2.flash=true;
	}
	void moveScene (){
		// Clears the checkpoint so the next Start of this scene begins at passage 0.
		PlayerPrefs.SetInt ("Continue" ,0);
		Application.LoadLevel ("4th_op");	
	}

	/// <summary>
	/// Each changeImage method ends a fade. It swaps the sprite, unblocks input, then shows the
	/// next passage after a delay. A click during that delay shows the next passage at once and
	/// cancels the delayed one.
	/// </summary>
	void changeImage(){
		image.sprite = img2;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate",2f);
	}
	void changeImage2(){
		image.sprite = img1;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate",2f);
	}
	void changeImage3(){
		image.sprite = img3;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate",2f);
	}
	void changeImage4(){
		image.sprite = img4;
		FadeScript.fading = false;
		wating = false;
		Invoke("TextUpdate",1.5f);
	}

	void allowsound(){
		// se is a single AudioSource, so each call restarts the clip rather than layering a second
		// copy.
		se.clip = allow;
		se.Play ();
	}
	
	void TextUpdate()
	{
		// Indexes without a bounds check. The click path is guarded in Update, and every other
		// caller here runs at a fixed index of 100 or less; afterwards currentLine points at the
		// next passage.
		uiText.text = scenarios[currentLine];
		currentLine++;
	}

	
}
