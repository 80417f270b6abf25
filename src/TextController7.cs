/*
 * Runs a click-through text scene. Start fills a fixed array of narrative pages and shows the
 * first one, and each mouse click or Return press in Update shows the next page. Empty pages mark
 * transitions: the click shows the empty page, raises FadeScript.fading and sets wating to block
 * input, then an Invoke-delayed changeImage method swaps the background sprite, clears the fade
 * and schedules the next page. While no transition is pending, Update also writes
 * bgm_manager.progress at certain page indices. On every frame it fires a flash with a sound
 * effect at two indices and rescales the background by its sprite. The last transition loads the
 * end-roll scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController7 : MonoBehaviour
{

	/// <summary>
	/// Needs at least 71 slots, because Start writes indices 0 to 70 into it; a shorter array set
	/// in the Inspector throws an IndexOutOfRangeException in Start.
	/// </summary>
	public string[] scenarios;
	public Text uiText;
	/// <summary>
	/// True while a sprite transition is in progress; it gates both input and the music cues in
	/// Update, and only a changeImage method clears it.
	/// </summary>
	private bool wating;
	/// <summary>
	/// Guards the one-time music cues: it is set when a cue is written and cleared at a following
	/// index so the next cue can fire.
	/// </summary>
	private bool changed;
	/// <summary>
	/// Index of the next page to show, not of the page on screen: TextUpdate displays
	/// scenarios[currentLine] and then increments it, so a value of 12 means page 11 is visible. It
	/// is static, so other classes can read it, and Start resets it to 0.
	/// </summary>
	public static int currentLine;
	public GameObject obj;
	private Image image;
	public Sprite img1;
	public Sprite img2;
	public Sprite img3;
	public Sprite img4;
	/// <summary>
	/// Start replaces this with the AudioSource on this object, so a value set in the Inspector is
	/// not kept.
	/// </summary>
	public AudioSource se;
	public AudioClip allow;
	public AudioClip sword;
	/// <summary>
	/// Makes each flash-and-sound cue fire once. Every accepted click resets it, and the same click
	/// moves currentLine on, so a cue does not repeat.
	/// </summary>
	private bool played;





	void Start ()
	{
		se = GetComponent<AudioSource> ();
		currentLine = 0;
		// A nonzero Continue preference sets the music stage to 13 before the first page is shown.
		if (PlayerPrefs.GetInt ("Continue") != 0) {
			bgm_manager.progress = 13;
		}
		// Records this scene's name under LastSave each time the scene starts.
		PlayerPrefs.SetString ("LastSave", Application.loadedLevelName);

		image = obj.GetComponent<Image> ();
		// Pages are assigned by index. Indices 11, 15, 29, 40, 45, 51 and 63 to 70 are empty, and
		// these line up with the transition checks in Update.
		scenarios [0] = "アロンの目の前には、トワリアが二人いた。\n\nいや、そうではない。\n泥人形の姿が、寸分違わずトワリアの形を模していた。\n\nもはやそれは『人』であり、\n気味の悪い蠢きは身体の脈動へと変わっていた。\n\n青白い肌は徐々に赤みを帯びていき、それは全身に行き渡る。\n髪にコシが生まれる頃には呼吸を開始し、\nそれ･･････『トワリア』には明確に生命が宿っていた。";
		scenarios [1] = "「う、うぅ･･････」\n\n「お姉ちゃんっ！」\n\nアロンはすかさず新たに生まれ変わったトワリアへと詰め寄る。\n\n「さ、寒い･･････」\n\n泥から生まれた肉体は一糸纏わぬあられもない姿であり、\nいよいよ冷気が襲い始めるこの季節では当然の反応であった。";
		scenarios [2] = "アロンは自らのマントを剥ぐと、トワリアに被せた。\n\n「僕のことがわかる？僕だよ。アロンだよ。\nお姉ちゃんが身代わりになってくれたおかげで、\n何とか逃げられたんだ。だからお姉ちゃんも死なないで！」\n\n悲鳴に近い叫び声で捲くし立てる。\nトワリアはゆっくりと状態を起こし、今の状況の理解に努めた。";
		scenarios [3] = "「これは、どういうことだ？」\n\n目覚めてすぐ眩暈に襲われる。\n眼前には、自分の遺体。\n喉と心臓を貫かれ、息絶えている。\n\n「間違いない。私は確かに、ここで死んだのだ。\n全てを賭けた決闘をして、敗北を喫した」";
		scenarios [4] = "喉に違和感を覚えてむせる。\n出て来たのは、ぼろぼろとした土片であった。\n\nそして、気付く。\n目の前のアロンの姿が変わり果てていたことに。\n\nただ疲れている、というものではない。\n頭髪は色素を失い、\n目元にはクマが浮かび上がり、頬もこけている。\n気息奄々と呼ぶことが相応しい有様に、トワリアは声を失った。";
		scenarios [5] = "この状況から思い当たることは、たった一つしかない。\nそれも、最も最悪な事態であることに違いなかった。\n\n「アロン！」\n\nトワリアはアロンに掴みかかる。\n\n瞳には、怒りが篭っていた。";
		scenarios [6] = "「禁呪を使ったな！\nあれは絶対に使うなと、そう教えたはずだ！\n魔法なんかじゃない。命をやり取りする呪いなんだぞ！」\n\n「そんなこと、知ってるよ」\n\nアロンもまた、トワリアの無神経さに怒りを感じていた。";
		scenarios [7] = "「それでも僕はお姉ちゃんにいて欲しかったんだ！\nお姉ちゃんはいつもそうだ。\nそうやって人を気遣っているふりをして、\n自分のことしか考えてない」\n\n「アロン･･････」";
		scenarios [8] = "「残された人の気持ちを、考えたことがある？\nいつもいつも最前線で戦っていて、\n僕は一体どんな気持ちだったと思う？\n本当は一番平和を願っているのに、\nその手を血で汚して嘆くお姉ちゃんを、\n黙って見る事しか出来ない僕の気持ちを考えたことがあるの？」\n\nアロンは本気だった。\n今までの不平不満を、爆発させてしまっていた。\n涙をボロボロと零しながら訴えるアロンの様子を、\nトワリアは黙って見据えていた。";
		scenarios [9] = "「確かに、僕とお姉ちゃんに血の繋がりは無いよ。\nそれでも、僕たちは家族でしょ？」\n\n言い放たれた言葉は、トワリアの琴線に触れた。\nそれはかつて、\n自分が親友に対して言った言葉であったからであった。\n自分がどれほどまでにアロンを心配させていたのかを、\n今になってようやく気付く。\n気付いてしまえば、抑えることは出来なかった。\n\n「私が、間違っていた。アロンすまない･･････ごめんなさい」";
		scenarios [10] = "目頭が熱くなる。\n掴んでいた腕はアロンの背後へ。\n涙を見せぬようにと、全力いっぱいアロンを抱きしめた。\n\n「ただいま、アロン」\n\n「ひっぐ、おかえりなさい。トワリア」\n\n二人の抱擁は、二人が泣き止むまで続いた。";
		scenarios [11] = "";
		scenarios [12] = "装備を整えると、アロンの頭をくしゃりと撫でる。\n\n「少し出て来る。火を起こしてここで待っていてくれ」\n\n「やっぱり、行くの？」\n\n「あぁ」";
		scenarios [13] = "トワリアの覚悟は決まっていた。\n夜に馬車を引くことは危険である。\nそのため『重要な荷物』は駐留している人間が\n管理しているはずだ。\n\nトワリアはそれを取り戻さなければならない。\n\n「わかった、待ってる」\n\n「行ってくる」";
		scenarios [14] = "「ちょっと待って。馬を留めて置いたから、それを使って。\nそれから、水には気をつけてね」\n\n「所詮私は泥人形。水に浸かれば消えてしまう、か。\n精霊の加護も、もう受けられないのだな」\n\n「･･････うん」\n\nエルフの一族は数日に一度、水浴びをすることで精霊の加護を\n受ける儀式を行う。トワリアは既に人では無くなったという\n事実を実感し、奥歯を強く噛みしめた。";
		scenarios [15] = "";
		scenarios [16] = "「そろそろ交代の時間だ。お前もそろそろ休め」\n\n未だエルフの脅威は拭えない。\nいくら女王の首を取り、\n森を焼き払ったとしても、襲ってこない保証は無い。\n\n憎悪はネズミのようなものだ。\n一つ存在すれば、それは瞬く間に広がり革命を起こす。\n教団への反逆を恐れた司祭達は\n兵士の一部に残党処理と宴会を兼ねてキャンプを命じていた。";
		scenarios [17] = "「おいおい、まさか立ったまま寝てるのか？」\n\n肩を叩いたその時、見張りをしていた兵士は崩れ落ちた。\n\n「ほら、さっさとキャンプに戻って･･･････」";
		scenarios [18] = "嫌な予感がする。\n慎重に抱き起こすと、弓矢が一本、口に突き刺さっていた。\n\nあくびをした瞬間を狙ったというのか･･････？\nその疑問に解答は出ることはなく。\n小さな唸り声をあげる凶刃が頭を貫通し、\n重なるようにして崩れ落ちていく。\n\n誰も気付かぬままに影は忍び寄る。\n剥きだしの殺意を振りまきながら。";
		scenarios [19] = "トワリアは人間の様子を覗った。\nさすがに警備の人間が帰ってこないことに気がついたのか、\n皆武器を構えている。\n\n中にはふらついた足並みのものがあり、\n如何に飲み耽っていたかを理解させる。";
		scenarios [20] = "数は二、三十人といったところか。\n眠っている人間などを含めれば、倍以上はいるのかもしれない。\n\nとはいえ、トワリアにとってそんなことはどうでもよかった。\nどんな人数であっても、\n人間ではトワリア一人を殺すことは出来ない。\n\n同胞の恨みを晴らすことの出来る機会に気分が高鳴る。\n\nこんな気持ちは今まで感じたことは無く、\n生まれ出る心地よい感情は一部恐怖を孕むものであった。";
		scenarios [21] = "人間の本陣は突然の襲撃に対応できず、\n指揮系統は混乱してしまっていた。\n\nその後の結末など語る必要もなく。\n伝令は怯えながら主導者を頼った。\n\n「隊長！エルフです。単独で接近してきます！」\n\n「エルフ一人に何を怯えている。さっさと排除しないか！」";
		scenarios [22] = "「それが、剣も弓も効かなくて･･････」\n\n「馬鹿をいえ、エルフの亡霊だとでも言うのか」\n\n「亡霊（ゴースト）、か。悪くない響きだ」\n\n「ひっ･･････」\n\n隊長と呼ばれた豊かなあごひげの大柄な男が、\n腰を抜かして後ろ向けに倒れこむ。";
		scenarios [23] = "焚き火の照らす暗闇の向こう。\n\n金色の双眸が浮かび上がり、男を睨みつけていた。\n\n「貴様がここの責任者か？」\n\n下手なことをすれば殺される。\n鋭利な刃物のように研ぎ澄まされた声であった。";
		scenarios [24] = "「あぁ、今は、だがな。\n上位の指揮官は火を放った時からとっくに撤退済みだ。\n残念だったな」\n\n「そうか、ならば」";
		scenarios [25] = "逃げる機会を窺っていた伝令に向かって、トワリアは弓を放つ。\n鎧の隙間を正確に貫く矢は、一兵卒を死へと誘った。\n\n「ならば私が貴様達をどう扱おうと『教団』は気付かない訳か」\n\n「ままま待て！目的を聞こうじゃないか」\n\n「エメラルダ女王の行方を教えろ」\n\n「死んだよ。異端者の主格として首を落とされた」";
		scenarios [26] = "「待て、落ち着けって」\n\n「そんなことはわかっているっ！\nその死体をどうしたかを聞いている」\n\n「とっくに処分したよ。死体を残していても腐るだけだからな。\nただ、頭だけは残ってる。教団の城内でそいつを晒し挙げて\nエルフ討伐の勲章にするという話を聞いた」\n\n「まだ諸々の積荷は教団へ運んでいないだろう。案内しろ」";
		scenarios [27] = "「わかった。俺は傭兵上がりでな。\n正直教団には疑問を抱いていたんだ。案内はする。\nだから俺を殺さないと約束してくれ」\n\n「ふふっ。信じよう。よろしく頼む」";
		scenarios [28] = "表情を緩め、握手を要求する。\n男はそれに応じると、そのまま引っ張りあげられ、\n先を進むように促される。\nテントを出て慌てる兵士達に\n持ち場に戻るように指示を出す。\n\n男は兵士達の密集した場所を出ると、\n徐々に人気の無い方へと誘導をする。";
		scenarios [29] = "";
		scenarios [30] = "「本当にこっちなのか？」\n\n「あぁ、兵士達も場所は知らん。\n欲が出て手をだす輩がいると困るからな」\n\n「強欲な種族なのだな、人間というものは」\n\n「何があっても動かず、傍観しか出来ないエルフよりはマシさ」\n\n互いを罵りあうが、互いに否定をすることはしない。\n全て事実であるからだ。";
		scenarios [31] = "焼けた森の入り口の、\n少しだけ残った茂みに着くと、男は足を止めた。\n\n「この茂みに隠してある。兵士たちは全部焼けたと\n思っているだろうからな。さ、確認してくれ」\n\nトワリアは警戒をしながら歩みを進め、慎重に奥を覗き込む。\nもっとよく確認しようと、前かがみになった時であった。";
		scenarios [32] = "「死ねぇっ！」\n\n男が剣を抜き、トワリアの首を切り落とす。\nだが、ここで男には疑問が生じていた。\n\n人の首は、人間一人の膂力で落ちるものなのだろうか･･････？";
		scenarios [33] = "剣を振り切り、\nトワリアの首は茂みの中へと転がり落ちる。\n\n「満足したか？」\n\n声は、茂みの中から聞こえた。\n\nむくり、首の無いエルフは何かを掴むと起き上がり、\n男の方へ振り向く。";
		scenarios [34] = "「欲しかったのは私の首ではないぞ」\n\nトワリアは自らの首を正面へ向け、話し続ける。\n\n切断面から血液が滴ることは無く。\n代わりに覗くのはボロボロと零れ落ちる砂であった。\n\n「ひ、ひぃぃ。ば、化け物っ！」";
		scenarios [35] = "トワリアが首をあてがうと、\nぼこぼこと砂が流動し、再生を始める。\nやがてスーッと切断線が消え、元に戻ってしまう。\n\n最後に調子を確認するかのように首を二、三度程傾げた。\n\n「だがまぁ、嘘をついていたのは私もなんだ。最初から\nお前たち人間を生かして帰すつもりなんてなかった」";
		scenarios [36] = "「あああああああああっ！」\n\n乱暴な太刀筋で、男はトワリアに斬りかかる。\n腰の剣でそれを軽くいなしながら、トワリアは微笑んでいた。\n\n「大義名分ができてよかったよ。ありがとう」\n\n肉をさばくかのような鮮やかな手つきで、\nトワリアは男の右腕と左脚の腱を裂く。";
		scenarios [37] = "倒れこむ男の左手の甲に、\n落とした男の剣を止めとばかりに突き刺し、\n地面に縫い付けた。\n\n「意志を強く持て。\nそうすればもしかしたら生きていられるかもしれないぞ」\n\n「ぐあぁぁぁぁっ！痛ぇっ！痛ぇよぉ！\n助けてくれ、誰か、誰かぁっ！」\n\n「聞くぞ。女王の首はどこだ？」";
		scenarios [38] = "「兵士から一番離れたテントの中だ！\nその中に戦利品諸共入ってる！あぁ、腕も脚も痺れて動かせねぇ、\n早く、早く剣を抜いてくれぇ！」\n\n「嘘をついてるようには見えないな。\n正直はよいことだ。これからも精進するんだぞ」\n\nトワリアは笑顔で一言、\nじゃあなと言い残すと、男を放置して去っていく。";
		scenarios [39] = "「待てよ。話がちげーじゃねえか！\n頼む、助けてくれよぉっ！痛ぇ、痛ぇっ！」\n\n男は失血死するまで、ひたすらに助けを求めた。\n最後には喉も痛め、意味不明の狂乱した叫びとなっていた。";
		scenarios [40] = "";
		scenarios [41] = "元々脆弱な軍隊であった。\n\n聖樹の森への遠征は教団にとって都合のよくない人間や、\n失っても被害の無い兵士ばかりであったし、\nそれゆえに統率が取れている訳でもなかった。\n\nエルフという種族は、脈絡の無い唐突な襲撃を受け、\n指導者を殺害され、住処を焼かれたがために、\n絶滅してしまった。それだけのこと。";
		scenarios [42] = "エルフは長寿の代わりに生殖能力が低く、\n人口が数百人程度でしかなかったことも原因であった。\n兎にも角にも、終わりを迎えてしまったのである。\n\nだが、これだけは言える。\nエルフという種族は森での狩猟に長け、\n道具の扱いは巧みで聴覚や視覚も優れている。\nつまり、人間達に遅れをとる理由が無かった。\n\nそれが精密にエルフをコピーした泥人形だったとしても。";
		scenarios [43] = "油に火を放つ速さで、人間は駆逐された。\nたった一人、トワリアの手によって。\n\n命乞いに愉悦を浮かべ、苦悶の声に歓喜するその姿は、\nどこかで見た、緋色の悪魔にそっくりであった。\n\n「なるほど、ヴィトーだったな。\nあの男はこのようにして殺戮を楽しんでいたんだな」";
		scenarios [44] = "テントに篭って震える兵士達を見ると、松明でその住居を焼く。\n慌てて飛び出したところに、止めの一撃を加え、\n確実に息の根を止めていく。\n\n「これがお前達のしたことだ。地獄で炙られながら悔いればいい」\n\n容赦などするはずが無かった。\n\n殺しても殺しても、\n憤怒は止め処なくせりあがってくるのみで、\n決して満たされることは無くなっていた。";
		scenarios [45] = "";
		scenarios [46] = "鈴虫の音がよく響く頃、敵は皆姿を消していた。\nトワリアは昂ぶった感情を抑えながら、戦利品の倉庫を探す。\n\n集団のテントから離れた、無人のテント。\n男の証言に間違いは無かった。\nトワリアは中へ入り、物色を始める。";
		scenarios [47] = "それは程なくして見つかった。\n異様な臭いのするチェストが一つ。\n\n胸が締め付けられる思いがして、ほんの一瞬だけ、\nトワリアは開くのを躊躇った。\n\n「エメラルダ･･････」\n\nぎしっ。音を立てて覗くものは。\n見まごうことなき、親友の首。\nまるで眠っているかのように、柔かな顔つきであった。";
		scenarios [48] = "「最後まであなたは、人を信じることを止めなかったのですね」\n\nそっと抱き上げ、赤子を守るかのように包み込む。\nアロンの前で、泣くのは最後だと決めていたのに、\n感情は溢れ出ることを強要する。\n\n「泥人形に、涙など無いはずなのに」\n\nぱらぱらと、溢れ出るのは砂粒たち。\n雫は土へと代わっても、人としての感情は色褪せることはない。";
		scenarios [49] = "思い起こされるのは親友との思い出であった。\n親友は人を愛し、分かり合えると理想を語った。\n悪意の無い、無垢な笑顔の持ち主であった。\n\n少しお転婆なところもあり、\n時々勉強を抜け出しては泉へ走り、得意な笛を吹いて見せた。\n\n子を身篭れば包容力を身につけ、\n誰からも慕われる女王様となっても、\n私を友と呼ぶことを止めず、最後まで私を気遣ってくれていた。";
		scenarios [50] = "感謝など、してもし尽くすことはできない。\nそれでも、彼女の恩に報いるとすれば。\n\n「貴方の遺志は、私が守ります。だからどうか、安らかな眠りを」\n\nしばしの黙祷を捧げ、トワリアは踵を返す。\n\n自らの心血を捧げた、主の下へと。";
		scenarios [51] = "";
		scenarios [52] = "「トワリア？おかえりなさい！」\n\n馬の蹄の音に気がつき、アロンは努めて明るく帰還を迎える。\n\n「あぁ、ただいま」\n\nぼんやりと眺めるような視線を向けるアロンを、\nトワリアは異常だと察する。\n\n「アロン。まさか、目が･･････」";
		scenarios [53] = "「見えていないわけじゃないよ。\nぼんやりとだけど、トワリアの輪郭はわかるんだ」\n\nこれが代償。\nトワリアは禁呪の重みを思い知らされる。\n\n「上等だよ。これからは私が眼になってあげよう」\n\n目線を合わせるように屈みこみ、優しく頬を撫でる。";
		scenarios [54] = "「プレゼントがあるんだ。これを」\n\n言うが早いか、\nトワリアはネックレスを取り出すと、アロンの首にかける。\n\n「これは、女王のペンダント？」\n\n「それは違うな。エルフが君一人になった今、女王は崩御した。\nこれは、ただの首飾りだ」";
		scenarios [55] = "「やっぱり、ママは･･････」\n\n「すまない」\n\n「ううん、大丈夫。薄々気付いてはいたから。\n･･････だけど少しだけ、後ろを向いてもらっても、いいかな」\n\n「丁度私は自分の墓穴を掘らなければならなくてな。\n何かあったら、いつでも声をかけてくれ」\n\n「･･･････うんっ！」";
		scenarios [56] = "それからしばらくは、土の掘る音だけが淡々と響いていた。\n\n自分自身を埋葬するという奇妙な感覚に捕らわれながら、\n時折聞こえてくるか細い泣き声を、\nトワリアは聞かなかったことにした。";
		scenarios [57] = "太い木の棒を縄で束ねただけの十字架を立てた時点で、\nアロンはお手伝いを持ちかけてきた。\n\n「そうだな、なら祈ってくれ。\n母とその従者が、穏やかに過ごせるようにと」\n\n「でも、お姉ちゃんはまだ死んでない」\n\n「いや、私は死んだのだ。\n自然との触れ合いを親しみ、温厚だったトワリアは、もういない。\n今ここに立っているのはただの亡霊だ」";
		scenarios [58] = "「勝手に消えたりしないよね？」\n\n「もちろんだとも。\n私はアロンの影として、運命を共にすることを誓おう」\n\n「ありがとう。僕は願うよ。\nママとその『親友』が、いつまでも仲良くあり続けますように」\n\n手向けの花すらない、簡素な葬儀であったが、\nトワリアの心は満ち足りていた。";
		scenarios [59] = "「全てが終わったら、仲間の皆の墓も作ろう。\n何年、何十年かかっても、きっとだ」\n\n「これからどうするの？」\n\n「教団を、潰す」\n\n「それは、人間全てと敵対するってこと？」";
		scenarios [60] = "「それは違う。人間の中にも叛意を持つ者はいるだろう。\nまた、亜人種には人間を快く思っていないも者もいる。\n反逆を起こすのだ。それらの者を束ねて」\n\n「復讐、か。長い道のりだね」\n\n「あぁ。もちろんアロンが望むのなら穏便に暮らす生き方でも\n構わない。私は君の永遠の従者だ」";
		scenarios [61] = "「ううん、やろう。\n僕に何が出来るかはわからないけど、いっぱい頑張るから」\n\nアロンにも暗い感情は存在した。\nヴィトー。クラリス。\nトワリアを殺めた彼らを、絶対に許さないと内に決めていた。\nそしてトワリアに賛同したのは、戦場に向かえば\n彼らが戦場にいるだろうことが予想できたからであった。";
		scenarios [62] = "「参りましょう、我が主よ」\n\n「うん」\n\nトワリアはアロンの小さな手を引き、馬に乗せる。\n\n夜明けの頃には、\n二人の姿は既にこの荒野から消え去っていた。";
		scenarios [63] = "";
		scenarios [64] = "";
		scenarios [65] = "";
		scenarios [66] = "";
		scenarios [67] = "";
		scenarios [68] = "";
		scenarios [69] = "";
		scenarios [70] = "";
		// Shows page 0 and leaves currentLine at 1.
		TextUpdate ();
	}


	void Update ()
	{
		// Input is ignored during a transition and after the last page, that is, once currentLine
		// reaches scenarios.Length.
		if (!wating) {
			if (currentLine < scenarios.Length) {
				if (Input.GetMouseButtonDown (0) || Input.GetKeyDown (KeyCode.Return)) {
					// Drops a still-pending automatic TextUpdate scheduled by a changeImage
					// method, so a click during that delay advances one page instead of two.
					CancelInvoke ("TextUpdate");
					played = false;
					// Example: after page 10 is read, currentLine is 11. The click shows the empty
					// page 11 under a fade and currentLine becomes 12. Two seconds later
					// changeImage sets img2 and schedules page 12 for another 2 seconds on.
					if (currentLine == 11) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("changeImage", 2f);
					} else if (currentLine == 15) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("changeImage3", 2f);
					} else if (currentLine == 29) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("changeImage4", 2f);
					} else if (currentLine == 40) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("changeImage3", 2f);
					} else if (currentLine == 45) {
						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						// This transition waits only 1 second before the sprite swap; the others
						// wait 2.
						Invoke ("changeImage3", 1f);
					} else if (currentLine == 51) {

						wating = true;
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("changeImage4", 2f);

					} else if (currentLine == 63) {
						// wating stays false here, so input is still read during the 2 seconds
						// before the scene loads. Each click shows the next empty page until
						// currentLine reaches scenarios.Length.
						FadeScript.fading = true;
						TextUpdate ();
						Invoke ("moveScene", 2f);

					} else {
						TextUpdate ();
					}
				}
			}
			// Music cues are checked every frame but only when no transition is pending, and the
			// else-if chain applies at most one branch per frame. Flagged cues write
			// bgm_manager.progress only on the first frame at their index; unflagged ones rewrite
			// it on every frame at theirs.
			if (currentLine == 13 && !changed) {
				bgm_manager.progress = 15;
				changed = true;
			} else if (currentLine == 14) {
				// Clears the flag once page 13 is on screen so a later flagged cue can fire.
				changed = false;
			} else if (currentLine == 7) {
				//固定
				bgm_manager.progress = 1;

			} else if (currentLine == 31 && !changed) {
				//森に向かう
				bgm_manager.progress = 17;
				changed = true;
			} else if (currentLine == 41) {
				//17の終わり
				bgm_manager.progress = 1;
				// Unflagged: progress is rewritten to 1 on every frame while currentLine is 41,
				// and changed is cleared so the cue at 47 can fire.
				changed = false;
			} else if (currentLine == 47 && !changed) {
				//倉庫の部分
				bgm_manager.progress = 19;
				changed = true;
			} else if (currentLine == 48) {
				changed = false;
			} else if (currentLine == 60 && !changed) {
				// This cue sets changed, and nothing later in this class clears it.
				bgm_manager.progress = 17;
				changed = true;
			}
		}
		// Runs every frame, even during transitions. When currentLine is 26 (page 25 on screen) it
		// raises FlashScript.flash and plays the allow clip once.
		if (currentLine == 26 && !played) {
			FlashScript.flash = true;
			se.clip = allow;
			se.Play ();
			played = true;
		}
		// The same once-only cue with the sword clip, when page 32 is on screen.
		if (currentLine == 33 && !played) {
			FlashScript.flash = true;
			se.clip = sword;
			se.Play ();
			played = true;
		}
		// Reapplied every frame: the scale is 1.5 while img2 is shown and 1.1 for any other
		// sprite.
		if (image.sprite == img2) {
			image.transform.localScale = new Vector3 (1.5f, 1.5f, 1f);
		} else {
			image.transform.localScale = new Vector3 (1.1f, 1.1f, 1f);
		}
	}



	/// <summary>
	/// Invoked 2 seconds after the final transition click.
	/// </summary>
	void moveScene ()
	{
		Application.LoadLevel ("5_endroll");
	}

	/// <summary>
	/// Ends a transition: it shows img2 and clears the fade and the input block. It then schedules
	/// the next page 2 seconds later unless a click cancels it first.
	/// </summary>
	void changeImage ()
	{
		image.sprite = img2;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Same steps as changeImage, with img1.
	/// </summary>
	void changeImage2 ()
	{
		image.sprite = img1;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Same steps with img3; Update schedules it after pages 15, 40 and 45.
	/// </summary>
	void changeImage3 ()
	{
		image.sprite = img3;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Same steps with img4; Update schedules it after pages 29 and 51.
	/// </summary>
	void changeImage4 ()
	{
		image.sprite = img4;
		FadeScript.fading = false;
		wating = false;
		Invoke ("TextUpdate", 2f);
	}

	/// <summary>
	/// Shows the page at currentLine and advances the index. It does no bounds check, so
	/// currentLine must be below scenarios.Length; Update checks this before each click-driven
	/// call.
	/// </summary>
	void TextUpdate ()
	{
		uiText.text = scenarios [currentLine];
		currentLine += 1;
	}

}
