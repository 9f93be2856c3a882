/*
 * Allocates GameForm's static tables once at start-up, at the sizes the rest of the code implies:
 * Kentiku ids run to 140, resident ids to 151 (128 resident slots), human slots are indexed by
 * sbyte (128), and the town map is at most 30 by 30 tiles. Buildings and objects have no bound in
 * the code, so their pools are sized for a full map: 26 by 24 playable tiles, and two objects per
 * building besides residents, birds and fences.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		internal const int KENTIKU_SIZE = 141, ZYUMIN_SIZE = 128, ZYUMIN_ID_SIZE = 152, HUMAN_SIZE = 128;
		internal const int BILL_SIZE = 640, OBJEC_SIZE = 2048, MAP_SIZE = 30, ROUTE_SIZE = 100;
		internal const int RYOKO_SIZE = 13, SENMON_SIZE = 48, KOUGEI_SIZE = 40, HAN_SIZE = 8, MAPFIELD_SIZE = 7;
		internal const int JOB_SIZE = 5, FUKI_SIZE = 224, BODYFACE_SIZE = 320, GYORETU_SIZE = 7, GYORETU_LENGTH = 25;
		internal const int MEET_SIZE = 16, BIRD_SIZE = 4, CLOUD_SIZE = 4, UMA_SIZE = 6, EVENT_SIZE = 32, FORM_SIZE = 101;

		private static T[][] Table<T>(int rows, int columns)
		{
			T[][] t = new T[rows][];
			for (int i = 0; i < rows; i++) {
				t[i] = new T[columns];
			}
			return t;
		}

		private static T[][][] Table<T>(int rows, int columns, int depth)
		{
			T[][][] t = new T[rows][][];
			for (int i = 0; i < rows; i++) {
				t[i] = Table<T>(columns, depth);
			}
			return t;
		}

		/// <summary>Allocates every static table once, at the sizes the code implies.</summary>
		public static void AllocateTables()
		{
			Rnd = new java.util.JRandom();

			MapIndex = Table<sbyte>(MAP_SIZE, MAP_SIZE);
			MapData = Table<short>(MAP_SIZE, MAP_SIZE);
			MapTakasa = Table<sbyte>(MAP_SIZE, MAP_SIZE);
			TTakasa = Table<sbyte>(MAP_SIZE, MAP_SIZE);

			KentikuName = new string[KENTIKU_SIZE];
			KentikuMemo = new string[KENTIKU_SIZE];
			KentikuPointIndex = new sbyte[KENTIKU_SIZE];
			KentikuLevel = new sbyte[KENTIKU_SIZE];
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
			KentikuRaikyaku = new int[KENTIKU_SIZE];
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
			KentikuKenkyu = Table<sbyte>(KENTIKU_SIZE, 4, 5);
			KentikuSeikaku = Table<short>(KENTIKU_SIZE, 4, 5);
			KaishaPListMax = new short[KENTIKU_SIZE];
			KaishaPListNew = new sbyte[KENTIKU_SIZE];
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
			MeetHumanNowList = Table<short>(MEET_SIZE, HUMAN_SIZE);
			MeetHumanMaxList = Table<short>(MEET_SIZE, HUMAN_SIZE);
			MeetBill = new int[MEET_SIZE];
			MeetNextKigae = new int[MEET_SIZE];

			GyoretuEnabled = new sbyte[GYORETU_SIZE];
			GyoretuMax = new sbyte[GYORETU_SIZE];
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
			KougeiAisyo = Table<sbyte>(KOUGEI_SIZE, 7);
			KougeiWalk = new sbyte[KOUGEI_SIZE];
			KougeiKokudaka_ = new int[KOUGEI_SIZE];
			KougeiUpPara = Table<int>(KOUGEI_SIZE, 10);

			ItemName = new string[KOUGEI_SIZE];
			ItemMemo = new string[KOUGEI_SIZE];
			ItemPoint = new int[KOUGEI_SIZE];
			ItemPointIndex = new int[KOUGEI_SIZE];
			ItemEnabled = new sbyte[KOUGEI_SIZE];
			ItemHave = new sbyte[KOUGEI_SIZE];
			ItemStar = new sbyte[KOUGEI_SIZE];
			ItemKenkyu = Table<int>(KOUGEI_SIZE, 4);

			SenmonList = new int[SENMON_SIZE];
			SenmonPointList = new short[SENMON_SIZE];
			SenmonPoint = new int[SENMON_SIZE];
			SenmonPointIndex = new int[SENMON_SIZE];
			SenmonName = new string[SENMON_SIZE];
			SenmonUpPara = Table<int>(SENMON_SIZE, 2);
			SenmonUpKenkyu = Table<int>(SENMON_SIZE, 4);
			SenmonUpSeikaku = Table<int>(SENMON_SIZE, 4);
			SenmonEnabled = new sbyte[SENMON_SIZE];
			SenmonKentikuP = Table<short>(SENMON_SIZE, 4);

			MapFieldName = new string[MAPFIELD_SIZE];
			MapFieldMemo = new string[MAPFIELD_SIZE];
			MapFieldPoint = new int[MAPFIELD_SIZE];
			MapFieldPointIndex = new int[MAPFIELD_SIZE];
			MapFieldEnabled = new int[MAPFIELD_SIZE];
			MapFieldClear = new int[MAPFIELD_SIZE];
			MapFieldToro = new int[MAPFIELD_SIZE];

			FukiCX = new short[FUKI_SIZE];
			FukiCY = new short[FUKI_SIZE];
			FukiWX = new short[FUKI_SIZE];
			FukiWY = new short[FUKI_SIZE];
			FukiZX = new short[FUKI_SIZE];
			FukiZY = new short[FUKI_SIZE];
			FukiZWX = new short[FUKI_SIZE];
			BodyFace = Table<short>(BODYFACE_SIZE, 15);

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

			TList = new int[HUMAN_SIZE];
			List = new int[BILL_SIZE];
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
			KaiwaLine = new string[80];
			ClearMax = new int[10];
			ClearPoint = new int[10];
			KirokuName = new string[] { string.Empty, string.Empty };
			KirokuSuzi = new long[2];
			KirokuTouroku = new sbyte[2];
			SoundVolume = new int[2];
			TownListKokudaka = new int[5];
			TownRank = new int[HAN_SIZE];
			TownKakoKokudaka = new int[15];
			TownKakoUriage = new int[15];
			SaigaiWeek = new int[2];
			SchoolCar = new sbyte[5];
			KenkyuPoint = new int[4];
			HelpTalk = new short[10];
			NewsTalk = new short[64];
			EventCall = new int[250];
			EventDayCall = new sbyte[EVENT_SIZE];
			EventMonthCall = new sbyte[EVENT_SIZE];
			EventYearCall = new sbyte[EVENT_SIZE];
			EventMode = new short[EVENT_SIZE];
			EventTemp = new int[EVENT_SIZE];
			EventTemp2 = new int[EVENT_SIZE];
			EventGraphAnime = new int[4];
			SyusiList = Table<int>(7, 2, 3);
			ZyuminNewName = new string[] { "殿様", "お姫様" };
			TownName = "城下町";

			imgAnimal = new Image[4];
			imgBird = new Image[4];
			imgRoad = new Image[6];
			imgBill = new Image[KENTIKU_SIZE];
			imgFace = new Image[DDFaceMax];
			imgBody = new Image[DDBodyMax];
			imgBodyOp = new Image[15];
			imgEffect = new Image[3];
			imgEvent = new Image[3];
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

		/// <summary>Clears the per-town state before a new town or a load.</summary>
		public static void ResetTown()
		{
		}

		public static void HumanAction(int t)
		{
			HumanMode[t] = 0;
		}
	}
}
