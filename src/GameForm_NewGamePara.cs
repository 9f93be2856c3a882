/*
 * Fills the static game tables for a fresh game through one fixed sequence of Add helper calls:
 * maps, domains, craft items, buildings with their shop settings and extra objects, jobs, shopping
 * streets, residents, tour groups, speech-bubble frames and face/body frames. All of it runs
 * inside the single static method NewGamePara, which writes only static members, so the results
 * are shared by every GameForm and by any code that reads those statics. Several tables are
 * preceded by an assignment to a counter or mode field (MapFieldMax, KentikuMax, KentikuAdFormX,
 * SenmonMax, FukiMax, BodyFaceMax), and these assignments sit between the calls they belong to, so
 * moving a call across one changes the state it is made under. Later tables refer back to earlier
 * ones by number: building parameters, shopping streets and tour groups reuse ids given to
 * buildings and residents. The speech-bubble layout depends on MyFormBase.Jp(), and the method
 * ends by resetting every ObjecSound slot.
 */

namespace form {
	public partial class GameForm : MyFormBase {
		/// <summary>
		/// new game parameters
		/// </summary>
		public static void NewGamePara() {
			// Only slot 1 of PaintMode is written here; every other slot keeps whatever value it
			// held before this method ran, since nothing in NewGamePara clears the array.
			PaintMode[1] = 1;

			// The four KenkyuPoint entries are written as a block and add up to 30 + 25 + 25 + 20
			// = 100; each is a separate literal, so changing one does not adjust the others.
			KenkyuPoint[0] = 30;
			KenkyuPoint[1] = 25;
			KenkyuPoint[2] = 25;
			KenkyuPoint[3] = 20;
			
			// MapFieldMax is zeroed right before the AddMap calls, so whatever value an earlier
			// game left there does not carry into these five calls.
			MapFieldMax = 0;
			// Map ids are 0, 1, 2, 5 and 6; ids 3 and 4 are never added here, so code that walks
			// maps by id cannot assume a contiguous range. Every map passes 2 as its second
			// argument.
			AddMap(0, 2, "へいぼんノ国", "盆地が広がる標準的なマップ");
			AddMap(1, 2, "やまたにノ国", "美しい山脈が広がる高原マップ");
			AddMap(2, 2, "うみかわノ国", "綺麗な湾岸が広がるマップ");
			// The description strings for ids 5 and 6 call them dummy maps for map testing, yet
			// they pass the same second argument as ids 0 to 2, so nothing in these calls sets
			// them apart from the playable maps.
			AddMap(5, 2, "ｾｲｻｰｸﾀｳﾝ", "ﾏｯﾌﾟテスト用に存在するﾀﾞﾐｰ");
			AddMap(6, 2, "ﾖﾐｺｰﾐﾀｳﾝ", "ﾏｯﾌﾟテスト用に存在するﾀﾞﾐｰ");
			
			// Domain ids run 0 to 7 with no gaps. Row 0 is named ダミー and has 0 in the two numbers
			// before the last; from row 1 (4000000) to row 7 (30000) the last argument only falls,
			// so row order here is also the order of that value.
			AddHan(0, 2, "ダミー", 0,   0,  18);
			// Rows 1 to 5 pass 1 as the second argument while rows 0, 6 and 7 pass 2; that flag is
			// the only thing in these calls that divides the two groups.
			AddHan(1, 1, "幕府", 116, 28,  4000000);
			AddHan(2, 1, "前田", 1,   17,  1000000);
			AddHan(3, 1, "毛利", 4,   28,  600000);
			AddHan(4, 1, "島津", 11,  28,  300000);
			AddHan(5, 1, "石田", 30,  29,  100000);
			AddHan(6, 2, "松平",   102, 17,  80000);
			AddHan(7, 2, "伊達",   105, 28,  30000);
			
			// Craft-item rows: the first argument is the item id and the number right after the
			// name repeats it, from 0 and 0 here to 39 and 39 at the end. The two numbers after
			// the price are 0 in every row, and among the last seven numbers only ids 0 to 3 hold
			// any non-zero value; every later row leaves all seven at 0. Only ids 0 to 2 pass 2 as
			// the second argument.
			AddKougei(0,  2, "ガラスの風鈴",   0, 400,   0, 0, 0, 0, 2, 12, 10,  8,  10,  2,  0, 0, 0, 0,  0, 0, 6);
			AddKougei(1,  2, "銀のソロバン",   1, 500,   0, 0, 0, 0, 3, 12,  5, 12,  10,  2,  3, 0, 0, 0,  0, 8, 0);
			AddKougei(2,  2, "松の盆栽",       2, 600,   0, 0, 0, 0, 0,  8,  8,  8,   8,  8,  0, 0, 0, 0,  0, 5, 0);
			// From id 3 on, the pair after the two zeros holds values such as 90, 70 or 80, 80,
			// while ids 0 to 2 pass 0, 0 there.
			AddKougei(3,  1, "金の印篭",       3, 800,   0, 0, 90,70, 1,  2, 10,  10, 10, 10, 0, 0, 0, 0, 30, 0, 0);
			AddKougei(4,  1, "金のソロバン",   4, 1000,  0, 0, 80,80, 3,  2, 10,  10, 10,  0, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(5,  1, "エレキテル",     5, 1200,  0, 0, 70,50, 2,  2,  2,  10, 10, 10, 0, 0, 0, 0,  0, 0, 0);
			
			// In the sword rows 10 to 12 the price and the pair step in equal amounts: 800, 1600,
			// 2400 (1, 2 and 3 times 800) with 30/30, 60/60 and 90/90.
			AddKougei(6,  1, "美しい木刀",     6, 250,   0, 0, 30,50, 1,  2, 10,  0,  10, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(7,  1, "よろいかぶと",   7, 800,   0, 0, 20,40, 1, 10, 2,  2,  2, 10,  0, 0, 0, 0,  0, 0, 0);
			AddKougei(8,  1, "火縄銃",         8, 850,   0, 0, 30,40, 2,  2, 10, 2,  2, 10,  0, 0, 0, 0,  0, 0, 0);
			AddKougei(9,  1, "西洋拳銃",       9, 1300,  0, 0,40,60, 2,  2,  2,  3,  4, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(10, 1, "名刀まさむね",  10, 800,   0, 0, 30,30, 1,  2,  2,  4,  5, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(11, 1, "名刀よしむね",  11, 1600,  0, 0, 60,60, 1,  3,  3,  5,  6, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(12, 1, "名刀まさよし",  12, 2400,  0, 0, 90,90, 1,  5,  5,  6,  7, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(13, 1, "うるしの箸",    13, 250,   0, 0,  0, 0, 0, 10,  8, 10,  5,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(14, 1, "うるし茶碗",    14, 650,   0, 0,40,40, 0, 10,  8, 10,  5,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(15, 1, "箱根細工",      15, 550,   0, 0, 30,20, 2,  2,  6,  6, 10,  3, 0, 0, 0, 0,  0, 0, 0);
			
			AddKougei(16, 1, "有田焼",        16, 500,   0, 0,  0, 0, 0, 10, 10, 10,  3,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(17, 1, "輪島塗",        17, 600,   0, 0,  0, 0, 0, 10,  5,  6, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(18, 1, "江戸切子",      18, 1200,  0, 0, 30,60, 0, 10, 10, 10,  5,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(19, 1, "南部鉄器",      19, 1300,  0, 0, 20,60, 2,  8,  8,  7,  5,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(20, 1, "西陣織",        20, 1500,  0, 0,  0,70, 2,  2,  4,  8,  8,  2, 0, 0, 0, 0,  0, 0, 0);
			
			AddKougei(21, 1, "絹のふんどし",   21, 250,   0, 0,  0, 0, 1,  2,  6,  6, 10,  5, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(22, 1, "絹のむねあて",   22, 1200,  0, 0, 60,80, 3,  2,  4,  6, 10,  7, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(23, 1, "おにがわら",     23, 850,   0, 0,  0,30, 2,  2,  6,  8, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(24, 1, "かすていら",     24, 500,   0, 0,  0, 0, 0, 10, 10,  8,  4,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(25, 1, "ほらがい",      25, 1000,  0, 0,  0, 0, 0,  2,  4,  6,  2, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(26, 1, "お琴",        26, 1200,  0, 0,  0, 0, 3,  2,  6,  6, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(27, 1, "月琴",        27, 1500,  0, 0,  0,40, 3,  2,  6,  6, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(28, 1, "山水画",       28, 1800,  0, 0,  0,50, 2,  6,  3,  8, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(29, 1, "虎の屏風",    29, 2000,  0, 0, 30,60, 3,  8,  4, 10, 10,  6, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(30, 1, "日本地図",    30, 1200,  0, 0, 20,20, 1,  2,  2,  6, 10, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(31, 1, "戦術の書",    31, 1200,  0, 0, 20,50, 1,  2,  0,  2, 10, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(32, 1, "解体新書",    32, 1800,  0, 0, 30,40, 3,  0,  0,  4, 10, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(33, 1, "万国公法",    33, 2100,  0, 0,  0, 0, 3,  2,  5,  8, 10, 10, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(34, 1, "鳥獣戯画",    34, 2800,  0, 0, 40,80, 2,  4,  6,  6, 10,  2, 0, 0, 0, 0,  0, 0, 0);
			
			AddKougei(35, 1, "熊の置物",    35, 1200,  0, 0,  0, 0, 0,  6, 10,  6, 10,  3, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(36, 1, "龍の置物",    36, 1500,  0, 0, 40,60, 2,  8, 10,  8, 10,  4, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(37, 1, "雛人形",      37, 2100,  0, 0, 60,70, 2, 10, 10,  9, 10,  5, 0, 0, 0, 0,  0, 0, 0);
			AddKougei(38, 1, "五月人形",    38, 2500,  0, 0, 80,80, 3, 10, 10, 10, 10,  6, 0, 0, 0, 0,  0, 0, 0);
			// Id 39 is the last item and the only one whose five numbers after the small flag
			// value are all 10.
			AddKougei(39, 1, "カイロ人形",   39, 3333,  0, 0, 90,90, 0, 10, 10, 10, 10, 10, 0, 0, 0, 0,  0, 0, 0);

			// KentikuMax is cleared before the first AddKentiku call, so the building list starts
			// from the same counter value on every new game.
			KentikuMax = 0;
			// KentikuAdFormX starts at 0 and is reassigned to 1 and then 2 further down, splitting
			// the building rows into three consecutive groups; a row moved across one of those
			// assignments is added under a different KentikuAdFormX value.
			KentikuAdFormX = 0;
			// The first argument of each building row is a building id, not a running index, so
			// ids come out of order (121, 2, 123, 125, ...). AddKenPara and AddSenmon below refer
			// to buildings by this number. The final argument is either string.Empty or a short
			// description text.
			AddKentiku(121, "あぜ道", 20, 3, 10, 6, 0, 0, 0, -6,  0, 1, 60, 29, 29, 0, 0, 0, 80, 0,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(2, "破壊", 0, 3, 10, 6, 0, 0, 0, -2,  0, 1, 60, 29, 29, 0, 0, 0, 80, 0,  0, 0,  0, 0, 0, 0, string.Empty);
			// 木造通路 and 石畳通路 pass 1 as the second number after the name, where あぜ道 and 破壊 pass 3,
			// and they fill the three values after 100 (20, 20, 10 and 30, 30, 10) that the first
			// two rows leave at 0.
			AddKentiku(123, "木造通路", 45, 1, 0, 6, 0, 0, 0, -8,  0, 1, 60, 29, 29, 0, 0, 0, 100, 0,  20, 20,  10, 0, 0, 0, string.Empty);
			AddKentiku(125, "石畳通路", 35, 1, 0, 6, 0, 0, 0, -15,  0, 1, 60, 29, 29, 0, 0, 0, 100, 0,  30, 30,  10, 0, 0, 0, string.Empty);

			AddKentiku(120, "じゃり道", 60, 1, 0, 6, 0, 0, 0, -5,  0, 1, 60, 29, 29, 0, 0, 0, 80, 10,  10, 30,  40, 0, 0, 0, string.Empty);
			AddKentiku(124, "芝生", 90, 1, 0, 6, 0, 0, 0, -9,  0, 1, 60, 29, 29, 0, 0, 0, 80, 30,  0, 30,  30,  0, 0, 0, string.Empty);
			AddKentiku(47, "入居募集", 10, 3, 50, 6, 0, 0, 0, 28,  4, 1, 60, 35, 20, 0, 0, 0, 80, 20,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(50, "商品問屋", 300, 1, 80, 3, 4, 0, 7, 61,  5, 1, 60, 70, 55, 0, 0, 100, 80, 0,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(98, "高層問屋", 12, 1, 100, 3, 6, 0, 7, 80,  4, 1, 60, 100, 85, 0, 0, 150, 10,  0, 0, 20,  0, 0, 0, 0, string.Empty);
			AddKentiku(35, "蔵", 120, 1, 40, 3, 2, 0, 3, 16,  4, 1, 60, 54, 39, 0, 0, 100, 80, 20,  0, 0, 0,  0, 0,  0, string.Empty);
			// The 畑 row (id 49) has 2000 and 180 where most rows hold 80 and 0, and -16 further
			// on; id 49 also gets the only AddKenPara row below whose fourth argument is not 0.
			AddKentiku(49, "畑", 95, 3, 60, 5, 1, 0, 6, -18,  5, 1, 60, 37, 0, 0, 0, 0, 2000, 180,  0, 0,  0, -16,  0, 0, string.Empty);
			AddKentiku(12, "池", 200, 1, 0, 6, 0, 0, 0, -3,  5, 1, 60, 29, 29, 0, 0, 0, 80, 60,  60, 60, 60, 0, 0, 0, string.Empty);
			// Ids 14 and 15 pass identical numbers; only the id and the name tell the raise and
			// lower tools apart.
			AddKentiku(14, "土地上昇", 10, 1, 0, 6, 0, 0, 0, -4,  0, 1, 60, 29, 29, 0, 0, 0, 80, 0,  0, 0, 0, 0, 0, 0, string.Empty);
			AddKentiku(15, "土地下降", 10, 1, 0, 6, 0, 0, 0, -4,  0, 1, 60, 29, 29, 0, 0, 0, 80, 0,  0, 0, 0, 0, 0, 0, string.Empty);
			AddKentiku(18, "草花", 30, 1, 10, 6, 1, 0, 5, -12,  5, 1, 60, 32, 17, 0, 0, 0, 80, 60,  29,  0,  0, 0, 0, 0, string.Empty);
			AddKentiku(22, "鳥居", 200, 1, 50, 3, 2, 0, 2, 3,  4, 1, 60, 60, 45, 0, 1, 100, 80, 20,  0, 0,  0, 0, 0, 0, string.Empty);
			// 井戸 (id 33) is one of the rows with 1 as the second-to-last number, along with 半鐘,
			// 庭園, 砲台 and several level-2 buildings; id 33 is also the first AddKenPara row below.
			AddKentiku(33, "井戸", 120, 1, 30, 0, 1, 0, 2, 14,  4, 1, 60, 48, 33, 0, 0, 100, 80, 20,  15, 0, 0, 0, 1, 0, "民のライフラインとして大切");
			AddKentiku(21, "関所", 300, 1, 30, 4, 2, 0, 2, 2,  4, 1, 60, 60, 45, 0, 1, 100, 80, 20,  0, 0,  0, 0, 0, 0, string.Empty);

			// The plant rows from here to バナナの木 share one layout: 5 as the fourth number after the
			// name, 5 again three numbers later, then -12 or -14 and 5. They differ mainly in the
			// first number after the name and in the two values after 80.
			AddKentiku(6, "森林", 35, 3, 10, 5, 0, 0, 5, -12,  5, 1, 60, 51, 32, 0, 0, 0, 80, 0,  111, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(130, "つつじ", 60, 1, 12, 5, 0, 0, 5, -12,  5, 1, 60, 32, 17, 0, 0, 0, 80, 0,  29, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(139, "ひまわり", 40, 1, 8, 5, 0, 0, 5, -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 0,  162, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(140, "あじさい", 40, 1, 8, 5, 0, 0, 5, -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 60,  162, 0,  0, 0, 0, 0, "夏に色とりどりの花が咲く");
			AddKentiku(7, "柿の木", 60, 1, 15, 5, 0, 0, 5,  -12,  5, 1, 60, 51, 36, 0, 0, 0, 80, 120,  111, 0,  0,  0, 0, 0,  "秋には立派な実をつける");
			AddKentiku(137, "梅", 80, 1, 23, 5, 0, 0, 5, -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 180,  61, 0,  0, 0, 0, 0, "春に人々の目を楽しませてくれる");
			AddKentiku(132, "竹林", 90, 1, 15, 5, 0, 0, 5, -14,  5, 1, 60, 50, 35, 0, 0, 0, 80, 0,  144, 0,  0, 0, 0, 0, "おいしいタケノコが獲れることも");
			AddKentiku(135, "大きな岩", 150, 1, 12, 5, 0, 0, 5, -14,  5, 1, 60, 32, 17, 0, 0, 0, 80, 0,  61, 0,  0, 0, 0, 0, "趣きのある岩石");
			AddKentiku(131, "松の木", 180, 1, 18, 5, 0, 0, 5, -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 60,  61, 0,  0, 0, 0, 0, "秋には根本にまつたけが出現");
			AddKentiku(138, "かえで", 120, 1, 16, 5, 0, 0, 5, -12,  5, 1, 60, 51, 36, 0, 0, 0, 80, 180,  111, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(136, "やなぎの木", 130, 1, 18, 5, 0, 0, 5, -14,  5, 1, 60, 51, 36, 0, 0, 0, 80, 0,  93, 0,  0, 0, 0, 0, "幽霊が出るとの情報も");
			AddKentiku(133, "イチョウ", 150, 1, 20, 5, 0, 0, 5, -12,  5, 1, 60, 51, 30, 0, 0, 0, 80, 60,  111, 0,  0, 0, 0, 0, "秋に紅葉を感じさせる");
			AddKentiku(9, "さくら", 200, 1, 25, 5, 0, 0, 5,  -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 0,  61, 0,  0,  0, 0, 0, "春には立派な花が乱れ咲く");
			AddKentiku(134, "バナナの木", 300, 1, 30, 5, 0, 0, 5,  -12,  5, 1, 60, 50, 35, 0, 0, 0, 80, 120,  61, 0,  0,  0, 0, 0, "舶来の不思議な黄色い実をつける");

			// The housing rows that follow (ほったて小屋 to ソフ子ハウス) all pass 6 as the fourth number
			// after the name and 1 as the seventh, and their third number rises 50, 65, 65, 80,
			// 100, 120, 140, 160, 180, 200 in list order.
			AddKentiku(82, "かかし", 80, 1, 12, 0, 2, 0, 5,  0,  4, 1, 60, 37, 22, 0, 0, 150, 80, 0,  0, 20,  0, 0, 0, 0, "畑の周囲にあると相性アップ");
			AddKentiku(23, "半鐘", 160, 1, 20, 3, 5, 0, 5,  4,  4, 1, 60, 60, 45, 0, 0, 100, 80, 20,  0, 0,  0, 0, 1, 0, "地震や火事を防ぎやすい");
			AddKentiku(38, "ほったて小屋", 20, 1, 50, 6, 0, 0, 1,  19,  4, 1, 60, 40, 25, 0, 0, 100, 80, 30,  0, 0, 0, 0, 0, 0, string.Empty);
			AddKentiku(24, "わらぶき小屋", 20, 1, 65, 6, 0, 0, 1, 5,  4, 1, 60, 46, 31, 0, 0, 100, 80, 40,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(99, "わらぶき御殿", 12, 1, 65, 6, 0, 0, 1, 81,  4, 1, 60, 48, 33, 0, 0, 150, 80, 44,  0, 20, 0, 0, 0, 0, string.Empty);
			AddKentiku(100, "木造住居", 20, 1, 80, 6, 0, 0, 1, 82,  5, 1, 60, 50, 35, 0, 0, 100, 80, 48,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(75, "お屋敷", 20, 1, 100, 6, 0, 0, 1, 56,  5, 1, 60, 54, 39, 0, 0, 100, 80, 50,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(76, "金閣寺", 20, 1, 120, 6, 0, 0, 1, 57,  5, 1, 60, 60, 45, 0, 0, 100, 80, 60,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(90, "三重塔", 12, 1, 140, 6, 0, 0, 1, 72,  4, 1, 60, 91, 76, 0, 0, 150, 80, 70,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(77, "小さな城", 20, 1, 160, 6, 0, 0, 1, 58,  5, 1, 60, 65, 50, 0, 0, 100, 80, 65,  0, 0,  0, 0, 0, 0, string.Empty);
			AddKentiku(84, "カイロ小屋", 12, 1, 180, 6, 0, 0, 1, 66,  4, 1, 60, 46, 31, 0, 0, 150, 80, 80,  0, 20,  0, 0, 0, 0, string.Empty);
			AddKentiku(101, "ソフ子ハウス", 20, 1, 200, 6, 0, 0, 1, 83,  5, 1, 60, 70, 55, 0, 0, 100, 80, 100,  0, 0,  0, 0, 0, 0, string.Empty);

			// Every AddKentiku call from here to the next assignment runs with KentikuAdFormX
			// equal to 1; all earlier rows ran with 0.
			KentikuAdFormX = 1;		// LEVEL1商店

			// The shop rows mostly pass 2 as the seventh number after the name, where the housing
			// rows pass 1 and the plant rows pass 5.
			AddKentiku(20, "よろず屋", 100, 1, 50, 1, 3, 0, 2, 1,  4, 1, 60, 47, 32, 0, 0, 100, 80, 20, 0, 0, 0, 0, 0, 0, "生活に便利な商品を販売");
			AddKentiku(61, "大店", 200, 1, 150, 0, 5, 0, 2, 43,  5, 1, 60, 60, 45, 0, 0, 100, 80, 0, 0, 0, 0, 0, 0, 0, "現代のデパート");
			AddKentiku(66, "寿司屋", 160, 1, 80, 0,  3, 0, 2, 44,  5, 1, 60, 50, 35, 0, 0, 100, 80, 20,  0, 30, 10, 0, 0, 0, "手軽に食べられる");
			AddKentiku(51, "うどん屋", 80, 1, 40, 0, 2, 0, 2, 32, 5, 1, 60, 48, 33, 0, 0, 100, 80, 15, 15, 0, 0, 0, 0, 0, "こねたての麺で栄養も豊富");
			AddKentiku(52, "そば屋", 80, 1, 40, 0, 2, 0, 2, 33, 5, 1, 60, 60, 45, 0, 0, 100, 80, 15, 0, 15, 0, 0, 0, 0, "庶民の好物");
			AddKentiku(53, "おしるこ屋", 100, 1, 50, 0, 2, 0, 2, 34, 5, 1, 60, 60, 45, 0, 0, 100, 80, 10, 0, 0, 0, 0, 0, 0, "女性に大人気");
			AddKentiku(56, "居酒屋", 150, 1, 80, 3, 4, 0, 2, 38, 5, 1, 60, 60, 45, 0, 0, 100, 80, 0, 20,  20, 0, 0, 0, 0, "米から醸造されたお酒を販売");
			AddKentiku(57, "着物屋", 350, 1, 120, 2,  5, 0,  2, 39, 5, 1, 60, 61,  46,  0, 0, 100, 80, 0, 20,  30, 10, 0, 0, 0, "上質な織物から綺麗な小物を販売");
			AddKentiku(39, "おでん屋台", 80, 1, 35, 0, 2, 0, 2, 20,   4, 1, 60, 42, 27, 0, 0, 100, 80, 20, 0, 0, 5, 0, 0, 0, "手軽に立ち寄れる");
			AddKentiku(40, "行商の屋台", 80, 1, 40, 0, 2,  0 , 2, 21 , 4, 1 , 60 , 39 , 24 , 0 , 0 , 100 , 80 , 20 , 0 , 0 , 0 , 0 , 0 , 0, "近隣の藩で収穫された新鮮な野菜");
			AddKentiku(59, "八百屋", 80, 1, 50, 0, 3, 0, 2, 41,  5, 1, 60, 54, 39, 0, 0, 100, 80, 10, 0, 0, 10, 0, 0, 0, string.Empty);
			AddKentiku(60, "お米屋", 120, 1, 100, 0, 4, 0, 2, 42,  5, 1, 60, 60, 45, 0, 0, 100, 80, 20, 0, 0, 10, 0, 0, 0, string.Empty);
			AddKentiku(68, "てんぷら屋", 140, 1, 120, 0, 3, 0, 2, 49,  5, 1, 60, 55, 40, 0, 0, 100, 80, 30, 0, 0, 5, 0, 0, 0, "江戸前の魚を油であげた");
			AddKentiku(69, "饅頭屋", 50, 1, 40, 0, 3, 0, 2, 50,  5, 1, 60, 47, 32, 0, 0, 100, 80, 10, 20, 0, 5, 0, 0, 0, "観光客にも人気");
			AddKentiku(70, "銭湯", 130, 1, 80, 3, 3, 0, 2, 51, 5, 1, 60, 55, 40, 0, 0, 100, 80, 5, 0,  0, 20, 0, 0, 0, "日ごろの疲れが取れ社交場の一面も");
			AddKentiku(85, "おけ屋", 80, 1, 40, 1, 2, 0, 2, 67,  4, 1, 60, 60, 45, 0, 0, 150, 80, 0, 5, 20, 10, 0, 0, 0, "お風呂や台所に欠かせない商品");
			AddKentiku(89, "花火屋", 250, 1, 150, 1, 5, 0, 2, 71,  4, 1, 60, 51, 36, 0, 0, 150, 80, 0, 0, 20, 0, 0, 0, 0, string.Empty);
			AddKentiku(37, "団子屋", 60, 1, 50, 0, 4, 0, 2, 18, 4, 1, 60, 60, 45, 0, 0, 100, 80, 20, 0, 0, 0, 0, 0, 0, "手作りのおいしい団子を販売");
			AddKentiku(62, "印篭屋", 500, 1, 250, 3, 6, 0, 2, 45, 5, 1, 60, 60, 45, 0, 0, 100, 80, 0, 10, 20, 30, 0, 0, 0, "旅に便利な小物販売が中心");
			AddKentiku(93, "薬屋", 120, 1, 60, 3, 5, 0, 2, 75, 4, 1, 60, 51, 36, 0, 0, 150, 80, 0, 0, 20, 0, 0, 0, 0, "自然に含まれる元気になる成分を集約");
			AddKentiku(94, "質屋", 150, 1, 80, 2, 6, 0, 2, 76, 4, 1, 60, 70, 55, 0, 0, 150, 80, 0, 0, 20, 0, 0, 0, 0, "持ち物を現金で買い取ってくれる");
			AddKentiku(73, "ぞうり屋", 100, 1, 50, 1, 3, 0, 2, 54, 5, 1, 60, 60, 45, 0, 0, 100, 80, 0, 20, 0, 5, 0, 0, 0, "歩くのに便利な道具");
			AddKentiku(74, "かぶり傘屋", 80, 1, 40, 1, 4, 0, 2, 55, 5, 1, 60, 50, 35, 0, 0, 100, 80, 0, 25, 10, 0, 0, 0, 0, "旅や農作業に便利な日よけ傘を販売");

			// From here to the end of the building list KentikuAdFormX stays 2. Several of these
			// rows (お城, 奉行所, 五重塔, 大仏様, 天然温泉, 金山 and others) pass 1 as the sixth number after the
			// name, while every level-1 shop passes 0 there.
			KentikuAdFormX = 2;		// LEVEL2商店

			// お城 (id 26) gets an AddKenPara row below that is 0 everywhere except the 50 shared by
			// every row.
			AddKentiku(26, "お城", 3000, 1, 1500, 6, 8, 1, 4, 7, 4, 1, 120, 142, 112, 3, 0, 200, 80, 20,  0,  0,  0, 0, 0, 0, string.Empty);
			AddKentiku(81, "庭園", 80, 3, 50, 6, 1, 0, 10, 64, 5, 2, 60, 40, 25, 0, 0, 100, 80, 0, 0, 0, 0, 0, 1, 0, string.Empty);
			AddKentiku(41, "旅人の宿", 200, 1, 50, 3, 2, 0, 8, 22, 4, 1, 60, 60, 45, 0, 0, 100, 80, 5, 0, 15,  15,  0, 0, 0, "藩外からの旅行客が宿泊します");
			AddKentiku(72, "貸し本屋", 150, 1, 60, 3, 3, 0, 2, 53, 5, 1, 60, 57, 42, 0, 0, 100, 80, 0, 0, 10,  15,  0, 0, 0, "役立つ知恵が濃縮された書物を販売");
			AddKentiku(42, "武器屋", 300, 1, 100, 4, 4, 0, 2, 23, 4, 1, 60, 60, 45, 0, 0, 100, 80,  0,  30,  15, 0, 0, 0, 0, "日本とやしゅりけんまでいくさに便利");
			AddKentiku(83, "招き猫屋", 400, 1, 160, 3, 4, 0, 2, 65, 4, 65, 60, 60, 45, 0, 0, 150, 80, 0, 0, 20, 0, 0, 0, 0, "縁起がよく商売繁盛にもってこい");
			AddKentiku(58, "ばくち屋", 250, 1, 120, 3, 4, 0, 2, 40, 5, 1, 60, 60, 45, 0, 0, 100, 80, 0,  50,  40, 0, 0, 0, 0, "丁半から舶来のスロットマシンまで");
			// 寺子屋 is one of the rows that pass 90 or 120 where most rows pass 60, and the third
			// number after that slot follows it: 60 goes with 0, 90 with 1 or 2, and 120 with 3,
			// e.g. 寺子屋 has 90, 64, 44, 2 and 奉行所 has 120, 80, 50, 3.
			AddKentiku(63, "寺子屋", 300, 1, 150, 1, 5, 0, 2, 46,   5, 1, 90, 64, 44, 2, 0, 100, 80, 0,  20,  10,  35, 0, 0, 0, "読み書きとソロバンを学べます");
			AddKentiku(64, "写真屋", 800, 1, 400, 3, 3, 0, 2, 47,   5, 1, 60, 60, 45, 0, 0, 100, 80, 0,  5,  30,  20, 0, 0, 0, "見たままを記録する近代的な産業");
			AddKentiku(86, "消防団", 600, 1, 80, 3, 3, 0, 2, 68,   4, 1, 60, 70, 55, 0, 0, 150, 80, 0,  0,  20, 0, 0, 0, 0, "火事や町の混乱を防ぐ");
			AddKentiku(87, "ｴﾚｷﾃﾙ屋", 800, 1, 600, 2, 8, 0, 2, 69,   4, 1, 60, 68, 53, 0, 0, 150, 80, 0, 0, 20, 0, 0, 0, 0, "電気を使った発明品を販売");
			AddKentiku(43, "馬小屋", 400, 1, 250, 4, 8, 0, 2, 24,   4, 1, 90, 80, 60, 2, 0, 100, 80, 20,  10, 15,  15, 0, 0, 0, "遠くに行ける馬を販売");
			AddKentiku(95, "大八車屋", 800, 1, 300, 3, 6, 0, 2, 77,   4, 1, 60, 52, 37, 0, 0, 150, 80, 0,  0, 20, 0, 0, 0, 0, "荷物の移動に便利な車を販売");
			AddKentiku(96, "浮世絵屋", 600, 1, 150, 2, 5, 0, 2, 78,   4, 1, 60, 58, 43, 0, 0, 150, 80, 0,  0, 20, 0, 0, 0, 0, "庶民に人気の高い");
			AddKentiku(97, "高級料亭", 1000, 1, 300, 2,5, 0, 2, 79,   4, 1, 90, 90, 70, 1, 0, 150, 80, 0,  0, 20, 0, 0, 0, 0, string.Empty);
			AddKentiku(91, "かご屋", 500, 1, 350, 2, 5, 0, 2, 73,   4, 1, 90, 70, 50, 2, 0, 150, 80, 0,  0, 20,  0, 0, 0, 0, string.Empty);
			AddKentiku(54, "砲台", 250, 1, 80, 4,2, 0, 2, 35,   5, 1, 60, 40, 25, 0, 0, 100, 80, 0, 30, 0, 5, 0, 1, 0, "周囲の平和を守るのに最適");
			AddKentiku(102, "見世物小屋", 1200, 1, 600, 3, 6, 0, 2, 84, 5, 1, 120, 80, 50, 3, 0, 100, 110, 30, 0, 25, 20, 0, 1, 0, "世界中の珍しい動物が大集合");
			AddKentiku(80, "歌舞伎小屋", 800, 1, 250, 3, 5, 0, 2, 63, 5, 1, 90, 70, 50, 2, 0, 100, 80, 10,  30,  0,  30, 0, 0, 0, "庶民に人気の娯楽");
			AddKentiku(79, "大仏様", 800, 1, 600, 1, 3, 1, 2, 62,  5, 1, 60, 64, 49, 0, 0, 100, 100, 20, 20, 60, 60, 0, 1, 0, "実に立派な大仏様");
			AddKentiku(65, "奉行所", 1000, 1, 800, 2,5, 1, 2, 48,  5, 1, 120, 80, 50, 3, 0, 100, 80, 0, 30, 30, 20, 0, 0, 0, string.Empty);
			AddKentiku(31, "五重塔", 1400, 1, 1000, 3, 6, 1, 2, 12, 4, 1, 60, 120, 105, 0, 0, 100, 80, 50, 30, 20, 10, 0, 0, 0, "有名な建築家が粋を集めた建物");
			AddKentiku(44, "天然温泉", 1600, 1, 800, 2, 8, 1, 2, 25, 4, 1, 90, 80, 60, 2, 0, 100, 150, 0, 0, 30, 20, 0, 1, 0, "地下から湧き出た天然温泉");
			AddKentiku(71, "相撲土俵", 2200, 1, 1500, 4, 10, 1, 2, 52, 5, 1, 120, 81, 51, 3, 0, 100, 80, 50, 30, 20, 0, 0, 0, 0, "東西の猛者が集まる格闘技");
			AddKentiku(55, "金山", 5000, 1, 3000, 2, 12, 1, 2, 37, 5, 1, 60, 80, 65, 0, 0, 100, 80, 0, 30, 50, 50, 0, 0, 0, "たまに大きな収入を得られる");
			AddKentiku(103, "カイロくん像", 4096, 1, 315, 2, 1, 1, 2, 85, 5, 1, 60, 59, 44, 0, 0, 100, 110, 60, 60, 60, 0, 0, 1, 0, "美しい金メッキの謎のロボット像");
			AddKentiku(27, "武家屋敷", 1200, 1, 800, 4, 6, 0, 2, 8,  4, 1, 120, 81, 51, 3, 0, 200, 80, 40, 10, 30, 50,  0, 0,  0, string.Empty);
			AddKentiku(36, "やぐら", 300, 1, 160, 4, 3, 0, 2, 17,  4, 1, 60, 100, 85, 0, 0, 100, 80, 20, 40, 10, 0, 0, 0, 0, string.Empty);
			AddKentiku(45, "神社", 400, 1, 180, 1, 3, 0, 2, 26,  4, 1, 90, 80, 50, 1, 0, 100, 80, 5, 0, 30,  15,  0, 1, 0, string.Empty);
			AddKentiku(28, "道場", 600, 1, 450, 4, 6, 0, 2, 9,  4, 1, 120, 80, 50, 3, 0, 200, 80, 40, 20, 0, 10,  0, 0, 0, string.Empty);
			AddKentiku(34, "お地蔵さん", 260, 1, 200, 1, 2, 0, 2, 15,  4, 1, 60, 60, 45, 0, 0, 100, 100, 20,  0, 0, 0, 0, 1, 0, "民が生活の頼りにし農作業にも役立つ");
			AddKentiku(32, "立て札", 180, 1, 50, 1, 1, 0, 2, 13,  4, 1, 60, 50, 35, 0, 0, 100, 80,  0, 10,  0, 30,  0, 1, 0, string.Empty);

			// The counter is declared here but used only by the ObjecSound loop at the end of the
			// method.
			int i;
			
			// KentikuIndex is set to -1 between the building list and the AddKenPara calls, so
			// those calls start from -1 rather than from any value left by the calls above or by
			// an earlier game.
			KentikuIndex = -1;

			// Kentiku2Para
			AddKenPara(33, 100, 4, 0, 50, 40, 50, 40, 40, 1, 3, 0, 0);
			// Each AddKenPara row is keyed by a building id from the list above: 33 in the row
			// before this is 井戸 and 20 here is よろず屋. The rows need not follow the AddKentiku
			// order, and not every building gets one; 旅人の宿 (41) and 庭園 (81), for example, have
			// none. The fourth argument is 0 and the fifth is 50 in every row except the 畑 row at
			// the end, and the last four are small values from 0 to 6.
			AddKenPara(20, 100, 8, 0, 50, 55, 0, 40, 50, 0, 1, 2, 2);
			AddKenPara(51, 100, 6, 0, 50, 50, 55, 40, 40, 2, 2, 0, 0);
			AddKenPara(52, 100, 7, 0, 50, 40, 40, 55, 50, 2, 0, 0, 2);
			AddKenPara(53, 100, 6, 0, 50, 60, 40, 55, 40, 2, 0, 2, 0);
			AddKenPara(56, 90, 11, 0, 50, 30, 30, 60, 40, 1, 3, 0, 0);
			AddKenPara(57, 80, 12, 0, 50, 46, 60, 65, 40, 0, 0, 3, 2);
			AddKenPara(39, 100, 7, 0, 50, 35, 35, 55,  45, 3, 0, 1, 0);
			AddKenPara(40, 100, 6, 0, 50, 40, 60, 45, 40, 2, 2, 0, 0);
			AddKenPara(59, 100, 8, 0, 50, 50, 55, 40, 40, 2, 2, 0, 0);
			AddKenPara(60, 90, 10, 0, 50, 60, 60, 30, 40, 4, 3, 0, 0);
			AddKenPara(61, 80, 12, 0, 50, 65, 38, 60, 40, 0, 3, 2, 0);
			AddKenPara(66, 100, 10, 0, 50, 40, 40, 60, 55, 2, 0, 0, 3);
			AddKenPara(68, 100, 8, 0, 50, 60, 30, 40, 50, 3, 0, 0, 1);
			AddKenPara(69, 100, 6, 0, 50, 30, 40, 45, 40, 2, 1, 0, 0);
			AddKenPara(70, 100, 8, 0, 50, 40, 45, 65, 40, 0, 2, 0, 3);
			AddKenPara(85, 90, 7, 0, 50, 55, 40, 40, 45, 0, 1, 3, 0);
			AddKenPara(89, 80, 12, 0, 50, 40, 45, 72, 35, 0, 3, 0, 0);
			AddKenPara(37, 60, 6, 0, 50, 45, 50, 40, 40, 3, 0, 0, 1);
			AddKenPara(62, 100, 18, 0, 50, 60, 75, 40, 30, 0, 2, 0, 5);
			AddKenPara(93, 90, 12, 0, 50, 60, 50, 40, 40, 0, 2, 3, 0);
			AddKenPara(94, 80, 15, 0, 50, 40, 35, 20, 10, 0, 3, 2, 0);
			AddKenPara(73, 100, 8, 0, 50, 45, 40, 55, 35, 0, 3, 0, 1);
			AddKenPara(74, 100, 10, 0, 50, 40, 45, 45, 55, 0, 1, 0, 1);
			AddKenPara(34, 100, 5, 0, 50,  40, 55,  40, 50, 0, 0, 0, 3);
			AddKenPara(72, 100, 8, 0, 50, 55, 40, 
			           50, 40, 0, 0, 3, 2);
			AddKenPara(42, 80, 12, 0, 50, 40, 60, 
			           40, 50, 0, 4, 1, 0);
			// The 招き猫屋 row (83) is the only one besides the 26 and 49 rows at the end whose last
			// four arguments are all 0.
			AddKenPara(83, 100, 14, 0, 50, 60, 60, 60, 45, 0, 0, 0, 0);
			AddKenPara(58, 100, 15, 0, 50, 25, 10, 45, 10, 0, 2, 3, 0);
			AddKenPara(63, 80, 10, 0, 50, 75, 55, 40, 30, 0, 0, 1, 5);
			AddKenPara(64, 60, 12, 0, 50, 40, 25, 80, 30, 0, 0, 4, 0);
			AddKenPara(65, 40, 15, 0, 50, 40, 60, 65, 15, 0, 4, 0, 2);
			AddKenPara(86, 50, 8, 0, 50, 60, 70, 60, 40, 0, 0, 3, 3);
			AddKenPara(87, 30, 22, 0, 50, 75, 40, 40, 60, 0, 0, 4, 4);
			AddKenPara(43, 40, 16, 0, 50, 40, 60, 65, 40, 0, 3, 1, 0);
			AddKenPara(95, 30, 23, 0, 50, 40, 45, 40,  45, 0, 4, 0, 0);
			AddKenPara(96, 30, 15, 0, 50, 55, 65, 65, 40, 0, 0, 3, 0);
			AddKenPara(97, 30, 18, 0, 50, 30, 40, 75, 60, 5, 0, 0, 2);
			AddKenPara(91, 40, 12, 0, 50, 40, 75, 80, 
			           40, 0, 5, 1, 0);
			AddKenPara(54, 80, 6, 0, 50, 40, 65, 40, 45, 0, 3, 0, 0);
			AddKenPara(102, 30, 21,  0, 50, 75,  40, 
			           60, 45, 0, 2, 0, 2);
			AddKenPara(71, 30, 23,  0, 50,  40, 80, 
			           60, 60, 0, 5, 3, 0);
			AddKenPara(80, 30, 20,  0, 50, 75, 75, 60,  40, 3, 3, 2, 3);
			AddKenPara(55, 30, 32, 0, 50, 40, 10, 40, 10, 0, 0, 5, 3);
			AddKenPara(79, 30, 9,  0, 50, 80, 80,  50, 40, 0, 0, 3, 5);
			// カイロくん像 (103) and 金山 (55) share the largest third argument in the list, 32.
			AddKenPara(103, 100, 32, 0, 50, 80, 85, 85, 10, 0, 0, 6, 0);
			AddKenPara(31, 50, 12,  0, 50, 80, 70, 40, 40, 0, 2, 6, 6);
			AddKenPara(27, 40, 16,  0, 
			           50, 40, 85, 40, 20, 0, 5, 6, 6);
			AddKenPara(36, 40, 8,  0, 50,  40, 65,  
			           40, 40, 0, 4, 3, 0);
			AddKenPara(45, 30, 9,  0, 50, 45, 30,  60, 65, 0, 0, 3, 2);
			AddKenPara(44, 40, 13, 
			           0, 50, 55, 55, 55, 65, 0, 1, 0, 1);
			AddKenPara(28, 30, 10, 0, 50, 55, 75, 40, 
			           80, 0, 5, 0, 4);
			AddKenPara(32, 80, 4, 0, 50,  40, 65,  30, 30, 0, 2, 0, 0);
			// お城 (26) is 0 everywhere but the fifth slot, and the 畑 row after it (49) differs only
			// by 150 in the fourth slot.
			AddKenPara(26, 0, 0, 0, 50, 0, 0, 0, 0, 0, 0, 0, 0);
			AddKenPara(49, 0, 0, 150, 50, 0, 0, 0, 0, 0, 0, 0, 0);           // 畑
			
			// AddKenPlusOb rows are grouped by their first argument: four rows for 48 and five for
			// 67. Within a group the second and third arguments vary as offsets (33, -7; 3, 8; 73,
			// 19; 43, 34 for 48), while the last five repeat in pairs: 120, 0, 47, 37, 30 for the
			// first two rows and 120, 37, 45, 33, 24 for the next two.
			AddKenPlusOb(48, 33, -7, 120, 0, 47, 37, 30);
			AddKenPlusOb(48,  3, 8,  120, 0, 47, 37, 30);
			AddKenPlusOb(48, 73, 19, 120, 37, 45, 33, 24);
			AddKenPlusOb(48, 43, 34, 120, 37, 45, 33, 24);
			// The first four rows for 67 share 0, 0, 60, 35, 20 and differ only in the offsets
			// (30, -15; -30, -15; 0, -30; 0, 0); the fifth row has its own values.
			AddKenPlusOb(67, 30, -15, 0, 0, 60, 35, 20);
			AddKenPlusOb(67, -30, -15, 0, 0, 60, 35, 20);
			AddKenPlusOb(67, 0, -30, 0, 0, 60, 35, 20);
			AddKenPlusOb(67, 0, 0, 0, 0, 60, 35, 20);
			AddKenPlusOb(67, 3, -20, 0, 35, 57, 15, 30);

			// Job rows for ids 0 to 4. The first number after the name climbs 50, 70, 80, 150,
			// 500, and each of the last four numbers never falls from 農民 to 幕臣, e.g. 12, 18, 19,
			// 24, 60 in the first of them.
			AddJob(0, 2, "農民", 50, 100, 100, 100, 100, 12, 18, 30, 40, 
			       "畑で働き平和を愛する平均的なﾀｲﾌﾟ");
			AddJob(1, 2, "職人", 70, 110, 90, 100, 110, 18, 30, 50, 80, "能力が高めで工芸品を作れる");
			AddJob(2, 2, "商人", 80, 115, 80, 100, 90, 19, 30, 52, 85, "よく働き よくお金を使います");
			AddJob(3, 2, "武士", 150, 120, 120, 120, 100, 24, 60, 120, 180, "石高が高く 研究ﾎﾟｲﾝﾄも多く発見");
			AddJob(4, 2, "幕臣", 500, 130, 130, 130, 130, 60, 130, 260, 300, "選ばれし民しかなれない職業");

			// SenmonMax is cleared just before the street list, in the same way MapFieldMax is
			// before the maps. Street ids count up from 0 to 46.
			SenmonMax = 0;
			// The three numbers after a street name reuse AddKentiku ids: 51, 52 and 39 here are
			// the うどん屋, そば屋 and おでん屋台 rows, and お花見横丁 below pairs 37 (団子屋), 9 (さくら) and 12 (池).
			// Many rows from id 7 to 18 use 6, the 森林 row, as their third id. The fourth argument
			// is 0 in every row, and the last eight are all 0.
			AddSenmon(0, "立ち食い横丁", 51, 52, 39, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(1, "お花見横丁", 37, 9, 12, 0, 18, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(2, "あんころ横丁", 69, 53, 37, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(3, "うめ酒横丁", 56, 60, 137, 0, 20, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(4, "鎌倉横丁", 79, 69, 140, 0, 24, 16, 0, 0, 0, 0, 0, 0, 0, 0);
			
			// Here 60, 68 and 59 are the お米屋, てんぷら屋 and 八百屋 rows of the building list.
			AddSenmon(5, "定食横丁", 60, 68, 59, 0, 20, 8, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(6, "かきあげ横丁", 51, 52, 68, 0, 10, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(7, "サッパリ横丁", 70, 85, 6, 0, 10, 6, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(8, "屋台横丁", 39, 40, 6, 0, 10, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(9, "医学横丁", 63, 93, 6, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(10, "笠地蔵横丁", 34, 74, 6, 0, 10, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(11, "にぎり横丁", 60, 69, 6, 0, 5, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(12, "縁起横丁", 57, 83, 6, 0, 10, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(13, "とうげ横丁", 37, 34, 6, 0, 8, 8, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(14, "二日酔い横丁", 39, 56, 6, 0, 10, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			
			AddSenmon(15, "ガリ勉横丁", 63, 72, 6, 0, 10, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(16, "もののふ横丁", 27, 31, 6, 0, 10, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(17, "かんざし横丁", 20, 57, 6, 0, 10, 12, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(18, "古文書横丁", 34, 72, 6, 0, 15, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(19, "もちはだ横丁", 70, 85, 20, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(20, "ほがらか横丁", 81, 34, 23, 0, 12, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(21, "日用品横丁", 20, 59, 93, 0, 12, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(22, "あげもの横丁", 68, 69, 51, 0, 12, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(23, "火消し横丁", 86, 23, 33, 0, 25, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(24, "あさくさ横丁", 102, 80, 31, 0, 20, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			
			AddSenmon(25, "てらこや横丁", 63, 27, 72, 0, 25, 5, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(26, "じんぼう横丁", 72, 72, 96, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(27, "いくさ横丁", 42, 28, 32, 0, 20, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(28, "江戸前横丁", 66, 89, 68, 0, 20, 12, 0, 0, 0, 0, 0, 0, 0, 0);
			// The ids may point at any building group, not only shops: 131 and 135 are the 松の木 and
			// 大きな岩 plant rows, paired with 44, the 天然温泉 row.
			AddSenmon(29, "ゆけむり横丁", 131, 44, 135, 0, 25, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(30, "文明開化横丁", 87, 64, 102, 0, 25, 25, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(31, "七福神横丁", 83, 62, 45, 0, 25, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(32, "黄門さま横丁", 62, 73, 74, 0, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(33, "京都横丁", 27, 31, 57, 0, 20, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(34, "おけら横丁", 58, 94, 56, 0, 5, 25, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(35, "悪代官横丁", 65, 97, 69, 0, 10, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(36, "おばけ横丁", 33, 136, 123, 0, 15, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(37, "ヘルシー横丁", 59, 40, 93, 0, 15, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(38, "たびびと横丁", 73, 74, 91, 0, 25, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(39, "関ヶ原横丁", 36, 54, 42, 0, 30, 10, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(40, "遊び人横丁", 58, 57, 80, 0, 20, 20, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(41, "物流横丁", 43, 95, 91, 0, 20, 25, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(42, "ご祝儀横丁", 71, 55, 83, 0, 15, 20, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(43, "呉服横丁", 57, 61, 97, 0, 16, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(44, "姫様横丁", 91, 57, 97, 0, 21, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			AddSenmon(45, "城下町横丁", 65, 26, 27, 0, 25, 15, 0, 0, 0, 0, 0, 0, 0, 0);
			// カイロ横丁 has the largest fifth and sixth values in the list, 35 and 35; no other street
			// goes above 30 and 25 there.
			AddSenmon(46, "カイロ横丁", 103, 134, 82, 0, 35, 35, 0, 0, 0, 0, 0, 0, 0, 0);
			
			// The five flags are set through SenmonPointIndex, not through literal street ids, so
			// which streets start enabled depends on what SenmonPointIndex holds when this runs;
			// if two of its slots hold the same value, one flag is set twice and fewer than five
			// streets are enabled.
			SenmonEnabled[SenmonPointIndex[0]] = 1;
			SenmonEnabled[SenmonPointIndex[1]] = 1;
			SenmonEnabled[SenmonPointIndex[2]] = 1;
			SenmonEnabled[SenmonPointIndex[3]] = 1;
			SenmonEnabled[SenmonPointIndex[4]] = 1;

			// Resident rows. The third argument is 0 for every id below 100 and 1 for ids 100 and
			// up. The five numbers after 10 or 12 rise in bands with the id: ids 11 to 18 pass 2
			// in each, 19 to 25 pass 3, 26 to 30 pass 4 and 31 to 35 pass 5, while ids 0 to 10 mix
			// 1s and 2s.
			AddZyumin(0, 2, 0, "最初の住民", 0, 0, 0, 10, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(1, 2, 0, "武田いんげん", 1, 0, 0, 10, 1, 2, 1, 1, 1, 0, 2, 0, 0, 0, 0, string.Empty);
			AddZyumin(2, 2, 0, "山谷はるべえ", 2, 0, 0, 10, 2, 1, 2, 1, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(3, 2, 0, "畠中ごんた", 3, 0, 0, 10, 1, 1, 2, 2, 1, 0, 2, 0, 0, 0, 0, string.Empty);
			AddZyumin(4, 2, 0, "山田ごえもん", 6, 0, 0, 12, 1, 1, 2, 1, 1, 1, 0, 2, 0, 0, 0, string.Empty);
			
			AddZyumin(5, 2, 0, "高田あきんど", 95, 0, 0, 12, 1, 1, 1, 1, 1, 2, 0, 0, 2, 0, 0, string.Empty);
			// Ids 6 to 10 pass 1, 1 as the second and third numbers after the name, as do 15 to
			// 18, 23 to 25 and 33 to 35; every other row below 80 passes 0, 0 there.
			AddZyumin(6, 2, 0, "春巻すき子", 75, 1, 1, 10, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(7, 2, 0, "桃山もも子", 77, 1, 1, 10, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(8, 2, 0, "三上かみ子", 20, 1, 1, 10, 1, 1, 1, 1, 1, 0, 2, 0, 0, 0, 0, string.Empty);
			AddZyumin(9, 2, 0, "福与華みよ子", 16, 1, 1, 10, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(10, 2, 0, "丸米しょうこ", 84, 1, 1, 10, 1, 1, 1, 1, 1, 0, 2, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(11, 2, 0, "吉田源右衛門", 4, 0, 0, 10,  2, 2, 2, 2, 2, 1, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(12, 2, 0, "本村幸右衛門", 11, 0, 0, 12,  2, 2, 2, 2, 2, 2, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(13, 2, 0, "宮本こじろう", 96, 0, 0, 12,  2, 2, 2, 2, 2, 3, 0, 0, 0, 2, 0, string.Empty);
			AddZyumin(14, 2, 0, "森村田吾作", 8, 0, 0, 12,  2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(15, 2, 0, "紫陽花ほの子", 82, 1, 1, 12, 2, 2, 2, 2, 2, 1, 3, 2, 0, 0, 0, string.Empty);
			
			AddZyumin(16, 2, 0, "鶴本つるこ", 83, 1, 1, 12, 2, 2, 2, 2, 2, 2, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(17, 2, 0, "平川とよ", 40, 1, 1, 12, 2, 2, 2, 2, 2, 0, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(18, 2, 0, "山本はるよ", 23, 1, 1, 12, 2, 2, 2, 2, 2, 0, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(19, 2, 0, "四越次郎太", 9, 0, 0, 12, 3, 3, 3, 3, 3, 3, 0, 0, 2, 1, 0, string.Empty);
			AddZyumin(20, 2, 0, "小平ろくべい", 14, 0, 0, 12, 3, 3, 3, 3, 3, 3, 0, 2, 0, 0, 0, string.Empty);
			
			AddZyumin(21, 2, 0, "松田長次郎", 30, 0, 0, 12, 3, 3, 3, 3, 3, 3, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(22, 2, 0, "中野坂ノ助", 7, 0, 0, 12, 3, 3, 3, 3, 3, 3, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(23, 2, 0, "永岡たにこ", 76, 1, 1, 12, 3, 3, 3, 3, 3, 3, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(24, 2, 0, "納沙布みちよ", 43, 1, 1, 12, 3, 3, 3, 3, 3, 3, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(25, 2, 0, "鈴木けいこ", 24, 1, 1, 12, 3, 3, 3, 3, 3, 3, 3, 2, 0, 0, 0, string.Empty);
			
			AddZyumin(26, 2, 0, "餅山ふとし", 12, 0, 0, 12,  4, 4, 4, 4, 4, 0, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(27, 2, 0, "江ノ島平八", 37, 0, 0, 12,  4, 4, 4, 4, 4, 1, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(28, 2, 0, "神宮寺盆地", 31, 0, 0, 12, 4, 4, 4, 4, 4, 2, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(29, 2, 0, "西園寺はちお", 10, 0, 0, 12, 4, 4, 4, 4, 4, 3, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(30, 2, 0, "徳川よしのれ", 68, 0, 0, 12, 4, 4, 4, 4, 4, 3, 3, 2, 0, 0, 0, string.Empty);
			
			AddZyumin(31, 2, 0, "犬山カイ蔵", 14, 0, 0, 12,  5, 5, 5, 5, 5, 0, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(32, 2, 0, "富士三朗太", 12, 0, 0, 12,  5, 5, 5, 5, 5, 0, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(33, 2, 0, "郡司まるこ", 22, 1, 1, 12, 5, 5, 5, 5, 5, 1, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(34, 2, 0, "西浦和のぶみ", 28, 1, 1, 12, 5, 5, 5, 5, 5, 2, 3, 2, 0, 0, 0, string.Empty);
			AddZyumin(35, 2, 0, "緑山みどり", 76, 1, 1, 12, 5, 5, 5, 5, 5, 2, 3, 2, 0, 0, 0, string.Empty);
			
			// Ids 80 to 85 break the bands: the fifth of the five numbers is 7 in each row, and
			// the two numbers after the name are larger pairs such as 49, 50 rather than 0 or 1.
			AddZyumin(80, 2, 0, "山野ﾓﾘｯｸｽ", 49, 50, 0, 12, 2, 2, 2, 2, 7, 1, 2, 4, 2, 0, 0, string.Empty);
			// Several characters appear both here and among ids 100 and up with the same numbers
			// after the name: 81 and 104 both use 50, 48; 83 and 107 use 51, 53; 84 and 123 use
			// 53, 51; 85 and 109 use 52, 52, 1. Between the two copies only the third argument and
			// the numbers after 12 differ.
			AddZyumin(81, 2, 0, "チンパンＧ翁", 50, 48, 0, 12, 3, 2, 3, 2, 7, 3, 3, 2, 0, 4, 0, string.Empty);
			AddZyumin(82, 2, 0, "ひしょみつ姫", 17, 18, 0, 12, 4, 4, 4, 4, 7, 2, 0, 2, 4, 0, 0, string.Empty);
			AddZyumin(83, 2, 0, "ワイロくん", 51, 53, 0, 12, 8, 4, 6, 3, 7, 3, 4, 0, 5, 4, 0, string.Empty);
			AddZyumin(84, 2, 0, "カイロくん", 53, 51, 0, 12, 8, 1, 1, 8, 7, 0, 1, 0, 0, 0, 2, string.Empty);

			AddZyumin(85, 2, 0, "ソフ子姫", 52, 52, 1, 12, 8, 8, 8, 8, 7, 3, 3, 2, 4, 2, 0, string.Empty);

			// From id 100 on, the rows mostly share one block of numbers (12, then 1, 2, 2, 2, 1
			// and six zeros) and differ in the two numbers after the name. These are the ids the
			// AddRyoko member slots point at.
			AddZyumin(100, 2, 1, "桃太郎", 5, 9, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(101, 2, 1, "金太郎", 2, 13, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(102, 2, 1, "花咲太郎", 42, 19, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(104, 2, 1, "チンパンＧ翁", 50, 48, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(105, 2, 1, "森野ｸﾏｯｸｽ翁", 49, 50, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(107, 2, 1, "ワイロくん", 51, 53, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(109, 2, 1, "ソフ子姫", 52, 52, 1, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(110, 2, 1, "うらめし三郎", 45, 47, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(111, 2, 1, "兎角赤目ノ助", 47, 43, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			// The three 恋川みち子 rows are the only ones from 100 up that pass 1, 1, 1, 2, 1 instead
			// of 1, 2, 2, 2, 1; tour row 1 lists all three as members.
			AddZyumin(112, 2, 1, "恋川みち子", 20, 26, 1, 12, 1, 1, 1, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(113, 2, 1, "恋川みち子2", 22, 35, 1, 12, 1, 1, 1, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(114, 2, 1, "恋川みち子3", 24, 37, 1, 12, 1, 1, 1, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(115, 2, 1, "水戸黄門", 41, 11, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(116, 2, 1, "すけさん", 95, 25, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(117, 2, 1, "かくさん", 11, 25, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(118, 2, 1, "お風呂の人", 20, 38, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(119, 2, 1, "ｱﾌﾞﾌｧﾗ将軍", 48, 42, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(120, 2, 1, "ｱﾌﾞﾌｧﾗ将軍2", 98, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(121, 2, 1, "ｱﾌﾞﾌｧﾗ将軍3", 108, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(122, 2, 1, "ｱﾌﾞﾌｧﾗ将軍4", 97, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(123, 2, 1, "カイロくん", 53, 51, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(124, 2, 1, "カイロくん2", 53, 51, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(125, 2, 1, "カイロくん3", 53, 51, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(126, 2, 1, "ひしょ子さん", 17, 36, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(127, 2, 1, "赤鬼どん", 34, 55, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(128, 2, 1, "赤鬼どん2", 34, 55, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(129, 2, 1, "赤鬼どん3", 34, 55, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(130, 2, 1, "近藤おさみ", 31, 59, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(131, 2, 1, "近藤おさみ2", 91, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(132, 2, 1, "竹取かぐや", 19, 8, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(133, 2, 1, "農家の娘", 22, 40, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(134, 2, 1, "けまり娘", 25, 41, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(135, 2, 1, "一休", 3, 19, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(136, 2, 1, "二休", 8, 19, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(137, 2, 1, "三休", 2, 19, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(138, 2, 1, "大石くらすけ", 91, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(139, 2, 1, "大石くらす２", 63, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(140, 2, 1, "大石くらす２", 63, 6, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);

			AddZyumin(141, 2, 1, "お殿様", 105, 60, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(142, 2, 1, "麗しき姫", 20, 18, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(143, 2, 1, "武芸者", 39, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(144, 2, 1, "大工のｹﾝさん", 9, 44, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(145, 2, 1, "坂本りょうま", 64, 16, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(146, 2, 1, "さいごうどん", 65, 5, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(147, 2, 1, "たかすぎさん", 66, 10, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(148, 2, 1, "伝説の武士", 39, 61, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			AddZyumin(149, 2, 1, "ﾊﾟﾝﾌﾟｷﾝ太郎", 67, 56, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(150, 2, 1, "旅行好き", 6, 56, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			AddZyumin(151, 2, 1, "家でじいさん", 38, 56, 0, 12, 1, 2, 2, 2, 1, 0, 0, 0, 0, 0, 0, string.Empty);
			
			// 旅行ﾘｽﾄ
			AddRyoko(0, 2, "寺子屋の修学旅行", 
			         100, 100, 135, 136, 137, 0, 
			         "とんちの教科書", 300, 
			         "虎を退治したり、橋のはしを歩いたりしたいです。", 
			         string.Empty);
			// Tour rows: the id, a 2 or 1 flag and the name come first, then two numbers, then
			// four member slots holding resident ids from 100 up, with 0 in any slot left over;
			// the row above lists 135, 136 and 137 and this one 112, 113 and 114. After the
			// members come an item name with a number, a one-line request, and a longer text that
			// is either string.Empty or literals joined with +.
			AddRyoko(1, 2, "失恋を乗り越える会", 
			         120, 100, 112, 113, 114, 0, 
			         "昔のラブレター", 400, 
			         "さびしい心を忘れるような観光をしたいです。", 
			         "こんにちわ。わたし達は最近失恋した村娘をつれての慰安旅行をしています。" + 
			         "/この藩には観光するところが多いので、心の傷をいやしつつ" + 
			         "/あわゆくばイケメンをゲットしたいと思います。");
			// Members 100, 104 and 105 are the 桃太郎, チンパンＧ翁 and 森野ｸﾏｯｸｽ翁 resident rows. The +
			// operators only join the literals, so the source line breaks add nothing to the text;
			// the '/' characters stay in the string as written.
			AddRyoko(2, 2, "鬼退治ツアー", 
			         150, 100, 100, 104, 105, 0, 
			         "おいしいきびだんご", 800, 
			         "鬼を成敗するため強めの武器などを集めています。", 
			         "こんにちわ。鬼を退治する旅に出ていますが、なかなか倒せません。" + 
			         "/ちょっとこのあたりで休憩をします。メンバーは業者の方から優秀な助っ人を紹介" + 
			         "してもらったのですが…");
			// Rows 0 to 2 pass 2 as the second argument and every row from here on passes 1. The
			// first of the two numbers rises from 100 in row 0 to 999 in row 12, and the second
			// goes 100 for rows 0 to 2, then up by 10 per row from 110 here to 200 in row 12. This
			// row fills all four member slots with 115 to 118.
			AddRyoko(3, 1, "諸国漫遊ツアー", 
			         250, 110, 115, 116, 117, 118, 
			         "伝説の印篭", 600, 
			         "本業がわりとヒマなので各地の悪代官をこらしめています。", 
			         "どうもはじめまして。実は幕府の偉い者でして…各地の悪代官と戦っています。" + 
			         "/悪代官を倒すその日まで…基本的には観光を楽しもうと思います。");
			// Only two members, 130 and 131, so the last two slots hold 0.
			AddRyoko(4, 1, "幕府の精鋭隊", 
			         250, 120, 130, 131, 0, 0, 
			         "伝説の密書", 600, 
			         "討幕を防ぐため各地の浪人を見張っています。", 
			         string.Empty);
			AddRyoko(5, 1, "赤穂浪士の方々", 
			         300, 130, 138, 139, 140, 0, 
			         "伝説の日本刀", 600, 
			         "討ち入りに失敗した部下を元気にさせたいです。", 
			         string.Empty);
			// All four member slots are filled here, with the consecutive resident ids 145 to 148.
			AddRyoko(6, 1, "薩長同盟を目指す会", 
			         300, 140, 145, 146, 147,  148, 
			         "伝説の密書", 800, 
			         "薩摩と長州を仲良くするための観光旅行です。", 
			         string.Empty);
			AddRyoko(7, 1, "殿のお忍び旅行", 
			         300, 150, 141, 142, 143, 144, 
			         "伝説のちょんまげ", 800, 
			         "世の中が平和でヒマなので城下町をエンジョイします。", 
			         string.Empty);
			AddRyoko(8, 1, "ﾊﾟﾝﾌﾟｷﾝ商会の設立", 
			         400, 160, 149, 150, 151, 0, 
			         "会社の作り方", 800, 
			         "日本初の株式会社を建てて商売をしたいです。", 
			         string.Empty);
			// Members 119 to 122 are the four ｱﾌﾞﾌｧﾗ将軍 rows, which share 61 as their second number
			// after the name except for the first.
			AddRyoko(9, 1, "石油発掘ツアー", 
			         500, 170, 119, 120, 121, 122, 
			         "石油は少ない証明書", 1000, 
			         "この国で石油と呼ばれる魔法の水が出るか調査をしています。", 
			         "はじめまして。私たちは石油という燃える液体を探しているものです。" + 
			         "/将来はきっと大きな産業になると思ってまして、日本にも存在するか調査に来ま" + 
			         "した。");
			AddRyoko(10, 1, "月に帰る途中の会", 
			         600, 180, 132, 133, 134, 0, 
			         "伝説のロケット", 1500, 
			         "月に帰省する前に友達と思い出を作りたいです。", 
			         string.Empty);
			AddRyoko(11, 1, "新天地を求める会", 
			         800, 190, 127, 128, 129, 0, 
			         "伝説の豆", 1500, 
			         "乱暴者に家を壊されたので新しい住まいを探しています。", 
			         string.Empty);
			// The last row mixes the カイロくん rows 123 and 124 with 126 and the ソフ子姫 row 109, the
			// copy from the 100-up range rather than id 85.
			AddRyoko(12, 1, "カイロくんの旅", 
			         999, 200, 123, 124, 126, 109, 
			         "スマートホン", 2500, 
			         "携帯電話の電池が切れたので、|どこかで充電したいです。", 
			         "さきほどタイムマシンで宇宙コロニーからワープしてきました。" + 
			         "/将来はジパングに住みついて、サッカー監督になったりお寿司を食べまくりた" + 
			         "いと思います。" + 
			         "/ところで私達は携帯電話の充電が切れまして、電池を充電" + 
			         "するために旅しています。");
			
			// MyFormBase.Jp() is checked once and picks one of two speech-bubble layouts. Both
			// branches make 61 AddFuki calls, each starting with an all-zero entry, so the same
			// number of entries is added whichever branch runs; only positions and widths differ.
			if (MyFormBase.Jp()) {
				AddFuki(0,  0,  0, 0, 0, 0,   0);
				// This layout packs several frames on each 10-high row, and each x is usually the
				// previous x plus the previous width plus one: 0 + 37 + 1 = 38, then 38 + 19 + 1 =
				// 58 and 58 + 45 + 1 = 104. Each new row starts again at x 0 with y 10 higher.
				AddFuki(0, 	0, 	 37, 10, 	0, 0, 0);
				AddFuki(38, 0, 	 19, 10, 	0, 0, 0);
				AddFuki(58, 0, 	 45, 10, 	0, 0, 0);
				AddFuki(104, 0, 	 41, 10, 	0, 0, 0);
				AddFuki(146, 0, 	 28, 10, 	0, 0, 0);
				AddFuki(175, 0, 	 25, 10, 	0, 0, 0);
				AddFuki(201, 0, 	 19, 10, 	0, 0, 0);
				AddFuki(221, 0, 	 19, 10, 	0, 0, 0);
				
				// On this row the first step is two rather than one (0 + 36 + 2 = 38); the rest
				// follow the plus-one rule, e.g. 94 + 33 + 1 = 128.
				AddFuki(0, 	10, 	 36, 10, 	0, 0, 0);
				AddFuki(38, 10, 	 19, 10, 	0, 0, 0);
				AddFuki(58, 10, 	 35, 10, 	0, 0, 0);
				AddFuki(94, 10, 	 33, 10, 	0, 0, 0);
				AddFuki(128, 10, 	 44, 10, 	0, 0, 0);
				AddFuki(173, 10, 	 19, 10, 	0, 0, 0);
				AddFuki(193, 10, 	 32, 10, 	0, 0, 0);
				
				AddFuki(0, 	20, 	 27, 10, 	0, 0, 0);
				AddFuki(28, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(48, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(68, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(88, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(108, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(128, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(148, 20, 	 19, 10, 	0, 0, 0);
				AddFuki(168, 20, 	 50, 10, 	0, 0, 0);
				
				AddFuki(0, 	30, 	 55, 10, 	0, 0, 0);
				AddFuki(56, 30, 	 19, 10, 	0, 0, 0);
				AddFuki(76, 30, 	 39, 10, 	0, 0, 0);
				AddFuki(116, 30, 	 40, 10, 	0, 0, 0);
				AddFuki(158, 30, 	 38, 10, 	0, 0, 0);
				AddFuki(197, 30, 	 32, 10, 	0, 0, 0);
				
				AddFuki(0, 	40, 	 36, 10, 	0, 0, 0);
				AddFuki(38, 40, 	 15, 10, 	0, 0, 0);
				AddFuki(54, 40, 	 25, 10, 	0, 0, 0);
				AddFuki(80, 40, 	 35, 10, 	0, 0, 0);
				AddFuki(116, 40, 	 37, 10, 	0, 0, 0);
				AddFuki(156, 40, 	 28, 10, 	0, 0, 0);
				AddFuki(185, 40, 	 19, 10, 	0, 0, 0);
				AddFuki(205, 40, 	 24, 10, 	0, 0, 0);
				
				// The same packing on the row at y 50: 0 + 28 + 1 = 29 and 29 + 42 + 1 = 72, then
				// 72 + 46 + 2 = 120.
				AddFuki(0, 	50, 	 28, 10, 	0, 0, 0);
				AddFuki(29, 50, 	 42, 10, 	0, 0, 0);
				AddFuki(72, 50, 	 46, 10, 	0, 0, 0);
				AddFuki(120, 50, 	 39, 10, 	0, 0, 0);
				AddFuki(160, 50, 	 38, 10, 	0, 0, 0);
				AddFuki(199, 50, 	 31, 10, 	0, 0, 0);
				
				AddFuki(0, 	60, 	 55, 10, 	0, 0, 0);
				AddFuki(56, 60, 	 59, 10, 	0, 0, 0);
				AddFuki(116, 60, 	 50, 10, 	0, 0, 0);
				AddFuki(167, 60, 	 30, 10, 	0, 0, 0);
				AddFuki(198, 60, 	 37, 10, 	0, 0, 0);
				
				AddFuki(0, 	70, 	 27, 10, 	0, 0, 0);
				AddFuki(28, 70, 	 41, 10, 	0, 0, 0);
				AddFuki(70, 70, 	 38, 10, 	0, 0, 0);
				AddFuki(109, 70, 	 44, 10, 	0, 0, 0);
				AddFuki(154, 70, 	 30, 10, 	0, 0, 0);
				AddFuki(185, 70, 	 31, 10, 	0, 0, 0);

				AddFuki(0, 	 80, 	 29, 10, 	0, 0, 0);
				AddFuki(30, 80, 	 31, 10, 	0, 0, 0);
				AddFuki(62, 80, 	 57, 10, 	0, 0, 0);
				AddFuki(120,80, 	 29, 10, 	0, 0, 0);
				AddFuki(150,80, 	 34, 10, 	0, 0, 0);
			} else {
				// The other layout puts one frame per row: x is always 0 and y goes up by 10 from
				// 0 to 590, giving 60 frames after the zero entry, each 10 high with its own
				// width.
				AddFuki(0,  0,  0, 0, 0, 0,   0);
				AddFuki(0, 	0, 	 18, 10, 	0, 0, 0);
				AddFuki(0, 	10, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 	20, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 	30, 	 33, 10, 	0, 0, 0);
				AddFuki(0, 40, 21, 10, 	0, 0, 0);
				AddFuki(0, 50, 	 18, 10, 	0, 0, 0);
				AddFuki(0, 60, 	 28, 10, 	0, 0, 0);
				AddFuki(0, 70, 	 30, 10, 	0, 0, 0);
				AddFuki(0, 80, 	 35, 10, 	0, 0, 0);
				AddFuki(0, 90, 	 32, 10, 	0, 0, 0);
				AddFuki(0, 100, 	 34, 10, 	0, 0, 0);
				AddFuki(0, 110, 	 16, 10, 	0, 0, 0);
				AddFuki(0, 120, 	 43, 10, 	0, 0, 0);
				AddFuki(0, 130, 	 18, 10, 	0, 0, 0);
				AddFuki(0, 140, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 150, 	 32, 10, 	0, 0, 0);
				AddFuki(0, 160, 	 12, 10, 	0, 0, 0);
				AddFuki(0, 170, 	 10, 10, 	0, 0, 0);
				AddFuki(0, 180, 	 13, 10, 	0, 0, 0);
				AddFuki(0, 190, 	 11, 10, 	0, 0, 0);
				AddFuki(0, 200, 	 11, 10, 	0, 0, 0);
				AddFuki(0, 210, 	 29, 10, 	0, 0, 0);
				AddFuki(0, 220, 	 27, 10, 	0, 0, 0);
				AddFuki(0, 230, 	 41, 10, 	0, 0, 0);
				AddFuki(0, 240, 	 37, 10, 	0, 0, 0);
				AddFuki(0, 250, 	 49, 10, 	0, 0, 0);
				AddFuki(0, 260, 	 19, 10, 	0, 0, 0);
				AddFuki(0, 270, 	 47, 10, 	0, 0, 0);
				AddFuki(0, 280, 	 45, 10, 	0, 0, 0);
				AddFuki(0, 290, 	 44, 10, 	0, 0, 0);
				AddFuki(0, 300, 	 35, 10, 	0, 0, 0);
				AddFuki(0, 310, 	 21, 10, 	0, 0, 0);
				AddFuki(0, 320, 	 32, 10, 	0, 0, 0);
				AddFuki(0, 330, 	 19, 10, 	0, 0, 0);
				AddFuki(0, 340, 	 33, 10, 	0, 0, 0);
				AddFuki(0, 350, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 360, 	 35, 10, 	0, 0, 0);
				AddFuki(0, 370, 	 34, 10, 	0, 0, 0);
				AddFuki(0, 380, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 390, 	 35, 10, 	0, 0, 0);
				AddFuki(0, 400, 	 36, 10, 	0, 0, 0);
				AddFuki(0, 410, 	 37, 10, 	0, 0, 0);
				AddFuki(0, 420, 	 18, 10, 	0, 0, 0);
				AddFuki(0, 430, 	 33, 10, 	0, 0, 0);
				AddFuki(0, 440, 	 36, 10, 	0, 0, 0);
				AddFuki(0, 450, 	 44, 10, 	0, 0, 0);
				AddFuki(0, 460, 	 44, 10, 	0, 0, 0);
				AddFuki(0, 470, 	 49, 10, 	0, 0, 0);
				AddFuki(0, 480, 	 17, 10, 	0, 0, 0);
				AddFuki(0, 490, 	 14, 10, 	0, 0, 0);
				AddFuki(0, 500, 	 44, 10, 	0, 0, 0);
				AddFuki(0, 510, 	 45, 10, 	0, 0, 0);
				AddFuki(0, 520, 	 44, 10, 	0, 0, 0);
				AddFuki(0, 530, 	 19, 10, 	0, 0, 0);
				AddFuki(0, 540, 	 35, 10, 	0, 0, 0);
				AddFuki(0, 550, 	 38, 10, 	0, 0, 0);
				AddFuki(0, 560, 	 47, 10, 	0, 0, 0);
				AddFuki(0, 570, 	 65, 10, 	0, 0, 0);
				AddFuki(0, 580, 	 36, 10, 	0, 0, 0);
				AddFuki(0, 590, 	 46, 10, 	0, 0, 0);
			}
			// FukiMax is set to 200 after either branch, so the three extra frames below are added
			// under the same FukiMax value in both layouts. They sit on the row at y 53 and follow
			// a similar packing: 0 + 20 + 4 = 24 and 24 + 23 + 2 = 49.
			FukiMax = 200;
			AddFuki(0, 53, 	20, 10, 	0, 0, 0);
			AddFuki(24, 53, 	23, 10, 	0, 0, 0);
			AddFuki(49, 53, 	20, 10, 	0, 0, 0);
			
			// 顔
			AddBodyFace(0, 13, 0, 0, 16, 16, 0, 2, 0, 0, 16, 16, 0, 1, -1);             // 下を向き 目を閉じている
			// The first group covers four directions with three frames each. The third and fourth
			// arguments step through 16 by 16 cells (x 0, 16, 32 along a row, y 0, 16, 32, 48 per
			// direction), and the ninth argument (0, 16, 32, 48) pairs with the fourteenth (1 to
			// 4) to follow the direction named in the comments. The last argument is -1 for the
			// whole group.
			AddBodyFace(0, 13, 16, 0, 16, 16, 0, 3, 0, 0, 16, 16, 0, 1, -1);
			AddBodyFace(0, 13, 32, 0, 16, 16, 0, 3, 0, 0, 16, 16, 0, 1, -1);
			
			// Moving to the next direction adds 16 to both the fourth argument and the ninth,
			// while the fourteenth goes from 1 to 2.
			AddBodyFace(0, 13, 0, 16, 16, 16, 0, 2, 16, 0, 16, 16, 0, 2, -1);                // 右を 目を閉じている
			AddBodyFace(0, 13, 16, 16, 16, 16, 0, 3, 16, 0, 16, 16, 0, 2, -1);
			AddBodyFace(0, 13, 32, 16, 16, 16, 0, 3, 16, 0, 16, 16, 0, 2, -1);
			
			AddBodyFace(0, 13, 0, 32, 16, 16, 0, 2, 32, 0, 16, 16, 0, 3, -1);               // 上を 目を閉じている
			AddBodyFace(0, 13, 16, 32, 16, 16, 0, 3, 32, 0, 16, 16, 0, 3, -1);
			AddBodyFace(0, 13, 32, 32, 16, 16, 0, 3, 32, 0, 16, 16, 0, 3, -1);
			
			AddBodyFace(0, 13, 0, 48, 16, 16, 0, 2, 48, 0, 16, 16, 0, 4, -1);              // 左を 目を閉じている
			AddBodyFace(0, 13, 16, 48, 16, 16, 0, 3, 48, 0, 16, 16, 0, 4, -1);
			AddBodyFace(0, 13, 32, 48, 16, 16, 0, 3, 48, 0, 16, 16, 0, 4, -1);
			
			// The four open-eye frames use narrower cells (12 or 14 wide, 13 high) on one row at x
			// 44 to 89 and all pass 11 as the last argument, unlike the -1 of the closed-eye
			// group; the ninth and fourteenth arguments keep the 0/1, 16/2, 32/3, 48/4 pairing.
			AddBodyFace(2, 16, 75, 0, 12, 13, 0, 5, 0, 0, 16, 16, 0, 1, 11);               // 下に向き 目が開いている
			AddBodyFace(1, 16, 59, 0, 14, 13, 0, 5, 16, 0, 16, 16, 0, 2, 11);              // 右を向き 目が開いている
			AddBodyFace(1, 16, 44, 0, 14, 13, 0, 5, 32, 0, 16, 16, 0, 3, 11);              // 上に向き 目が開いている
			AddBodyFace(2, 16, 89, 0, 12, 13, 0, 5, 48, 0, 16, 16, 0, 4, 11);     		// 左を向き 目が開いている
			
			// The open-mouth frames share one cell (15, 0, 17 by 13) for every direction; only the
			// direction pair changes, plus the first argument, -1 for down and right and 0 for up
			// and left.
			AddBodyFace(-1, 16, 15, 0, 17, 13, 0, 8, 0, 0, 16, 16, 0, 1, 11);              // 下に向き 口が開いている
			AddBodyFace(-1, 16, 15, 0, 17, 13, 0, 8, 16, 0, 16, 16, 0, 2, 11);             // 右を向き 口が開いている
			AddBodyFace(0, 16, 15, 0, 17, 13, 0, 8, 32, 0, 16, 16, 0, 3, 11);              // 上に向き 口が開いている
			AddBodyFace(0, 16, 15, 0, 17, 13, 0, 8, 48, 0, 16, 16, 0, 4, 11);              // 左を向き 口が開いている
			
			// These four rows pass 0 for both cell sizes, unlike the rows above; they keep the
			// fixed 15, 0 position and change only the direction pair.
			AddBodyFace(0, 16, 15, 0, 0, 0, 0, 2, 0, 0, 16, 16, 0, 1, -1);                 // 下を向いて 目を閉じている
			AddBodyFace(0, 16, 15, 0, 0, 0, 0, 2, 16, 0, 16, 16, 0, 2, -1);                // 右を向いて 目を閉じている
			AddBodyFace(0, 16, 15, 0, 0, 0, 0, 2, 32, 0, 16, 16, 0, 3, -1);                // 上を向いて 目を閉じている
			AddBodyFace(0, 16, 15, 0, 0, 0, 0, 2, 48, 0, 16, 16, 0, 4, -1);                // 左を向いて 目を閉じている
			
			// BodyFaceMax is assigned before each later batch, and each assigned value leaves a
			// gap larger than the batch that follows it: the nine calls after 90 are followed by
			// 100, and the twelve calls after 100 by 120.
			BodyFaceMax = 90;
			
			// The first row of this batch is the only one with 1 as the thirteenth argument; the
			// four after it repeat identical values, and the four after those pass 0 for both cell
			// sizes.
			AddBodyFace(-4, 8, 0, 12, 17, 12, 0, 2, 32, 0, 16, 16, 1, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 17, 10, 0, 8, 16, 0, 16, 16, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 17, 10, 0, 8, 16, 0, 16, 16, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 17, 10, 0, 8, 16, 0, 16, 16, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 17, 10, 0, 8, 16, 0, 16, 16, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 0, 0, 0, 8, 16, 0, 0, 0, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 0, 0, 0, 8, 16, 0, 0, 0, 0, 1, 11);                  
			AddBodyFace(-1, 16, 15, 0, 0, 0, 0, 8, 16, 0, 0, 0, 0, 1, 11);
			AddBodyFace(-1, 16, 15, 0, 0, 0, 0, 8, 16, 0, 0, 0, 0, 1, 11);
			BodyFaceMax = 100;
			
			// 25 by 25 cells laid out as a grid: x 25, 50, 75 across and y 0, 25, 50, 75, one row
			// per direction, so the third frame of the second direction sits at x = 3 × 25 = 75, y
			// = 1 × 25 = 25. The last argument is 0 for this batch.
			AddBodyFace(-4, 7, 25, 0, 25, 25, -3, 0, 0, 0, 16, 16, 0, 1, 0);
			AddBodyFace(-4, 8, 50, 0, 25, 25, -3, 1, 0, 0, 16, 16, 0, 1, 0);
			AddBodyFace(-4, 7, 75, 0, 25, 25, -2, 1, 0, 0, 16, 16, 0, 1, 0);
			
			// The thirteenth argument is 1 for the right and up directions of this batch and 0 for
			// down and left.
			AddBodyFace(-4, 8, 25, 25, 25, 25, 0, 0, 16, 0, 16, 16, 1, 2, 0);
			AddBodyFace(-3, 8, 50, 25, 25, 25, 0, 0, 16, 0, 16, 16, 1, 2, 0);
			AddBodyFace(-4, 8, 75, 25, 25, 25, 0, 1, 16, 0, 16, 16, 1, 2, 0);
			
			AddBodyFace(-5, 8, 25, 50, 25, 25, 0, 0, 32, 0, 16, 16, 1, 3, 0);
			AddBodyFace(-6, 8, 50, 50, 25, 25, 0, 0, 32, 0, 16, 16, 1, 3, 0);
			AddBodyFace(-5, 8, 75, 50, 25, 25, 0, 1, 32, 0, 16, 16, 1, 3, 0);
			
			AddBodyFace(-5, 7, 25, 75, 25, 25, 3, 0, 48, 0, 16, 16, 0, 4, 0);
			AddBodyFace(-5, 8, 50, 75, 25, 25, 3, 1, 48, 0, 16, 16, 0, 4, 0);
			AddBodyFace(-5, 7, 75, 75, 25, 25, 2, 1, 48, 0, 16, 16, 0, 4, 0);
			BodyFaceMax = 120;
			
			// 36 by 19 cells: x steps 0, 36, 72 and y steps 0, 19, 38, 57, one row per direction,
			// so the third up-facing frame is at (72, 38). The last argument is 1 for this batch.
			AddBodyFace(-9, 10, 0, 0, 36, 19, 0, 2, 0, 0, 16, 16, 1, 1, 1);
			AddBodyFace(-9, 10, 36, 0, 36, 19, 0, 3, 0, 0, 16, 16, 1, 1, 1);
			AddBodyFace(-9, 10, 72, 0, 36, 19, 0, 3, 0, 0, 16, 16, 1, 1, 1);
			
			AddBodyFace(-9, 10, 0, 19, 36, 19, 0, 2, 16, 0, 16, 16, 0, 2, 1);
			AddBodyFace(-9, 10, 36, 19, 36, 19, 0, 3, 16, 0, 16, 16, 0, 2, 1);
			AddBodyFace(-9, 10, 72, 19, 36, 19, 0, 3, 16, 0, 16, 16, 0, 2, 1);
			
			// For the up and left directions the first argument moves from -9 to -11 while the
			// second stays 10.
			AddBodyFace( -11, 10, 0,  38, 36, 19, 0, 2, 32, 0, 16, 16, 0 , 3 , 1 );
            AddBodyFace( -11, 10, 36 , 38 , 36 , 19 , 0 , 3 , 32 , 0 , 16 , 16 , 0 , 3 , 1 );
            AddBodyFace( -11, 10, 72 , 38 , 36 , 19 , 0 , 3 , 32 , 0 , 16 , 16 , 0 , 3 , 1 );

			AddBodyFace(-11, 10, 0, 57, 36, 19, 0, 2, 48, 0, 16, 16, 1, 4, 1);
			AddBodyFace(-11, 10, 36, 57, 36, 19, 0, 3, 48, 0, 16, 16, 1, 4, 1);
			AddBodyFace(-11, 10, 72, 57, 36, 19, 0, 3, 48, 0, 16, 16, 1, 4, 1);
			BodyFaceMax = 140;
			
			// 35 by 24 cells, three per direction. The first two arguments change by direction
			// (-16, 11 for down, -16, 6 for right, -3, 6 for up, -4, 11 for left), and the seventh
			// is 2 for down and right and -2 for up and left. The last argument is 4.
			AddBodyFace(-16, 11, 0, 0, 35, 24, 2, 2, 0, 0, 16, 16, 0, 1, 4);
			AddBodyFace(-16, 11, 35, 0, 35, 24, 2, 3, 0, 0, 16, 16, 0, 1, 4);
			AddBodyFace(-16, 11, 70, 0, 35, 24, 2, 3, 0, 0, 16, 16, 0, 1, 4);
			AddBodyFace(-16, 6, 0, 24, 35, 24, 2, 4, 16, 0, 16, 16, 0, 2, 4);
			AddBodyFace(-16, 6, 35, 24, 35, 24, 2, 5, 16, 0, 16, 16, 0, 2, 4);
			AddBodyFace(-16, 6, 70, 24, 35, 24, 2, 5, 16, 0, 16, 16, 0, 2, 4);
			AddBodyFace(-3, 6, 0, 48, 35, 24, -2, 4, 32, 0, 16, 16, 0, 3, 4);
			AddBodyFace(-3, 6, 35, 48, 35, 24, -2, 5, 32, 0, 16, 16, 0, 3, 4);
			AddBodyFace(-3, 6, 70, 48, 35, 24, -2, 5, 32, 0, 16, 16, 0, 3, 4);
			AddBodyFace(-4, 11, 0, 72, 35, 24, -2, 2, 48, 0, 16, 16, 0, 4, 4);
			AddBodyFace(-4, 11, 35, 72, 35, 24, -2, 3, 48, 0, 16, 16, 0, 4, 4);
			AddBodyFace(-4, 11, 70, 72, 35, 24, -2, 3, 48, 0, 16, 16, 0, 4, 4);
			BodyFaceMax = 160;
			
			// This batch repeats the numbers of the batch after BodyFaceMax = 100 exactly, except
			// for the last argument, 2 instead of 0, so an edit to one block is not carried over
			// to the other.
			AddBodyFace(-4, 7, 25, 0, 25, 25, -3, 0, 0, 0, 16, 16, 0, 1, 2);
			AddBodyFace(-4, 8, 50, 0, 25, 25, -3, 1, 0, 0, 16, 16, 0, 1, 2);
			AddBodyFace(-4, 7, 75, 0, 25, 25, -2, 1, 0, 0, 16, 16, 0, 1, 2);
			
			AddBodyFace(-4, 8, 25, 25, 25, 25, 0, 0, 16, 0, 16, 16, 1, 2, 2);
			AddBodyFace(-3, 8, 50, 25, 25, 25, 0, 0, 16, 0, 16, 16, 1, 2, 2);
			AddBodyFace(-4, 8, 75, 25, 25, 25, 0, 1, 16, 0, 16, 16, 1, 2, 2);
			
			AddBodyFace(-5, 8, 25, 50, 25, 25, 0, 0, 32, 0, 16, 16, 1, 3, 2);
			AddBodyFace(-6, 8, 50, 50, 25, 25, 0, 0, 32, 0, 16, 16, 1, 3, 2);
			AddBodyFace(-5, 8, 75, 50, 25, 25, 0, 1, 32, 0, 16, 16, 1, 3, 2);
			
			AddBodyFace(-5, 7, 25, 75, 25, 25, 3, 0, 48, 0, 16, 16, 0, 4, 2);
			AddBodyFace(-5, 8, 50, 75, 25, 25, 3, 1, 48, 0, 16, 16, 0, 4, 2);
			AddBodyFace(-5, 7, 75, 75, 25, 25, 2, 1, 48, 0, 16, 16, 0, 4, 2);
			BodyFaceMax = 180;
			
			// Small batches of three frames each (last arguments 5, 6, 7 and 8), all with the
			// up-direction pair (ninth 32, fourteenth 3) and cells of varying width on a single
			// row.
			AddBodyFace(1, 14, 0, 0, 14, 15, 0, 2, 32, 0, 16, 16, 0, 3, 5);
			AddBodyFace(-5, 14, 15 , 0, 20, 15, -1, 3, 32, 0, 16, 16, 0, 3, 5);
			AddBodyFace(1, 14, 36, 0, 14, 15, 0, 3, 32, 0, 16, 16, 0, 3, 5);
			BodyFaceMax = 185;
			
			// This batch uses -4 as the second argument and cells 36 high, taller than in the
			// other batches.
			AddBodyFace(-8, -4, 0, 0, 24, 36, 0, 2, 32, 0, 16, 16, 0, 3, 6);
			AddBodyFace(-11, -4, 24, 0, 26, 36, 0, 2, 32, 0, 16, 16, 0, 3, 6);
			AddBodyFace(-13, -4, 51, 0, 27, 36, -3, 4, 32, 0, 16, 16, 0, 3, 6);
			BodyFaceMax = 190;
			
			AddBodyFace(1, 1, 63, 0, 14, 28, 0, 2, 32, 0, 16, 16, 0, 3, 7);
			AddBodyFace(-12, 1, 34, 0, 27, 28, 0, 3, 32, 0, 16, 16, 0, 3, 7);
			AddBodyFace(-17, 1, 0, 0, 33, 28, -1, 2, 32, 0, 16, 16, 0, 3, 7);
			BodyFaceMax = 195;
			
			AddBodyFace(-3, 1, 0, 0, 20, 28, 0, 2, 32, 0, 16, 16, 0, 3, 8);
			AddBodyFace(1, 1, 21, 0, 15, 28, 0, 3, 32, 0, 16, 16, 0, 3, 8);
			AddBodyFace(-22, 1, 37, 0, 39, 28, -1, 2, 32, 0, 16, 16, 0, 3, 8);
			BodyFaceMax = 200;

			// Five frames for last argument 9, still with the up-direction pair; cell widths go
			// 14, 18, 18, 20, 20 at x 0, 16, 35, 54, 75.
			AddBodyFace(1, 12, 0, 0, 14, 15, 0, 2, 32, 0, 16, 16, 0, 3, 9);
			AddBodyFace(1, 12, 16, 0, 18, 15, 0, 2, 32, 0, 16, 16, 0, 3, 9);
			AddBodyFace(1, 12, 35, 0, 18, 15, 0, 5, 32, 0, 16, 16, 0, 3, 9);
			
			AddBodyFace(-2, 12, 54, 0, 20, 15, -1,  7, 32, 0, 16, 16, 0, 3, 9);
			AddBodyFace(-1, 12, 75, 0,  20, 15, 0, 6, 32, 0, 16, 16, 0, 3, 9);
			BodyFaceMax = 210;
			
			// Twenty frames for last argument 10: a grid of 20 by 16 cells, five columns per row
			// and four rows (y 0, 16, 32, 48), one row per direction.
			AddBodyFace(-2, 13, 0, 0, 20, 16, 0, 2, 0, 0, 16, 16, 0, 1, 10);
			AddBodyFace(-2, 13, 20, 0, 20, 16, 0, 3, 0, 0, 16, 16, 0, 1, 10);
			AddBodyFace(-2, 13, 40, 0, 20, 16, 0, 4, 0, 0, 16, 16, 0, 1, 10);
			AddBodyFace(-2, 13, 60, 0, 20, 16, 1, 3, 0, 0, 16, 16, 0, 1, 10);
			AddBodyFace(-2, 13, 80, 0, 20, 16, -2, 3, 0, 0, 16, 16, 0, 1, 10);
			
			AddBodyFace(-2, 13, 0, 16, 20, 16, 0, 2, 16, 0, 16, 16, 0, 2, 10);
			AddBodyFace(-2, 13, 20, 16, 20, 16, 0, 3, 16, 0, 16, 16, 0, 2, 10);
			AddBodyFace(-2, 13, 40, 16, 20, 16, 0, 4, 16, 0, 16, 16, 0, 2, 10);
			AddBodyFace(-2, 13, 60, 16, 20, 16, 1, 3, 16, 0, 16, 16, 0, 2, 10);
			AddBodyFace(-3, 13, 80, 16, 20, 16, -2, 3, 16, 0, 16, 16, 1, 2, 10);
			
			AddBodyFace(-2, 13, 0, 32, 20, 16, 0, 2, 32, 0, 16, 16, 0, 3, 10);
			AddBodyFace(-2, 13, 20, 32, 20, 16, 0, 3, 32, 0, 16, 16, 0, 3, 10);
			AddBodyFace(-2, 13, 40, 32, 20, 16, 0, 4, 32, 0, 16, 16, 0, 3, 10);
			AddBodyFace(-2, 13, 60, 32, 20, 16, -1, 3, 32, 0, 16, 16, 0, 3, 10);
			AddBodyFace(-2, 13, 80, 32, 20, 16, 2, 3, 32, 0, 16, 16, 1, 3, 10);
			
			AddBodyFace(-2, 13, 0, 48, 20, 16, 0, 2, 48, 0, 16, 16, 0, 4, 10);
			AddBodyFace(-2, 13, 20, 48, 20, 16, 0, 3, 48, 0, 16, 16, 0, 4, 10);
			AddBodyFace(-2, 13, 40, 48, 20, 16, 0, 4, 48, 0, 16, 16, 0, 4, 10);
			AddBodyFace(-2, 13, 60, 48, 20, 16, -2, 3, 48, 0, 16, 16, 0, 4, 10);
			AddBodyFace(-2, 13, 80, 48, 20, 16, 2, 3, 48, 0, 16, 16, 0, 4, 10);
			// From here the open-eye frames of the 11 group are repeated three times per
			// direction, with the first, second, seventh and eighth arguments shifted from the
			// earlier open-eye rows; within each triple the rows are identical.
			BodyFaceMax = 250;
			AddBodyFace(9, 13, 75, 0, 12, 13, 7, 2, 0, 0, 16, 16, 0, 1, 11);               // 下に向き 目が開いている
			AddBodyFace(9, 13, 75, 0, 12, 13, 7, 2, 0, 0, 16, 16, 0, 1, 11);               // 下に向き 目が開いている
			AddBodyFace(9, 13, 75, 0, 12, 13, 7, 2, 0, 0, 16, 16, 0, 1, 11);               // 下に向き 目が開いている

			AddBodyFace(6, 18, 59, 0, 14, 13, 5, 7, 16, 0, 16, 16, 0, 2, 11);              // 右を向き 目が開いている
			AddBodyFace(6, 18, 59, 0, 14, 13, 5, 7, 16, 0, 16, 16, 0, 2, 11);              // 右を向き 目が開いている
			AddBodyFace(6, 18, 59, 0, 14, 13, 5, 7, 16, 0, 16, 16, 0, 2, 11);              // 右を向き 目が開いている
			
			AddBodyFace(-4, 18, 44, 0, 14, 13, -5, 7, 32, 0, 16, 16, 0, 3, 11);            // 上に向き 目が開いている
			AddBodyFace(-4, 18, 44, 0, 14, 13, -5, 7, 32, 0, 16, 16, 0, 3, 11);            // 上に向き 目が開いている
			AddBodyFace(-4, 18, 44, 0, 14, 13, -5, 7, 32, 0, 16, 16, 0, 3, 11);            // 上に向き 目が開いている
			
			AddBodyFace(-4, 12, 89, 0, 12, 13, -6, 1, 48, 0, 16, 16, 0, 4, 11);     		// 左を向き 目が開いている
			AddBodyFace(-4, 12, 89, 0, 12, 13, -6, 1, 48, 0, 16, 16, 0, 4, 11);     		// 左を向き 目が開いている
			AddBodyFace(-4, 12, 89, 0, 12, 13, -6, 1, 48, 0, 16, 16, 0, 4, 11);     		// 左を向き 目が開いている
			BodyFaceMax = 270;
			
			// Twelve 21 by 27 frames for last argument 13, at x 0, 21, 42 and y 0, 27, 54, 81; the
			// thirteenth argument is 1 for down and left and 0 for right and up.
			AddBodyFace(-5, 1, 0, 0, 21, 27, 3, 2, 0, 0, 16, 16, 1, 1, 13);
			AddBodyFace(-5, 1, 21, 0, 21, 27, 3, 3, 0, 0, 16, 16, 1, 1, 13);
			AddBodyFace(-5, 1, 42, 0, 21, 27, 3, 3, 0, 0, 16, 16, 1, 1, 13);
			
			AddBodyFace(-4, 1, 0, 27, 21, 27, 3, 2, 16, 0, 16, 16, 0, 2, 13);
			AddBodyFace(-4, 1, 21, 27, 21, 27, 3, 3, 16, 0, 16, 16, 0, 2, 13);
			AddBodyFace(-4, 1, 42, 27, 21, 27, 3, 3, 16, 0, 16, 16, 0, 2, 13);
			
			AddBodyFace(-1, 1, 0, 54, 21, 27, -3, 2, 32, 0, 16, 16, 0, 3, 13);
			AddBodyFace(-1, 1, 21, 54, 21, 27, -3, 3, 32, 0, 16, 16, 0, 3, 13);
			AddBodyFace(-1, 1, 42, 54, 21, 27, -3, 3, 32, 0, 16, 16, 0, 3, 13);
			
			AddBodyFace(0, 1, 0, 81, 21, 27, -3, 2, 48, 0, 16, 16, 1, 4, 13);
			AddBodyFace(0, 1, 21, 81, 21, 27, -3, 3, 48, 0, 16, 16, 1, 4, 13);
			AddBodyFace(0, 1, 42, 81, 21, 27, -3, 3, 48, 0, 16, 16, 1, 4, 13);
			BodyFaceMax = 270;
			
			AddBodyFace(-5, 1, 0, 0, 21, 27, 3, 2, 0, 0, 16, 16, 1, 1, 13);
			AddBodyFace(-5, 1, 21, 0, 21, 27, 3, 3, 0, 0, 16, 16, 1, 1, 13);
			AddBodyFace(-5, 1, 42, 0, 21, 27, 3, 3, 0, 0, 16, 16, 1, 1, 13);
			
			AddBodyFace(-4, 1, 0, 27, 21, 27, 3, 2, 16, 0, 16, 16, 0, 2, 13);
			AddBodyFace(-4, 1, 21, 27, 21, 27, 3, 3, 16, 0, 16, 16, 0, 2, 13);
			AddBodyFace(-4, 1, 42, 27, 21, 27, 3, 3, 16, 0, 16, 16, 0, 2, 13);
			
			AddBodyFace(-1, 1, 0, 54, 21, 27, -3, 2, 32, 0, 16, 16, 0, 3, 13);
			AddBodyFace(-1, 1, 21, 54, 21, 27, -3, 3, 32, 0, 16, 16, 0, 3, 13);
			AddBodyFace(-1, 1, 42, 54, 21, 27, -3, 3, 32, 0, 16, 16, 0, 3, 13);
			
			AddBodyFace(0, 1, 0, 81, 21, 27, -3, 2, 48, 0, 16, 16, 1, 4, 13);
			AddBodyFace(0, 1, 21, 81, 21, 27, -3, 3, 48, 0, 16, 16, 1, 4, 13);
			AddBodyFace(0, 1, 42, 81, 21, 27, -3, 3, 48, 0, 16, 16, 1, 4, 13);
			BodyFaceMax = 290;
			
			// Eight 28 by 24 frames, two per direction, for last argument 14, at x 0 and 28 and y
			// 0, 24, 48, 72.
			AddBodyFace(-4, 7, 0, 0, 28, 24, -2, 3, 0, 0, 16, 16, 0, 1, 14);
			AddBodyFace(-4, 7, 28, 0, 28, 24, -2, 4, 0, 0, 16, 16, 0, 1, 14);
			AddBodyFace(-3, 8, 0, 24, 28, 24, 0, 0, 16, 0, 16, 16, 0, 2, 14);
			AddBodyFace(-3, 8, 28, 24, 28, 24, 0, 1, 16, 0, 16, 16, 0, 2, 14);
			AddBodyFace(-5, 8, 0, 48, 28, 24, 4, 0, 32, 0, 16, 16, 0, 3, 14);
			AddBodyFace(-5, 8, 28, 48, 28, 24, 4, 1, 32, 0, 16, 16, 0, 3, 14);
			AddBodyFace(-5, 7, 0, 72, 28, 24, 5, 3, 48, 0, 16, 16, 0, 4, 14);
			AddBodyFace(-5, 7, 28, 72, 28, 24, 5, 4, 48, 0, 16, 16, 0, 4, 14);
			BodyFaceMax = 300;
			
			// The final four rows all pass 11 as the last argument and 1 as the fourteenth, and
			// their eighth argument is -5 or 5, the only negative values in that slot.
			AddBodyFace(-4, 7, 38, 59, 23, 20, -1, -5, 16, 0,16, 16, 0, 1, 11);
			AddBodyFace(-4, 7, 38, 79, 23, 20, 0, -5, 32, 0, 16, 16,  0, 1, 11);
			AddBodyFace(-4, 7, 0, 59, 37, 24, 16, 5, 16, 0, 16, 16, 0, 1, 11);
			AddBodyFace(-4, 7, 0, 83, 37, 24, -3, 5, 32 , 0, 16, 16, 0, 1, 11);

			// Every ObjecSound slot is set to -1; the loop bound is the array's own Length, so it
			// covers the whole array whatever its size. This runs after all table setup and
			// touches no other field.
			for (i = 0; i < ObjecSound.Length; i++) {
				ObjecSound[i] = -1;
			}
		}
	}
}
