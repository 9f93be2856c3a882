/*
 * Allocates GameForm's static tables and fills those the code reads and never writes; AllocateTables
 * runs once at start-up, ResetTown before every town. The sizes are those the code implies:
 * Kentiku ids run to 140, resident ids to 151 (128 resident slots), human slots are indexed by
 * sbyte (128), and the town map is at most 30 by 30 tiles. Buildings and objects have no bound in
 * the code, so their pools are sized for a full map: 26 by 24 playable tiles, and two objects per
 * building besides residents, birds and fences.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// ZYUMIN_SIZE counts resident slots and sizes every resident table but one; ZYUMIN_ID_SIZE
		/// sizes only ZyuminPointIndex, which is indexed by id rather than by slot.
		/// </summary>
		internal const int KENTIKU_SIZE = 141, ZYUMIN_SIZE = 128, ZYUMIN_ID_SIZE = 152, HUMAN_SIZE = 128;
		/// <summary>
		/// Worked sizes: 26 by 24 tiles give 624 buildings, inside 640; two objects for each of 640
		/// buildings is 1280, plus 128 residents and 4 birds is 1412, which leaves 636 of the 2048
		/// object slots for fences.
		/// </summary>
		internal const int BILL_SIZE = 640, OBJEC_SIZE = 2048, MAP_SIZE = 30, ROUTE_SIZE = 100;
		internal const int RYOKO_SIZE = 13, SENMON_SIZE = 48, KOUGEI_SIZE = 40, HAN_SIZE = 8, MAPFIELD_SIZE = 7;
		/// <summary>
		/// GYORETU_LENGTH is the column count of the per-procession position tables, while
		/// GYORETU_SIZE is their row count.
		/// </summary>
		internal const int JOB_SIZE = 5, FUKI_SIZE = 224, BODYFACE_SIZE = 320, GYORETU_SIZE = 7, GYORETU_LENGTH = 25;
		internal const int MEET_SIZE = 16, BIRD_SIZE = 4, CLOUD_SIZE = 4, UMA_SIZE = 6, EVENT_SIZE = 32, FORM_SIZE = 101;

		/// <summary>
		/// Builds a jagged array: each row is its own array of default values (0 or null). Because
		/// rows are separate, a caller can replace a whole row, as the MTakasaBox loop does.
		/// </summary>
		private static T[][] Table<T>(int rows, int columns)
		{
			T[][] t = new T[rows][];
			for (int i = 0; i < rows; i++) {
				t[i] = new T[columns];
			}
			return t;
		}

		/// <summary>
		/// Each row is a fresh two-level Table, so Table&lt;sbyte&gt;(141, 4, 5) is indexed
		/// [0..140][0..3][0..4].
		/// </summary>
		private static T[][][] Table<T>(int rows, int columns, int depth)
		{
			T[][][] t = new T[rows][][];
			for (int i = 0; i < rows; i++) {
				t[i] = Table<T>(columns, depth);
			}
			return t;
		}

		/// <summary>Allocates the tables that outlive a town (the system record's, the title's and the
		/// menus') and fills the fixed ones; ResetTown allocates the rest.</summary>
		public static void AllocateTables()
		{
			Rnd = new java.util.JRandom();

			// These five tables are not reallocated by ResetTown, unlike the other Kentiku, Senmon
			// and MapField tables there, so their values carry from one town to the next.
			KentikuLevel = new sbyte[KENTIKU_SIZE];
			KentikuRaikyaku = new int[KENTIKU_SIZE];
			SenmonEnabled = new sbyte[SENMON_SIZE];
			MapFieldClear = new int[MAPFIELD_SIZE];
			MapFieldToro = new int[MAPFIELD_SIZE];

			// Eight title walkers and eight title items; TitleHumanMax is later read from this
			// array's length, so resizing it changes the count.
			TitleHumanX = new int[8];
			TitleHumanGoalX = new int[8];
			TitleHumanY = new int[8];
			TitleHumanMode = new int[8];
			TitleHumanAnime = new int[8];
			TitleHumanTime = new int[8];
			TitleHumanFace = new int[8];
			TitleItemX = new int[8];
			TitleItemY = new int[8];
			TitleItemJumpY = new int[8];
			TitleItemPowerX = new int[8];
			TitleItemPowerY = new int[8];
			TitleItemIndex = new int[8];
			TitleFukuyokaX = new int[2];
			TitleFukuyokaY = new int[2];
			TitleFukuyokaTime = new int[2];
			TitleFukuyokaMode = new int[2];
			TitleFukuyokaJump = new int[2];
			TitleFukuyokaAnime = new int[2];
			TitleFukuyokaGet = new int[2];
			TitleFukuyokaFukiTime = new int[2];
			TitleFukuyokaFukiIndex = new int[2];

			// TList has one entry per human slot and List one per building slot.
			TList = new int[HUMAN_SIZE];
			List = new int[BILL_SIZE];
			// sbyte entries, so each stored value must fit in -128 to 127.
			StatusBackX = new sbyte[FORM_SIZE];
			StatusBackY = new sbyte[FORM_SIZE];
			FormPageBack = new sbyte[FORM_SIZE];
			FormBackX = new sbyte[FORM_SIZE];
			FormBackY = new sbyte[FORM_SIZE];
			MenuZenkaiY = new int[6];
			MenuTime = new int[2];
			MenuNew = new sbyte[6];
			PaintMode = new int[2];
			DebugMode = new int[3];
			DM_On = new int[6];
			KeyDown = new int[6];
			// Entries stay null until written, unlike KirokuName below, which starts as empty
			// strings.
			KaiwaLine = new string[80];
			ClearMax = new int[10];
			ClearPoint = new int[10];
			// Two record slots; each of the four Kiroku and ZyuminNewName arrays here has two
			// entries.
			KirokuName = new string[] { string.Empty, string.Empty };
			KirokuSuzi = new long[2];
			KirokuTouroku = new sbyte[2];
			SoundVolume = new int[2];
			ZyuminNewName = new string[] { "最初の住民", "最初の住民" };
			TownName = "城下町";

			// Values the code reads and nothing sets: a week of 400 ticks (its events fall on
			// hundredths of it), the end (the help's end of March of year 16,
			// GameForm_MainProcess.cs counts GameEndYear + 1), research time (SubForm_update1.cs), the
			// title's walkers, and the title's mini-game guest, who waits off the right edge of the
			// screen until it walks in.
			SaveVersion = 1;
			TimeDayWidth = 400;
			GameEndYear = 15;
			KentikuMaxKenkyu = 120;
			// Tied to the array length, so it reads 8 unless the TitleHuman arrays at the top
			// change size.
			TitleHumanMax = TitleHumanX.Length;
			TitleBririlinX = Canvas.WIDTH;

			// A turn in 240 steps of 1.5 degrees, times 256 (one step on foot is 38: GameForm_HumanMove.cs),
			// and atantbl[y][x], the angle of (x, y) in 4096ths of a turn.
			for (int i = 0; i < 240; i++) {
				// sintbl and costbl are written but not allocated here, so they must already hold
				// at least 240 entries. Worked: i = 20 is 30 degrees, giving 128; i = 60 is 90
				// degrees, giving sin 256 and cos 0.
				sintbl[i] = (short)System.Math.Round(System.Math.Sin(i * System.Math.PI / 120) * 256);
				costbl[i] = (short)System.Math.Round(System.Math.Cos(i * System.Math.PI / 120) * 256);
			}
			// Only x and y from 0 to 15 fit, so the values run from 0 to 1024, a quarter turn.
			// Worked: (1, 1) gives 512, (0, 5) gives 1024, and (0, 0) gives 0 because Atan2(0, 0)
			// is 0.
			atantbl = Table<short>(16, 16);
			for (int y = 0; y < 16; y++) {
				for (int x = 0; x < 16; x++) {
					atantbl[y][x] = (short)System.Math.Round(System.Math.Atan2(y, x) * 2048 / System.Math.PI);
				}
			}
			// The 7 by 7 square by rings: the centre, then rings of 8, 16 and 24 tiles.
			AroundX = new int[49];
			AroundY = new int[49];
			// The ring counts 1 + 8 + 16 + 24 come to exactly 49, so n ends at the array length.
			// Within a ring, tiles go row by row from y = -r and left to right. Ring 1 fills n = 1
			// to 8 as (-1,-1), (0,-1), (1,-1), (-1,0), (1,0), (-1,1), (0,1), (1,1).
			for (int r = 0, n = 0; r <= 3; r++) {
				for (int y = -r; y <= r; y++) {
					for (int x = -r; x <= r; x++) {
						// Keeps only tiles whose larger offset equals r, so each tile is listed
						// once, in the ring that matches its distance.
						if (System.Math.Max(System.Math.Abs(x), System.Math.Abs(y)) == r) {
							AroundX[n] = x;
							AroundY[n++] = y;
						}
					}
				}
			}
			// Directions 0 to 3 are -y, +x, +y, -x: a route's marks and its steps into the goal
			// (SerchRoad) and the road drag (takaCon 1 to 4) count them so.
			SerchAroundX = new int[] { 0, 1, 0, -1 };
			SerchAroundY = new int[] { -1, 0, 1, 0 };

			// Sloped tiles (MapTakasa % 20, as SimTakasa makes them) raise some corners one level,
			// 15 px. MTakasaBox holds the corners of the outline from cy (10 px above the tile):
			// left, top twice, right, bottom twice. Bits: 1 top (x, y), 2 right, 4 bottom, 8 left.
			int[] raised = { 0, 3, 9, 12, 6, 1, 11, 8, 2, 13, 7, 14, 4 };
			// All 20 rows start as twelve zeros. The loop replaces only rows 0 to 12, one per
			// entry of raised, so rows 13 to 19 stay all zero.
			MTakasaBox = Table<sbyte>(20, 12);
			for (int s = 0; s < raised.Length; s++) {
				// Shift binds tighter than &, so each term tests one bit of the shape. Worked:
				// raised 3 sets top and right, so t = -5 and r = 9 while l = 24 and b = 38. The
				// flat shape 0 gives (0,24), (30,10), (60,24), (30,38).
				int l = 24 - (raised[s] >> 3 & 1) * 15, t = 10 - (raised[s] & 1) * 15;
				int r = 24 - (raised[s] >> 1 & 1) * 15, b = 38 - (raised[s] >> 2 & 1) * 15;
				MTakasaBox[s] = new sbyte[] { 0, (sbyte)l, 30, (sbyte)t, 30, (sbyte)t, 60, (sbyte)r, 30, (sbyte)b, 30, (sbyte)b };
			}
			// Water on a slope: one row of the sheet for each shape, raised and as high as the
			// cursor's slope pieces (GameForm_Render.cs).
			TakasaMy3CX = new int[20];
			TakasaMy3CY = new int[20];
			TakasaMy3WY = new int[20];
			TakasaMy3ZY = new int[20];
			for (int s = 0; s < 20; s++) {
				// Each shape's row starts at s * 45 in the sheet; for example, shape 3 starts at
				// 135. Heights are 40 for shapes 1 and 2, 14 for 3 and 4, and 29 for the rest.
				// Offsets are -12, -12 and -1 for shapes 1 to 3, and 0 otherwise.
				TakasaMy3CY[s] = s * 45;
				TakasaMy3WY[s] = s == 1 || s == 2 ? 40 : s == 3 || s == 4 ? 14 : 29;
				TakasaMy3ZY[s] = s == 1 || s == 2 ? -12 : s == 3 ? -1 : 0;
			}
			// Stand, one foot, stand, the other foot; the flame's frames; smoke rising.
			WalkAnime = new int[] { 0, 1, 0, 2 };
			AnimeKazi = new int[] { 0, 1, 2 };
			AnimeKemuriY = new int[40];
			for (int i = 0; i < AnimeKemuriY.Length; i++) {
				// Integer division truncates toward zero, so frames 0 and 1 give 0, frame 3 gives
				// -1 and frame 39 gives -19: the smoke rises one pixel every two frames.
				AnimeKemuriY[i] = -i / 2;
			}
			// The letters of an event rise into the window.
			TEv = new sbyte[][] { new sbyte[] { 52, 39, 26, 13, 0 } };
			// The ranking's steps of the total kokudaka (GameForm_Event.cs): an event with a tenth as bonus.
			int[] steps = { 5000, 10000, 30000, 60000, 100000, 120000, 140000, 150000 };
			EventKokudaka = new int[steps.Length][];
			for (int i = 0; i < steps.Length; i++) {
				// Each row is {threshold, 1, threshold / 10}. For example, 5000 gives {5000, 1,
				// 500} and 150000 gives {150000, 1, 15000}. The thresholds ascend in the order of
				// steps.
				EventKokudaka[i] = new int[] { steps[i], 1, steps[i] / 10 };
			}

			// Names the texts and help use.
			StarName = new string[] { "小さな領地", "村", "町", "城下町", "大城下町" };
			ParaName = new string[] { "知恵", "忠誠", "魅力", "才能" };
			KenkyuName = new string[] { "食品", "武力", "技術", "学問" };
			AisyoName = new string[] { "食品", "生活", "高級", "産業", "武力", "自然", "なし" };
			// The first eight entries repeat ParaName and then KenkyuName in the same order; its
			// ten entries match the ten columns of KougeiUpPara.
			FukiText2 = new string[] { "知恵", "忠誠", "魅力", "才能", "食品", "武力", "技術", "学問", "石高", "人気" };
			// Speech bubbles by frame number (NewGamePara's AddFuki rows); those the code shows.
			FukiText = new string[61];
			// Every frame starts as an empty string, so frames 0 to 60 that are not set below read
			// as "" rather than null.
			for (int i = 0; i < FukiText.Length; i++) {
				FukiText[i] = string.Empty;
			}
			FukiText[2] = "完成";
			FukiText[3] = "道がない…";
			FukiText[7] = "着工";
			FukiText[11] = "改築中";
			FukiText[12] = "やった!!";
			FukiText[16] = "入居!!";
			FukiText[27] = "営業開始";
			FukiText[36] = "えいっ";
			FukiText[37] = "よし";
			FukiText[38] = "どうも";
			FukiText[39] = "失敗…";
			FukiText[40] = "ばんざい";
			FukiText[56] = "空室";
			FukiText[57] = "やるぞ";
			FukiText[58] = "成功率";
			FukiText[59] = "観光中";
			// Bodies: the women's of HumanBody (GameForm_Calc.cs) and body 1; every body a resident's.
			BodySeibetu = new int[DDBodyMax];
			BodySyurui = new int[DDBodyMax];
			foreach (int b in new int[] { 1, 12, 20, 21, 32, 34, 35, 36, 38, 40, 41 }) {
				BodySeibetu[b] = 1;
			}
			// The first settler's faces: those of the first residents, men and women (NewGamePara).
			ZyuminNewFace = new int[][] { new int[] { 0, 1, 2, 3, 6, 95 }, new int[] { 75, 77, 20, 16, 84 } };

			imgAnimal = new Image[4];
			imgBird = new Image[4];
			imgRoad = new Image[6];
			imgBill = new Image[KENTIKU_SIZE];
			imgFace = new Image[DDFaceMax];
			imgBody = new Image[DDBodyMax];
			imgBodyOp = new Image[15];
			imgEffect = new Image[3];
			imgEvent = new Image[3];
			// Each array slot gets the result of its own Image.Load call. The fields assigned next
			// are set by one chained assignment, so all of them hold the single result of one
			// call.
			foreach (Image[] imgs in new Image[][] { imgAnimal, imgBird, imgRoad, imgBill, imgFace, imgBody, imgBodyOp, imgEffect, imgEvent }) {
				for (int i = 0; i < imgs.Length; i++) {
					imgs[i] = Image.Load(null);
				}
			}
			// The game's art is missing: every picture is a blank placeholder.
			imgComTouch_ = imgOff = imgKazi = imgKirakira = imgBririlin = imgDataIcon = imgDataIcon2 = imgCursorNo = imgChimpan
				= imgCloud = imgDestruct = imgFuki = imgFloorEdge = imgMain = imgNum = imgInterface0 = imgInterface1 = imgInterface2
				= imgInterface3 = imgInterface4 = imgItem = imgKouzi = imgFire = imgFence = imgFence2 = imgYorokobi = imgSeason
				= imgSeasonB = imgHito = imgUma = Image.Load(null);
		}

		/// <summary>Clears the per-town state before a new town or a load: allocates the town's tables
		/// anew, and sets the counters and start values; what the system record holds is kept.</summary>
		public static void ResetTown()
		{
			// Every town table is allocated anew rather than cleared, so each entry starts at 0 or
			// null. Any reference kept to an old array still sees the previous town.
			MapIndex = Table<sbyte>(MAP_SIZE, MAP_SIZE);
			MapData = Table<short>(MAP_SIZE, MAP_SIZE);
			MapTakasa = Table<sbyte>(MAP_SIZE, MAP_SIZE);
			TTakasa = Table<sbyte>(MAP_SIZE, MAP_SIZE);

			// KentikuLevel and KentikuRaikyaku are absent here, so they keep what AllocateTables
			// and earlier towns left in them.
			KentikuName = new string[KENTIKU_SIZE];
			KentikuMemo = new string[KENTIKU_SIZE];
			KentikuPointIndex = new sbyte[KENTIKU_SIZE];
			KentikuEnabled = new sbyte[KENTIKU_SIZE];
			KentikuBillMax = new sbyte[KENTIKU_SIZE];
			KentikuNumber = new short[KENTIKU_SIZE];
			KentikuTimeKenkyu = new short[KENTIKU_SIZE];
			KentikuPoint = new int[KENTIKU_SIZE];
			KentikuHiyou = new int[KENTIKU_SIZE];
			KentikuFormX = new sbyte[KENTIKU_SIZE];
			KentikuSeigen = new sbyte[KENTIKU_SIZE];
			KentikuAisyo = new short[KENTIKU_SIZE];
			KentikuGraph = new int[KENTIKU_SIZE];
			KentikuHX = new int[KENTIKU_SIZE];
			KentikuHY = new int[KENTIKU_SIZE];
			KentikuZX = new int[KENTIKU_SIZE];
			KentikuZY = new int[KENTIKU_SIZE];
			KentikuSY = new int[KENTIKU_SIZE];
			KentikuKatati = new sbyte[KENTIKU_SIZE];
			KentikuInMax = new sbyte[KENTIKU_SIZE];
			KentikuKouziTime = new int[KENTIKU_SIZE];
			KentikuActionMax = new int[KENTIKU_SIZE];
			KentikuNukemiti = new int[KENTIKU_SIZE];
			KentikuMode = new sbyte[KENTIKU_SIZE];
			KentikuBarY = new sbyte[KENTIKU_SIZE];
			KentikuLook = new sbyte[KENTIKU_SIZE];
			KentikuNoTurn = new sbyte[KENTIKU_SIZE];
			KentikuIzihi = new int[KENTIKU_SIZE];
			KentikuRieki = new int[KENTIKU_SIZE];
			KentikuSyukaku = new int[KENTIKU_SIZE];
			KentikuUse = new int[KENTIKU_SIZE];
			KentikuKoumoku = new sbyte[KENTIKU_SIZE];
			KentikuPointMax = new int[KENTIKU_SIZE];
			KentikuKokudaka = new short[KENTIKU_SIZE];
			KentikuHanbai = Table<int>(KENTIKU_SIZE, 5);
			KentikuSeichoMax = Table<int>(KENTIKU_SIZE, 5);
			KentikuLvUpRaikyaku = Table<int>(KENTIKU_SIZE, 5);
			KentikuNinki = Table<sbyte>(KENTIKU_SIZE, 5);
			KentikuShort = Table<short>(KENTIKU_SIZE, 4);
			// Three-level tables indexed [Kentiku id][0..3][0..4].
			KentikuKenkyu = Table<sbyte>(KENTIKU_SIZE, 4, 5);
			KentikuSeikaku = Table<short>(KENTIKU_SIZE, 4, 5);
			KaishaPListMax = new short[KENTIKU_SIZE];
			KaishaPListNew = new sbyte[KENTIKU_SIZE];
			// The largest table in this file: 141 times 640 is 90,240 shorts, one column per
			// building slot for each Kentiku id.
			KaishaPList = Table<short>(KENTIKU_SIZE, BILL_SIZE);

			KenPlusPoint = new short[16];
			KenPlusX = new short[16];
			KenPlusY = new short[16];
			KenPlusCX = new short[16];
			KenPlusCY = new short[16];
			KenPlusWX = new short[16];
			KenPlusWY = new short[16];
			KenPlusSY = new short[16];

			BillEnabled = new sbyte[BILL_SIZE];
			BillName = new string[BILL_SIZE];
			BillPointX = new sbyte[BILL_SIZE];
			BillPointY = new sbyte[BILL_SIZE];
			BillTime = new int[BILL_SIZE];
			BillNumber = new short[BILL_SIZE];
			BillKaziMode = new short[BILL_SIZE];
			BillKaziTime = new short[BILL_SIZE];
			BillKaziPower = new short[BILL_SIZE];
			BillKentiku = new short[BILL_SIZE];
			BillObjec = new short[BILL_SIZE];
			BillRieki = new int[BILL_SIZE];
			BillKokudaka = new int[BILL_SIZE];
			BillPlantStep = new sbyte[BILL_SIZE];
			BillPlantIndex = new sbyte[BILL_SIZE];
			// Four past entries per building, kept in parallel index and price tables.
			BillPlantKakoIndex = Table<sbyte>(BILL_SIZE, 4);
			BillPlantKakoNedan = Table<int>(BILL_SIZE, 4);
			BillPlantTime = new short[BILL_SIZE];
			BillPlantNedan = new int[BILL_SIZE];
			BillPlantMost = new int[BILL_SIZE];
			BillKouzi = new sbyte[BILL_SIZE];
			BillWaitMax = new short[BILL_SIZE];
			BillRaikyaku = new short[BILL_SIZE];
			BillMast = new sbyte[BILL_SIZE];
			BillPlusObjecMax = new sbyte[BILL_SIZE];
			BillPlusObjec = Table<short>(BILL_SIZE, 6);
			BillGraph = new short[BILL_SIZE];
			BillSeichoNow = new short[BILL_SIZE];
			BillSeichoMax = new short[BILL_SIZE];
			BillMeet = new short[BILL_SIZE];
			BillZenkaiKokudaka = new short[BILL_SIZE];
			BillUpKokudaka = new short[BILL_SIZE];
			BillUpHanbai = new sbyte[BILL_SIZE];
			BillUpPara = Table<sbyte>(BILL_SIZE, 4);
			BillInNow = new sbyte[BILL_SIZE];
			BillInMax = new sbyte[BILL_SIZE];
			// One column per Senmon entry for each building: 640 times 48 is 30,720 sbytes.
			BillSenmon = Table<sbyte>(BILL_SIZE, SENMON_SIZE);
			BillHomeMax = new sbyte[BILL_SIZE];

			RyokoEnabled = new sbyte[RYOKO_SIZE];
			RyokoPoint = new sbyte[RYOKO_SIZE];
			RyokoPointIndex = new int[RYOKO_SIZE];
			RyokoChokin = new int[RYOKO_SIZE];
			RyokoVisit = new int[RYOKO_SIZE];
			RyokoWait = new int[RYOKO_SIZE];
			RyokoDay = new int[RYOKO_SIZE];
			RyokoName = new string[RYOKO_SIZE];
			// Three memo strings per entry, all null until written.
			RyokoMemo = Table<string>(RYOKO_SIZE, 3);
			RyokoAddKokudaka = new int[RYOKO_SIZE];
			RyokoZyuminMax = new sbyte[RYOKO_SIZE];
			RyokoManzokuNow = new short[RYOKO_SIZE];
			RyokoManzokuMax = new short[RYOKO_SIZE];
			RyokoZyuminPoint = Table<short>(RYOKO_SIZE, 4);

			ZyuminPoint = new int[ZYUMIN_SIZE];
			ZyuminPointIndex = new short[ZYUMIN_ID_SIZE];
			ZyuminName = new string[ZYUMIN_SIZE];
			ZyuminNameMoto = new string[ZYUMIN_SIZE];
			ZyuminFrom = new string[ZYUMIN_SIZE];
			ZyuminWalkLong = new sbyte[ZYUMIN_SIZE];
			ZyuminEnabled = new sbyte[ZYUMIN_SIZE];
			ZyuminHuman = new sbyte[ZYUMIN_SIZE];
			ZyuminSyurui = new sbyte[ZYUMIN_SIZE];
			ZyuminRank = new sbyte[ZYUMIN_SIZE];
			ZyuminSeibetu = new sbyte[ZYUMIN_SIZE];
			ZyuminJobIndex = new sbyte[ZYUMIN_SIZE];
			// Four columns each, as many as ParaName has.
			ZyuminParaNow = Table<short>(ZYUMIN_SIZE, 4);
			ZyuminParaMoto = Table<short>(ZYUMIN_SIZE, 4);
			ZyuminFace = new sbyte[ZYUMIN_SIZE];
			ZyuminBody = new sbyte[ZYUMIN_SIZE];

			MeetList = new short[HUMAN_SIZE];
			MeetEnabled = new sbyte[MEET_SIZE];
			MeetMode = new int[MEET_SIZE];
			MeetTime = new int[MEET_SIZE];
			MeetFirstTime = new int[MEET_SIZE];
			MeetHumanNow = new int[MEET_SIZE];
			MeetHumanMax = new int[MEET_SIZE];
			// Each of the 16 meets can list every human slot.
			MeetHumanNowList = Table<short>(MEET_SIZE, HUMAN_SIZE);
			MeetHumanMaxList = Table<short>(MEET_SIZE, HUMAN_SIZE);
			MeetBill = new int[MEET_SIZE];
			MeetNextKigae = new int[MEET_SIZE];

			GyoretuEnabled = new sbyte[GYORETU_SIZE];
			GyoretuMax = new sbyte[GYORETU_SIZE];
			// Four humans per procession, but 25 positions in each position table.
			GyoretuHuman = Table<short>(GYORETU_SIZE, 4);
			GyoretuVisible = Table<sbyte>(GYORETU_SIZE, GYORETU_LENGTH);
			GyoretuX = Table<short>(GYORETU_SIZE, GYORETU_LENGTH);
			GyoretuY = Table<short>(GYORETU_SIZE, GYORETU_LENGTH);
			GyoretuAnime = Table<short>(GYORETU_SIZE, GYORETU_LENGTH);

			HumanEnabled = new sbyte[HUMAN_SIZE];
			HumanDegree = new short[HUMAN_SIZE];
			HumanWalkLong = new short[HUMAN_SIZE];
			HumanGoalLong = new short[HUMAN_SIZE];
			HumanTime = new int[HUMAN_SIZE];
			HumanActionMode = new sbyte[HUMAN_SIZE];
			HumanActionTime = new short[HUMAN_SIZE];
			HumanStop = new short[HUMAN_SIZE];
			HumanAnime = new short[HUMAN_SIZE];
			HumanTempAnime = new sbyte[HUMAN_SIZE];
			HumanGyoretu = new sbyte[HUMAN_SIZE];
			HumanGoTime = new sbyte[HUMAN_SIZE];
			HumanX = new short[HUMAN_SIZE];
			HumanY = new short[HUMAN_SIZE];
			HumanHome = new short[HUMAN_SIZE];
			HumanBill = new short[HUMAN_SIZE];
			HumanBillMode = new sbyte[HUMAN_SIZE];
			HumanBillData = new sbyte[HUMAN_SIZE];
			HumanNextFuki = new short[HUMAN_SIZE];
			HumanNextBill = new short[HUMAN_SIZE];
			HumanMode = new sbyte[HUMAN_SIZE];
			HumanCarIndex = new sbyte[HUMAN_SIZE];
			HumanCarYoyaku = new sbyte[HUMAN_SIZE];
			HumanCarCount = new sbyte[HUMAN_SIZE];
			HumanChangeTime = new sbyte[HUMAN_SIZE];
			HumanChangeCar = new sbyte[HUMAN_SIZE];
			HumanHaveCar = Table<sbyte>(HUMAN_SIZE, 4);
			HumanAverageX = Table<short>(HUMAN_SIZE, 4);
			HumanAverageY = Table<short>(HUMAN_SIZE, 4);
			HumanBackTime = new short[HUMAN_SIZE];
			HumanFireNow = new sbyte[HUMAN_SIZE];
			HumanBillWaitCount = new sbyte[HUMAN_SIZE];
			HumanBillMax = new short[HUMAN_SIZE];
			HumanZyumin = new short[HUMAN_SIZE];
			HumanFace = new sbyte[HUMAN_SIZE];
			HumanKigae = new sbyte[HUMAN_SIZE];
			HumanObjec = new short[HUMAN_SIZE];
			HumanTanka = new int[HUMAN_SIZE];
			HumanChokin = new int[HUMAN_SIZE];
			HumanJobIndex = new sbyte[HUMAN_SIZE];
			HumanJobKeiken = new short[HUMAN_SIZE];
			HumanByte = Table<sbyte>(HUMAN_SIZE, 8);
			HumanData = Table<short>(HUMAN_SIZE, 8);
			HumanDayAction = Table<sbyte>(HUMAN_SIZE, 8);
			HumanStatus = new sbyte[HUMAN_SIZE];
			// One entry for every ordered pair of human slots, 128 by 128.
			HumanFriend = Table<sbyte>(HUMAN_SIZE, HUMAN_SIZE);
			HumanHeartIndex = new sbyte[HUMAN_SIZE];
			HumanHeartTime = new sbyte[HUMAN_SIZE];
			HumanMeetHost = new sbyte[HUMAN_SIZE];
			HumanGoMeet = new short[HUMAN_SIZE];
			HumanMeetWait = new short[HUMAN_SIZE];
			HumanSyurui = new sbyte[HUMAN_SIZE];
			HumanPNow = new sbyte[HUMAN_SIZE];
			HumanNarabuLock = new sbyte[HUMAN_SIZE];
			HumanNarabuIndex = new short[HUMAN_SIZE];
			HumanNarabuDirec = new sbyte[HUMAN_SIZE];
			HumanNarabuNon = new sbyte[HUMAN_SIZE];
			HumanLastPX = new short[HUMAN_SIZE];
			HumanLastPY = new short[HUMAN_SIZE];
			HumanPMax = new sbyte[HUMAN_SIZE];
			// Up to 100 route points per human; HumanPMax is an sbyte, whose limit of 127 covers
			// that.
			HumanPX = Table<int>(HUMAN_SIZE, ROUTE_SIZE);
			HumanPY = Table<int>(HUMAN_SIZE, ROUTE_SIZE);
			HumanZX = new short[HUMAN_SIZE];
			HumanZY = new short[HUMAN_SIZE];
			HumanRoadCancel = new int[HUMAN_SIZE];
			HumanFish = new sbyte[HUMAN_SIZE];

			ObjecEnabled = new sbyte[OBJEC_SIZE];
			ObjecHanten = new sbyte[OBJEC_SIZE];
			ObjecUpDown = new short[OBJEC_SIZE];
			ObjecHuman = new short[OBJEC_SIZE];
			ObjecSyurui = new sbyte[OBJEC_SIZE];
			ObjecKentiku = new short[OBJEC_SIZE];
			ObjecBill = new short[OBJEC_SIZE];
			ObjecX = new short[OBJEC_SIZE];
			ObjecY = new short[OBJEC_SIZE];
			ObjecCX = new short[OBJEC_SIZE];
			ObjecCY = new short[OBJEC_SIZE];
			ObjecTX = new short[OBJEC_SIZE];
			ObjecTY = new short[OBJEC_SIZE];
			ObjecWX = new short[OBJEC_SIZE];
			ObjecWY = new short[OBJEC_SIZE];
			ObjecSY = new short[OBJEC_SIZE];
			ObjecVisible = new sbyte[OBJEC_SIZE];
			ObjecTakasa = new sbyte[OBJEC_SIZE];
			// Six speech-bubble slots per object, in parallel time, index and extra tables.
			ObjecFukidasiTime = Table<short>(OBJEC_SIZE, 6);
			ObjecFukidasiIndex = Table<short>(OBJEC_SIZE, 6);
			ObjecFukidasiPlus = Table<int>(OBJEC_SIZE, 6);
			ObjecSound = new sbyte[OBJEC_SIZE];

			IzyuList = new sbyte[46];
			JobName = new string[JOB_SIZE];
			JobMemo = new string[JOB_SIZE];
			JobPoint = new int[JOB_SIZE];
			JobPointIndex = new int[JOB_SIZE];
			JobEnabled = new sbyte[JOB_SIZE];
			JobHiyou = new short[JOB_SIZE];
			JobParaPer = Table<short>(JOB_SIZE, 4);
			JobLevelKeiken = Table<short>(JOB_SIZE, 4);

			HanName = new string[HAN_SIZE];
			HanPoint = new int[HAN_SIZE];
			HanPointIndex = new int[HAN_SIZE];
			HanEnabled = new sbyte[HAN_SIZE];
			HanKokudaka = new int[HAN_SIZE];
			HanFace = new int[HAN_SIZE];
			HanBody = new int[HAN_SIZE];

			MeisanName = new string[KOUGEI_SIZE];
			MeisanPoint = new int[KOUGEI_SIZE];
			MeisanPointIndex = new int[KOUGEI_SIZE];
			MeisanEnabled = new sbyte[KOUGEI_SIZE];
			MeisanHave = new int[KOUGEI_SIZE];
			MeisanKokudaka = new int[KOUGEI_SIZE];

			KougeiList = new int[KOUGEI_SIZE];
			KougeiUsePara = new int[KOUGEI_SIZE];
			KougeiName = new string[KOUGEI_SIZE];
			KougeiPoint = new int[KOUGEI_SIZE];
			KougeiPointIndex = new int[KOUGEI_SIZE];
			KougeiEnabled = new sbyte[KOUGEI_SIZE];
			KougeiLevel = new sbyte[KOUGEI_SIZE];
			KougeiHave = new int[KOUGEI_SIZE];
			KougeiGraph = new sbyte[KOUGEI_SIZE];
			KougeiZairyoKen = new sbyte[KOUGEI_SIZE];
			// Seven columns, as many as AisyoName has.
			KougeiAisyo = Table<sbyte>(KOUGEI_SIZE, 7);
			KougeiWalk = new sbyte[KOUGEI_SIZE];
			KougeiKokudaka_ = new int[KOUGEI_SIZE];
			// Ten columns, as many as FukiText2 has.
			KougeiUpPara = Table<int>(KOUGEI_SIZE, 10);

			ItemName = new string[KOUGEI_SIZE];
			ItemMemo = new string[KOUGEI_SIZE];
			ItemPoint = new int[KOUGEI_SIZE];
			ItemPointIndex = new int[KOUGEI_SIZE];
			ItemEnabled = new sbyte[KOUGEI_SIZE];
			ItemHave = new sbyte[KOUGEI_SIZE];
			ItemStar = new sbyte[KOUGEI_SIZE];
			// Four columns, as many as KenkyuName has.
			ItemKenkyu = Table<int>(KOUGEI_SIZE, 4);

			// SenmonEnabled is not among these, so it survives ResetTown while the other Senmon
			// tables are reset.
			SenmonList = new int[SENMON_SIZE];
			SenmonPointList = new short[SENMON_SIZE];
			SenmonPoint = new int[SENMON_SIZE];
			SenmonPointIndex = new int[SENMON_SIZE];
			SenmonName = new string[SENMON_SIZE];
			SenmonUpPara = Table<int>(SENMON_SIZE, 2);
			SenmonUpKenkyu = Table<int>(SENMON_SIZE, 4);
			SenmonUpSeikaku = Table<int>(SENMON_SIZE, 4);
			SenmonKentikuP = Table<short>(SENMON_SIZE, 4);

			// MapFieldClear and MapFieldToro come from AllocateTables and are kept, unlike these
			// five.
			MapFieldName = new string[MAPFIELD_SIZE];
			MapFieldMemo = new string[MAPFIELD_SIZE];
			MapFieldPoint = new int[MAPFIELD_SIZE];
			MapFieldPointIndex = new int[MAPFIELD_SIZE];
			MapFieldEnabled = new int[MAPFIELD_SIZE];

			FukiCX = new short[FUKI_SIZE];
			FukiCY = new short[FUKI_SIZE];
			FukiWX = new short[FUKI_SIZE];
			FukiWY = new short[FUKI_SIZE];
			FukiZX = new short[FUKI_SIZE];
			FukiZY = new short[FUKI_SIZE];
			FukiZWX = new short[FUKI_SIZE];
			BodyFace = Table<short>(BODYFACE_SIZE, 15);

			// BirdMax is set to BIRD_SIZE below rather than 0, so all four bird slots count from
			// the start.
			BirdEnabled = new int[BIRD_SIZE];
			BirdObjec = new int[BIRD_SIZE];
			BirdGraph = new int[BIRD_SIZE];
			BirdDegree = new int[BIRD_SIZE];
			BirdX = new int[BIRD_SIZE];
			BirdY = new int[BIRD_SIZE];
			BirdPX = new int[BIRD_SIZE];
			BirdPY = new int[BIRD_SIZE];
			BirdAverageX = Table<int>(BIRD_SIZE, 4);
			BirdAverageY = Table<int>(BIRD_SIZE, 4);
			BirdMode = new int[BIRD_SIZE];
			BirdTime = new int[BIRD_SIZE];
			BirdSpeed = new int[BIRD_SIZE];
			CloudX = new int[CLOUD_SIZE];
			CloudY = new int[CLOUD_SIZE];
			CloudCX = new int[CLOUD_SIZE];
			CloudCY = new int[CLOUD_SIZE];
			CloudWX = new int[CLOUD_SIZE];
			CloudWY = new int[CLOUD_SIZE];
			CloudRain = new int[CLOUD_SIZE];
			CloudTakasaY = new int[CLOUD_SIZE];
			UmaX = new int[UMA_SIZE];
			UmaY = new int[UMA_SIZE];
			UmaRunMode = new int[UMA_SIZE];
			UmaRunSpeed = new int[UMA_SIZE];
			UmaTempAnime = new int[UMA_SIZE];
			UmaGoalIndex = new int[UMA_SIZE];

			TownListKokudaka = new int[5];
			// One rank per Han entry, sized by HAN_SIZE.
			TownRank = new int[HAN_SIZE];
			TownKakoKokudaka = new int[15];
			TownKakoUriage = new int[15];
			SaigaiWeek = new int[2];
			SchoolCar = new sbyte[5];
			KenkyuPoint = new int[4];
			HelpTalk = new short[10];
			NewsTalk = new short[64];
			// 250 entries, while the per-event tables below hold EVENT_SIZE (32).
			EventCall = new int[250];
			EventDayCall = new sbyte[EVENT_SIZE];
			EventMonthCall = new sbyte[EVENT_SIZE];
			EventYearCall = new sbyte[EVENT_SIZE];
			EventMode = new short[EVENT_SIZE];
			EventTemp = new int[EVENT_SIZE];
			EventTemp2 = new int[EVENT_SIZE];
			EventGraphAnime = new int[4];
			SyusiList = Table<int>(7, 2, 3);
			ZyuminJobLevel = Table<sbyte>(ZYUMIN_SIZE, 18);
			GyoretuRyoko = new short[GYORETU_SIZE];

			// The counters NewGamePara and the Sim* methods count up from, and a town's start.
			MapFieldMax = HanMax = KougeiMax = KentikuMax = KenPlusMax = JobMax = SenmonMax = ZyuminMax = RyokoMax = 0;
			FukiMax = BodyFaceMax = ItemMax = MeisanMax = BillMax = BillIndex = HumanMax = HumanIndex = ObjecMax = 0;
			EventMax = IzyuTime = TimeHour = TownStart = GameClear = TownKenMax = TownKokudakaKiso = TownZisinTime = 0;
			TownZisinIndex = 0;
			// -1 lies outside every table's index range, unlike the zeroed counters above.
			IzyuZyuminIndex = IzyuJobIndex = -1;
			// Evaluates to 143, one below 12 * 4 * 3.
			TimeDay = 12 * 4 * 3 - 1;
			TownStar = 1;
			Shikin = 1000;
			// Unlike the other Max counters, which start at 0 and count up, this one starts full.
			BirdMax = BIRD_SIZE;
			ObjecRefresh = 1;
			// Empty rather than null, like the FukiText entries.
			EventCaption = string.Empty;
		}
	}
}
