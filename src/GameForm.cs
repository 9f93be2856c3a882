/*
 * Holds the state of GameForm, a MyFormBase subclass, and no behaviour: every member declared here
 * is a field or a constant. Nearly all fields are static, so one copy is shared by every GameForm
 * object and by any code allowed to see them, and it lasts as long as the type stays loaded. Only
 * a small set of instance fields belongs to each form object: touch and drag flags, the frame
 * counter, the canvas, the offscreen, and the dialog and menu references. Related values sit in
 * groups of parallel arrays and counters under a shared prefix such as Human, Objec, Bill,
 * Kentiku, Zyumin or Bird, and element types vary even within a group. Reference fields without an
 * initializer start as null and numeric ones as zero, so each array must be allocated before any
 * element is read or written.
 */
using java.util;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using main;


namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Public and static, so one Image reference is shared by all GameForm objects and can be
        /// read or replaced from outside this assembly; it is null until something assigns it.
        /// </summary>
        public static bririlin.unity.ui.Image imgComTouch_;
        /// <summary>
        /// One JRandom is shared by every caller because the field is static. Each draw advances
        /// the same sequence, so changing the order of calls changes the value each caller
        /// receives.
        /// </summary>
        internal static java.util.JRandom Rnd;
        /// <summary>
        /// These flags are plain ints that default to 0 before assignment. The type does not limit
        /// them to 0 and 1, so any nonzero value can occur.
        /// </summary>
        internal static int GameStart;
        internal static int DebugTitleSkip;
        internal static int DebugDevelop;
        internal static int GameInstall;
        internal static int GameDownload;
        internal static int NewGameSet;
        internal static int BririlinServer;
        internal static int AppliMode;
        internal static int TaikenEnd;
        /// <summary>
        /// A string field that stays null until assigned; reading its Length or calling methods on
        /// it before then throws NullReferenceException.
        /// </summary>
        internal static string SiteURL;
        internal static int PointingDeviceOn;
        /// <summary>
        /// Private and static: only code inside GameForm can reach this single AppData reference,
        /// and every GameForm object sees the same one.
        /// </summary>
        private static main.AppData apdat_;
        internal static int SaveVersion;
        internal static int ResourceVersion;
        internal static int GameSpeed;
        internal static int ScratchpadKeyDown;
        internal static int ScratchChangeMode;
        /// <summary>
        /// These static readonly fields have no initializer, so they hold 0 unless a static
        /// constructor assigns them. After type initialization they cannot change.
        /// </summary>
        internal static readonly int ScratchpadSave;
        internal static readonly int GameDataSizeWidth;
        internal static readonly int ImageSizeWidth;
        /// <summary>
        /// ImageSizePos and ImageSize are int arrays that are null until allocated, while
        /// ImageSizeMax and ImageSizeTotal are scalar ints that start at 0.
        /// </summary>
        internal static int ImageSizeMax;
        internal static int ImageSizeTotal;
        internal static int[] ImageSizePos;
        internal static int[] ImageSize;
        internal static int DDCount;
        /// <summary>
        /// ErrorMessage is a string that starts null and ErrorTime an int that starts at 0; the two
        /// are declared as a pair but nothing here links them.
        /// </summary>
        internal static string ErrorMessage;
        internal static int ErrorTime;
        internal static string KisyuName;
        internal static int TimeBarTime;
        internal static string TimeBarString;
        internal static int MapDrawFlag;
        /// <summary>
        /// Public static camera coordinates, readable and writable from any assembly that
        /// references this one.
        /// </summary>
        public static int CameraX;
        public static int CameraY;
        /// <summary>
        /// Int arrays, null until allocated; their length is set wherever they are created, not
        /// here.
        /// </summary>
        internal static int[] CameraAverageX;
        internal static int[] CameraAverageY;
        internal static int BombTime;
        internal static int BombKatati;
        internal static int BombX;
        internal static int BombY;
        /// <summary>
        /// Six scalar ints sharing the Chosen prefix, all defaulting to 0.
        /// </summary>
        internal static int ChosenHiyou;
        internal static int ChosenSuccess;
        internal static int ChosenSippai;
        internal static int ChosenKenkyuIndex;
        internal static int ChosenKenkyuPoint;
        internal static int ChosenPerSuccess;
        /// <summary>
        /// The Pointer group mixes current and Zenkai coordinates with timers, all scalar ints that
        /// start at 0.
        /// </summary>
        internal static int PointX;
        internal static int PointY;
        internal static int PointerMode;
        internal static int PointerIndex;
        internal static int PointerTime;
        internal static int PointerX;
        internal static int PointerY;
        internal static int PointerZenkaiX;
        internal static int PointerZenkaiY;
        internal static int PointerTimeHuman;
        internal static int PointerBill;
        internal static int PointerObjec;
        internal static int PointerInfoTime;
        internal static int PointerInfoOut;
        internal static int PointerInfoObjec;
        internal static int PointerInfoBill;
        /// <summary>
        /// A jagged array, so each row is a separate sbyte[] that is allocated on its own and may
        /// differ in length. An element holds only -128 to 127, and indexing a row that was never
        /// allocated throws NullReferenceException.
        /// </summary>
        internal static sbyte[][] ZyuminSeikakuLevel;
        internal static int HosokuTime;
        internal static int HosokuSX;
        internal static int HosokuSY;
        internal static int HosokuGX;
        internal static int HosokuGY;
        /// <summary>
        /// The map grids use different element types: MapIndex and MapTakasa store sbyte (-128 to
        /// 127) while MapData stores short (-32768 to 32767). A value copied from MapData into
        /// either sbyte grid needs a narrowing cast that wraps, so 200 becomes -56.
        /// </summary>
        internal static int MapMaxX;
        internal static int MapMaxY;
        internal static sbyte[][] MapIndex;
        internal static short[][] MapData;
        internal static sbyte[][] MapTakasa;
        /// <summary>
        /// TTakaOK is a scalar int; TTakasa is a separate jagged sbyte grid with the same
        /// row-by-row allocation rules as the map grids above.
        /// </summary>
        internal static int TTakaOK;
        internal static sbyte[][] TTakasa;
        /// <summary>
        /// Four families of Takasa arrays: the plain one has WY, CY and ZY, while My, My2 and My3
        /// each add a CX array, giving four arrays per family. Every one is an int[] that is null
        /// until allocated.
        /// </summary>
        internal static int[] TakasaWY;
        internal static int[] TakasaCY;
        internal static int[] TakasaZY;
        internal static int[] TakasaMyWY;
        internal static int[] TakasaMyCX;
        internal static int[] TakasaMyCY;
        internal static int[] TakasaMyZY;
        internal static int[] TakasaMy2WY;
        internal static int[] TakasaMy2CX;
        internal static int[] TakasaMy2CY;
        internal static int[] TakasaMy2ZY;
        internal static int[] TakasaMy3WY;
        internal static int[] TakasaMy3CX;
        internal static int[] TakasaMy3CY;
        internal static int[] TakasaMy3ZY;
        /// <summary>
        /// These Kentiku cursor values are scalar ints, unlike the Kentiku* arrays further down.
        /// </summary>
        internal static int KentikuStep;
        internal static int KentikuHanten;
        internal static int KentikuX;
        internal static int KentikuY;
        internal static int KentikuX2;
        internal static int KentikuY2;
        internal static int KentikuIndex;
        internal static int AdKenPoint;
        internal static int AdKenMax;
        internal static string[] AisyoName;
        /// <summary>
        /// The Kentiku table mixes element widths. sbyte arrays such as KentikuLevel cap at 127,
        /// short arrays such as KentikuNumber cap at 32767, and int arrays such as KentikuHiyou
        /// hold larger values. Storing an int into a narrower array needs an explicit cast, which
        /// wraps silently in the default unchecked context.
        /// </summary>
        internal static int KentikuMax;
        internal static int KentikuMaxKenkyu;
        internal static int KentikuAdFormX;
        internal static string[] KentikuName;
        internal static string[] KentikuMemo;
        internal static sbyte[] KentikuPointIndex;
        internal static sbyte[] KentikuLevel;
        internal static sbyte[] KentikuEnabled;
        internal static sbyte[] KentikuBillMax;
        internal static short[] KentikuNumber;
        internal static short[] KentikuTimeKenkyu;
        internal static int[] KentikuPoint;
        internal static int[] KentikuHiyou;
        internal static sbyte[] KentikuFormX;
        internal static sbyte[] KentikuSeigen;
        internal static short[] KentikuAisyo;
        internal static int[] KentikuGraph;
        internal static int[] KentikuHX;
        internal static int[] KentikuHY;
        internal static int[] KentikuZX;
        internal static int[] KentikuZY;
        internal static int[] KentikuSY;
        internal static sbyte[] KentikuKatati;
        internal static sbyte[] KentikuInMax;
        internal static int[] KentikuKouziTime;
        internal static int[] KentikuActionMax;
        internal static int[] KentikuNukemiti;
        internal static sbyte[] KentikuMode;
        internal static sbyte[] KentikuBarY;
        internal static sbyte[] KentikuLook;
        internal static sbyte[] KentikuNoTurn;
        internal static int[] KentikuIzihi;
        internal static int[] KentikuRieki;
        internal static int[] KentikuRaikyaku;
        internal static int[] KentikuSyukaku;
        internal static int[] KentikuUse;
        internal static sbyte[] KentikuKoumoku;
        internal static int[] KentikuPointMax;
        /// <summary>
        /// Each of these is jagged: every row is an independent array that must be allocated before
        /// use and can differ in length from its neighbours.
        /// </summary>
        internal static int[][] KentikuHanbai;
        internal static int[][] KentikuSeichoMax;
        internal static int[][] KentikuLvUpRaikyaku;
        internal static sbyte[][] KentikuNinki;
        /// <summary>
        /// KentikuKokudaka is short[] while BillKokudaka is int[]. Copying a bill value into it
        /// needs a cast that wraps, for example (short)40000 gives -25536, because 40000 - 65536 =
        /// -25536.
        /// </summary>
        internal static short[] KentikuKokudaka;
        internal static short[][] KentikuShort;
        /// <summary>
        /// These are three-level jagged arrays. Both the outer array and every inner array at each
        /// level must be allocated separately, and an unallocated level throws
        /// NullReferenceException when indexed.
        /// </summary>
        internal static sbyte[][][] KentikuKenkyu;
        internal static short[][][] KentikuSeikaku;
        /// <summary>
        /// KenPlusMax is an int while the KenPlus arrays that follow are short[], so each stored
        /// value is limited to -32768 to 32767.
        /// </summary>
        internal static int KenPlusMax;
        internal static short[] KenPlusPoint;
        internal static short[] KenPlusX;
        internal static short[] KenPlusY;
        internal static short[] KenPlusCX;
        internal static short[] KenPlusCY;
        internal static short[] KenPlusWX;
        internal static short[] KenPlusWY;
        internal static short[] KenPlusSY;
        internal static int NextKensakuLong;
        /// <summary>
        /// BillMax and BillIndex are scalar ints; the Bill arrays after them each hold one value
        /// per element, with types ranging from sbyte to int.
        /// </summary>
        internal static int BillMax;
        internal static int BillIndex;
        internal static sbyte[] BillEnabled;
        internal static string[] BillName;
        internal static sbyte[] BillPointX;
        internal static sbyte[] BillPointY;
        internal static int[] BillTime;
        internal static short[] BillNumber;
        internal static short[] BillKaziMode;
        internal static short[] BillKaziTime;
        internal static short[] BillKaziPower;
        internal static short[] BillKentiku;
        internal static short[] BillObjec;
        internal static int[] BillRieki;
        internal static int[] BillKokudaka;
        internal static sbyte[] BillPlantStep;
        internal static sbyte[] BillPlantIndex;
        /// <summary>
        /// A pair of jagged arrays whose rows are allocated independently: one holds sbyte values,
        /// the other int values.
        /// </summary>
        internal static sbyte[][] BillPlantKakoIndex;
        internal static int[][] BillPlantKakoNedan;
        internal static short[] BillPlantTime;
        internal static int[] BillPlantNedan;
        internal static int[] BillPlantMost;
        internal static sbyte[] BillKouzi;
        internal static short[] BillWaitMax;
        internal static short[] BillRaikyaku;
        internal static sbyte[] BillMast;
        internal static sbyte[] BillPlusObjecMax;
        /// <summary>
        /// BillPlusObjecMax is sbyte[], so any per-entry count it holds is at most 127, while the
        /// rows of BillPlusObjec are short[].
        /// </summary>
        internal static short[][] BillPlusObjec;
        internal static short[] BillGraph;
        internal static short[] BillSeichoNow;
        internal static short[] BillSeichoMax;
        internal static short[] BillMeet;
        /// <summary>
        /// These are short[] while BillKokudaka is int[]; assigning an int above 32767 here needs a
        /// cast and wraps, so 40000 stored this way reads back as -25536.
        /// </summary>
        internal static short[] BillZenkaiKokudaka;
        internal static short[] BillUpKokudaka;
        internal static sbyte[] BillUpHanbai;
        internal static sbyte[][] BillUpPara;
        internal static sbyte[] BillInNow;
        internal static sbyte[] BillInMax;
        internal static sbyte[][] BillSenmon;
        internal static sbyte[] BillHomeMax;
        /// <summary>
        /// KaishaPListMax is short[] and KaishaPList is a jagged short array, so both hold values
        /// only up to 32767.
        /// </summary>
        internal static short[] KaishaPListMax;
        internal static sbyte[] KaishaPListNew;
        internal static short[][] KaishaPList;
        /// <summary>
        /// The Ryoko group mixes scalar counters with per-entry arrays. RyokoMemo is jagged, a
        /// string[] per entry, and each string in it is null until set.
        /// </summary>
        internal static int RyokoMax;
        internal static int RyokoIndex;
        internal static sbyte[] RyokoEnabled;
        internal static sbyte[] RyokoPoint;
        internal static int[] RyokoPointIndex;
        internal static int[] RyokoChokin;
        internal static int[] RyokoVisit;
        internal static int[] RyokoWait;
        internal static int[] RyokoDay;
        internal static string[] RyokoName;
        internal static string[][] RyokoMemo;
        internal static int[] RyokoAddKokudaka;
        internal static sbyte[] RyokoZyuminMax;
        internal static short[] RyokoManzokuNow;
        internal static short[] RyokoManzokuMax;
        internal static short[][] RyokoZyuminPoint;
        /// <summary>
        /// ZyuminName and ZyuminNameMoto are separate string arrays, and ZyuminParaNow and
        /// ZyuminParaMoto are separate jagged short arrays. Writing to one array of a pair never
        /// changes the other unless code copies between them.
        /// </summary>
        internal static int ZyuminMax;
        internal static int ZyuminIndex;
        internal static int[] ZyuminPoint;
        internal static short[] ZyuminPointIndex;
        internal static string[] ZyuminName;
        internal static string[] ZyuminNameMoto;
        internal static string[] ZyuminFrom;
        internal static sbyte[] ZyuminWalkLong;
        internal static sbyte[] ZyuminEnabled;
        internal static sbyte[] ZyuminHuman;
        internal static sbyte[] ZyuminSyurui;
        internal static sbyte[] ZyuminRank;
        internal static sbyte[] ZyuminSeibetu;
        internal static sbyte[] ZyuminJobIndex;
        internal static short[][] ZyuminParaNow;
        internal static short[][] ZyuminParaMoto;
        internal static sbyte[] ZyuminFace;
        internal static sbyte[] ZyuminBody;
        /// <summary>
        /// MeetListMax and MeetList come first, followed by the Meet per-entry arrays;
        /// MeetHumanNowList and MeetHumanMaxList are jagged short arrays whose rows are allocated
        /// separately.
        /// </summary>
        internal static int MeetListMax;
        internal static short[] MeetList;
        internal static int MeetIndex;
        internal static sbyte[] MeetEnabled;
        internal static int[] MeetMode;
        internal static int[] MeetTime;
        internal static int[] MeetFirstTime;
        internal static int[] MeetHumanNow;
        internal static int[] MeetHumanMax;
        internal static short[][] MeetHumanNowList;
        internal static short[][] MeetHumanMaxList;
        internal static int[] MeetBill;
        internal static int[] MeetNextKigae;
        /// <summary>
        /// Scalar scene state: ints that start at 0, plus SceneStringMemo, a string that starts
        /// null.
        /// </summary>
        internal static int SceneMode;
        internal static int SceneGraph;
        internal static int SceneTime;
        internal static int SceneHome;
        internal static int SceneTimeNow;
        internal static int SceneTimeMax;
        internal static int SceneCount;
        internal static int SceneGokaku;
        internal static int SceneKouchoLeft;
        internal static int SceneKouchoRight;
        internal static int SceneHumanBack;
        internal static int SceneZenmenHumanY;
        internal static int SceneArchLeft;
        internal static int SceneArchRight;
        internal static string SceneStringMemo;
        internal static int SceneStringMode;
        internal static int SceneStringTime;
        /// <summary>
        /// GyoretuMax is sbyte[], so any count it holds is at most 127; the jagged rows of
        /// GyoretuX, GyoretuY and GyoretuAnime are short[].
        /// </summary>
        internal static int GyoretuIndex;
        internal static sbyte[] GyoretuEnabled;
        internal static sbyte[] GyoretuMax;
        internal static short[][] GyoretuHuman;
        internal static sbyte[][] GyoretuVisible;
        internal static short[][] GyoretuX;
        internal static short[][] GyoretuY;
        internal static short[][] GyoretuAnime;
        /// <summary>
        /// HumanMax and HumanIndex are scalar ints and HumanEnabled is an sbyte array; their
        /// relation to the other Human arrays is set wherever those arrays are allocated and
        /// filled.
        /// </summary>
        internal static int HumanMax;
        internal static int HumanIndex;
        internal static sbyte[] HumanEnabled;
        /// <summary>
        /// Readonly with no initializer, so it is 0 unless a static constructor sets it.
        /// </summary>
        internal static readonly int HumanRange;
        /// <summary>
        /// Static readonly with an initializer, so the value 40 is fixed once the type initializes.
        /// Unlike a const it is read at run time, which means it cannot appear in a case label or
        /// an attribute argument.
        /// </summary>
        internal static readonly int HumanWidthDistan = 40;		// a step on foot (GameForm_HumanMove.cs)
        /// <summary>
        /// Twice HumanWidthDistan: 80 = 2 × 40.
        /// </summary>
        internal static readonly int HumanCarDistan = 80;		// a step by bicycle or motorbike
        /// <summary>
        /// No initializer, so it stays 0 unless a static constructor assigns it.
        /// </summary>
        internal static readonly int HumanWidthNearDistan;
        /// <summary>
        /// The Human per-entry arrays start here. Most are short[] or sbyte[], so a value written
        /// to HumanX or HumanY must fit in -32768 to 32767, and any sbyte field must fit in -128 to
        /// 127.
        /// </summary>
        internal static short[] HumanDegree;
        internal static short[] HumanWalkLong;
        internal static short[] HumanGoalLong;
        internal static int[] HumanTime;
        internal static sbyte[] HumanActionMode;
        internal static short[] HumanActionTime;
        internal static short[] HumanStop;
        /// <summary>
        /// Public, unlike most Human arrays, so code outside this assembly can read and overwrite
        /// these elements.
        /// </summary>
        public static short[] HumanAnime;
        internal static sbyte[] HumanTempAnime;
        internal static sbyte[] HumanGyoretu;
        internal static sbyte[] HumanGoTime;
        internal static short[] HumanZenkaiX;
        internal static short[] HumanZenkaiY;
        internal static short[] HumanX;
        internal static short[] HumanY;
        internal static short[] HumanHome;
        internal static short[] HumanBill;
        internal static sbyte[] HumanBillMode;
        internal static sbyte[] HumanBillData;
        internal static short[] HumanNextFuki;
        internal static short[] HumanNextBill;
        internal static sbyte[] HumanMode;
        internal static sbyte[] HumanCarIndex;
        internal static sbyte[] HumanCarYoyaku;
        internal static sbyte[] HumanCarCount;
        internal static sbyte[] HumanChangeTime;
        internal static sbyte[] HumanChangeCar;
        /// <summary>
        /// HumanHaveCar, HumanAverageX and HumanAverageY are jagged; each entry's row is a separate
        /// array and must be allocated before it is indexed.
        /// </summary>
        internal static sbyte[][] HumanHaveCar;
        internal static short[][] HumanAverageX;
        internal static short[][] HumanAverageY;
        internal static short[] HumanBackTime;
        /// <summary>
        /// Public sbyte arrays: elements range from -128 to 127 and can be written from outside the
        /// assembly.
        /// </summary>
        public static sbyte[] HumanFireNow;
        internal static sbyte[] HumanBillWaitCount;
        internal static short[] HumanBillMax;
        internal static short[] HumanZyumin;
        public static sbyte[] HumanFace;
        internal static sbyte[] HumanKigae;
        internal static short[] HumanObjec;
        internal static int[] HumanTanka;
        internal static int[] HumanChokin;
        internal static sbyte[] HumanJobIndex;
        internal static short[] HumanJobKeiken;
        /// <summary>
        /// More jagged Human arrays (HumanByte, HumanData, HumanDayAction and, below, HumanFriend).
        /// Each needs its outer array and each row allocated before use.
        /// </summary>
        internal static sbyte[][] HumanByte;
        internal static short[][] HumanData;
        internal static sbyte[][] HumanDayAction;
        internal static sbyte[] HumanStatus;
        internal static sbyte[][] HumanFriend;
        internal static sbyte[] HumanHeartIndex;
        internal static sbyte[] HumanHeartTime;
        internal static sbyte[] HumanMeetHost;
        internal static short[] HumanGoMeet;
        internal static short[] HumanMeetWait;
        internal static sbyte[] HumanSyurui;
        internal static sbyte[] HumanPNow;
        internal static sbyte[] HumanNarabuLock;
        internal static short[] HumanNarabuIndex;
        internal static sbyte[] HumanNarabuDirec;
        internal static sbyte[] HumanNarabuNon;
        internal static short[] HumanLastPX;
        internal static short[] HumanLastPY;
        internal static sbyte[] HumanPMax;
        /// <summary>
        /// HumanPX and HumanPY hold int rows, while HumanLastPX, HumanLastPY, HumanZX and HumanZY
        /// are short[]. Copying a point from the int rows into these needs a cast that wraps beyond
        /// 32767.
        /// </summary>
        internal static int[][] HumanPX;
        internal static int[][] HumanPY;
        internal static short[] HumanZX;
        internal static short[] HumanZY;
        internal static int[] HumanRoadCancel;
        /// <summary>
        /// ObjecMax and ObjecIndex are scalar ints. Several Objec arrays below are public
        /// (ObjecHuman, ObjecSyurui, ObjecX, ObjecY, ObjecCX, ObjecCY, ObjecTakasa), while the rest
        /// are internal to the assembly.
        /// </summary>
        internal static int ObjecMax;
        internal static int ObjecIndex;
        internal static sbyte[] ObjecEnabled;
        internal static sbyte[] ObjecHanten;
        internal static short[] ObjecUpDown;
        public static short[] ObjecHuman;
        public static sbyte[] ObjecSyurui;
        internal static short[] ObjecKentiku;
        internal static short[] ObjecBill;
        public static short[] ObjecX;
        public static short[] ObjecY;
        public static short[] ObjecCX;
        public static short[] ObjecCY;
        internal static short[] ObjecTX;
        internal static short[] ObjecTY;
        internal static short[] ObjecWX;
        internal static short[] ObjecWY;
        internal static short[] ObjecSY;
        internal static sbyte[] ObjecVisible;
        public static sbyte[] ObjecTakasa;
        internal static sbyte[] ObjecAnimeIndex;
        internal static sbyte[] ObjecAnimeTime;
        internal static int ObjecFukiNow;
        /// <summary>
        /// Three jagged arrays: two have short rows and ObjecFukidasiPlus has int rows, so the same
        /// index can hold a larger value there than in its two neighbours.
        /// </summary>
        internal static short[][] ObjecFukidasiTime;
        internal static short[][] ObjecFukidasiIndex;
        internal static int[][] ObjecFukidasiPlus;
        internal static sbyte[] ObjecSound;
        /// <summary>
        /// IzyuTime, IzyuJobIndex and IzyuZyuminIndex are scalar ints; IzyuList is an sbyte array.
        /// </summary>
        internal static int IzyuTime;
        internal static int IzyuJobIndex;
        internal static int IzyuZyuminIndex;
        internal static sbyte[] IzyuList;
        /// <summary>
        /// The Job group: scalar Max and Index counters, per-entry arrays, and two jagged short
        /// arrays (JobParaPer, JobLevelKeiken).
        /// </summary>
        internal static int JobMax;
        internal static int JobIndex;
        internal static string[] JobName;
        internal static string[] JobMemo;
        internal static int[] JobPoint;
        internal static int[] JobPointIndex;
        internal static sbyte[] JobEnabled;
        internal static short[] JobHiyou;
        internal static short[][] JobParaPer;
        internal static short[][] JobLevelKeiken;
        /// <summary>
        /// The Han group holds only int and string arrays apart from HanEnabled, which is sbyte[].
        /// </summary>
        internal static int HanMax;
        internal static int HanIndex;
        internal static string[] HanName;
        internal static int[] HanPoint;
        internal static int[] HanPointIndex;
        internal static sbyte[] HanEnabled;
        internal static int[] HanKokudaka;
        internal static int[] HanFace;
        internal static int[] HanBody;
        /// <summary>
        /// Meisan amounts (MeisanHave, MeisanKokudaka) are int arrays, so they are not limited to
        /// the short range used by many other tables.
        /// </summary>
        internal static int MeisanMax;
        internal static int MeisanIndex;
        internal static string[] MeisanName;
        internal static int[] MeisanPoint;
        internal static int[] MeisanPointIndex;
        internal static sbyte[] MeisanEnabled;
        internal static int[] MeisanHave;
        internal static int[] MeisanKokudaka;
        /// <summary>
        /// KougeiList and KougeiUsePara are int arrays; the KougeiUse scalars are ints that start
        /// at 0.
        /// </summary>
        internal static int KougeiListMax;
        internal static int[] KougeiList;
        internal static int KougeiUseKokudaka;
        internal static int KougeiUseHanbai;
        internal static int KougeiUseWalk;
        internal static int[] KougeiUsePara;
        /// <summary>
        /// The Kougei table. KougeiAisyo is jagged sbyte and KougeiUpPara jagged int, and
        /// KougeiKokudaka_ keeps its trailing underscore as part of the name.
        /// </summary>
        internal static int KougeiMax;
        internal static int KougeiIndex;
        internal static string[] KougeiName;
        internal static int[] KougeiPoint;
        internal static int[] KougeiPointIndex;
        internal static sbyte[] KougeiEnabled;
        internal static sbyte[] KougeiLevel;
        internal static int[] KougeiHave;
        internal static sbyte[] KougeiGraph;
        internal static sbyte[] KougeiZairyoKen;
        internal static sbyte[][] KougeiAisyo;
        internal static sbyte[] KougeiWalk;
        internal static int[] KougeiKokudaka_;
        internal static int[][] KougeiUpPara;
        /// <summary>
        /// The Item group mixes scalar ints, sbyte flag arrays such as ItemHave and ItemStar, and a
        /// jagged int array, ItemKenkyu.
        /// </summary>
        internal static int ItemMax;
        internal static int ItemIndex;
        internal static int ItemKoukaFuki;
        internal static int ItemHuman;
        internal static int ItemBill;
        internal static string[] ItemName;
        internal static string[] ItemMemo;
        internal static int[] ItemPoint;
        internal static int[] ItemPointIndex;
        internal static sbyte[] ItemEnabled;
        internal static sbyte[] ItemHave;
        internal static sbyte[] ItemStar;
        internal static int[] ItemUpPara;
        internal static int[][] ItemKenkyu;
        /// <summary>
        /// SenmonList is int[] but SenmonPointList is short[]; the SenmonUp* arrays and
        /// SenmonKentikuP are jagged.
        /// </summary>
        internal static int SenmonMode;
        internal static int SenmonListMax;
        internal static int[] SenmonList;
        internal static short[] SenmonPointList;
        internal static int SenmonMax;
        internal static int[] SenmonPoint;
        internal static int[] SenmonPointIndex;
        internal static string[] SenmonName;
        internal static int[][] SenmonUpPara;
        internal static int[][] SenmonUpKenkyu;
        internal static int[][] SenmonUpSeikaku;
        internal static sbyte[] SenmonEnabled;
        internal static short[][] SenmonKentikuP;
        /// <summary>
        /// KokuhakuHuman is an int array and KokuhakuOK a scalar int.
        /// </summary>
        internal static int[] KokuhakuHuman;
        internal static int KokuhakuOK;
        /// <summary>
        /// StatusX and StatusY are ints, while StatusBackX and StatusBackY are sbyte arrays limited
        /// to -128 to 127.
        /// </summary>
        internal static int StatusX;
        internal static int StatusY;
        internal static sbyte[] StatusBackX;
        internal static sbyte[] StatusBackY;
        /// <summary>
        /// TListMax and TList, and ListMax and List, form two independent count-and-array pairs.
        /// </summary>
        internal static int TListMax;
        internal static int[] TList;
        internal static int ListMax;
        internal static int[] List;
        /// <summary>
        /// MapFieldEnabled, MapFieldClear and MapFieldToro are int[], unlike the sbyte[] Enabled
        /// arrays in the other groups.
        /// </summary>
        internal static int MapFieldMax;
        internal static int MapFieldIndex;
        internal static string[] MapFieldName;
        internal static string[] MapFieldMemo;
        internal static int[] MapFieldPoint;
        internal static int[] MapFieldPointIndex;
        internal static int[] MapFieldEnabled;
        internal static int[] MapFieldClear;
        internal static int[] MapFieldToro;
        /// <summary>
        /// The Title group holds scalar timers plus many int arrays, each null until allocated.
        /// </summary>
        internal static int TitleTime;
        internal static int TitleMenuTime;
        internal static int TitleStringY;
        internal static int[] TitleSakuraX;
        internal static int[] TitleSakuraY;
        internal static int[] TitleSakuraPowerX;
        internal static int[] TitleSakuraPowerY;
        internal static int[] TitleSakuraTime;
        internal static int[] TitleSakuraOmote;
        internal static int TitleHumanMax;
        internal static int[] TitleHumanX;
        internal static int[] TitleHumanGoalX;
        internal static int[] TitleHumanY;
        internal static int[] TitleHumanMode;
        internal static int[] TitleHumanAnime;
        internal static int[] TitleHumanTime;
        internal static int[] TitleHumanDirec;
        internal static int[] TitleHumanFace;
        internal static int[] TitleAnimalX;
        internal static int[] TitleAnimalTime;
        internal static int TitleBririlinX;
        internal static int TitleBririlinTime;
        internal static int TitleMiniGameTime;
        internal static int[] TitleItemX;
        internal static int[] TitleItemY;
        internal static int[] TitleItemJumpY;
        internal static int[] TitleItemPowerX;
        internal static int[] TitleItemPowerY;
        internal static int[] TitleItemIndex;
        internal static int[] TitleFukuyokaX;
        internal static int[] TitleFukuyokaY;
        internal static int[] TitleFukuyokaTime;
        internal static int[] TitleFukuyokaMode;
        internal static int[] TitleFukuyokaJump;
        internal static int[] TitleFukuyokaWalkAnime;
        internal static int[] TitleFukuyokaAnime;
        internal static int[] TitleFukuyokaGet;
        internal static int[] TitleFukuyokaFukiTime;
        internal static int[] TitleFukuyokaFukiIndex;
        /// <summary>
        /// Image references, null until loaded or assigned. imgAnimal, imgBird, imgHuman, imgRoad,
        /// imgBill, imgFace, imgBody, imgBodyOp, imgEffect and imgEvent are arrays, so both the
        /// array and each element may be null.
        /// </summary>
        internal static bririlin.unity.ui.Image imgOff;
        internal static bririlin.unity.ui.Image imgKazi;
        internal static bririlin.unity.ui.Image imgKirakira;
        internal static bririlin.unity.ui.Image imgBririlin;
        internal static bririlin.unity.ui.Image imgDataIcon;
        internal static bririlin.unity.ui.Image imgDataIcon2;
        internal static bririlin.unity.ui.Image imgCursorNo;
        internal static bririlin.unity.ui.Image imgChimpan;
        internal static bririlin.unity.ui.Image[] imgAnimal;
        /// <summary>
        /// Public, so the array reference and its elements can be replaced from outside the
        /// assembly.
        /// </summary>
        public static bririlin.unity.ui.Image[] imgBird;
        internal static bririlin.unity.ui.Image imgCloud;
        internal static bririlin.unity.ui.Image imgDestruct;
        internal static bririlin.unity.ui.Image imgFuki;
        internal static bririlin.unity.ui.Image imgFloorEdge;
        internal static bririlin.unity.ui.Image imgMain;
        internal static bririlin.unity.ui.Image imgNum;
        internal static bririlin.unity.ui.Image[] imgHuman;
        public static bririlin.unity.ui.Image imgInterface0;
        internal static bririlin.unity.ui.Image imgInterface1;
        internal static bririlin.unity.ui.Image imgInterface2;
        internal static bririlin.unity.ui.Image imgInterface3;
        internal static bririlin.unity.ui.Image imgInterface4;
        internal static bririlin.unity.ui.Image imgItem;
        internal static bririlin.unity.ui.Image imgKouzi;
        internal static bririlin.unity.ui.Image imgFire;
        internal static bririlin.unity.ui.Image imgFence;
        internal static bririlin.unity.ui.Image imgFence2;
        internal static bririlin.unity.ui.Image imgYorokobi;
        internal static bririlin.unity.ui.Image[] imgRoad;
        internal static bririlin.unity.ui.Image[] imgBill;
        internal static bririlin.unity.ui.Image[] imgFace;
        internal static bririlin.unity.ui.Image[] imgBody;
        internal static bririlin.unity.ui.Image[] imgBodyOp;
        internal static bririlin.unity.ui.Image[] imgEffect;
        internal static bririlin.unity.ui.Image imgSeason;
        internal static bririlin.unity.ui.Image imgSeasonB;
        internal static bririlin.unity.ui.Image[] imgEvent;
        internal static bririlin.unity.ui.Image imgHito;
        internal static bririlin.unity.ui.Image imgUma;
        /// <summary>
        /// Scalar int indexes plus IndexImgEvent, an int array that is null until allocated.
        /// </summary>
        internal static int IndexImgFloorMain;
        internal static int[] IndexImgEvent;
        internal static int IndexImgFence;
        internal static int IndexImgFence2;
        internal static int IndexImgSeason;
        internal static int IndexImgSeasonB;
        internal static int IndexImgRoad1;
        internal static int IndexImgRoad2;
        internal static int IndexImgRoad3;
        internal static int IndexImgRoad5;
        /// <summary>
        /// Form and mode selectors, all scalar ints defaulting to 0.
        /// </summary>
        internal static int ModeFormBack;
        internal static int MainForm;
        internal static int ModeForm;
        internal static int ModeNoAlpha;
        internal static int RefreshMode;
        internal static int ZenkaiFormTime;
        /// <summary>
        /// PaintMode is an int array, while FormPageBack, FormBackX and FormBackY below are sbyte
        /// arrays limited to -128 to 127.
        /// </summary>
        internal static int[] PaintMode;
        internal static int FormZyuminBack;
        internal static int FormPageMax;
        internal static int FormPageNow;
        internal static sbyte[] FormPageBack;
        internal static int FormX;
        internal static int FormY;
        internal static int FormZyuminX;
        internal static int FormScrollMax;
        internal static sbyte[] FormBackX;
        internal static sbyte[] FormBackY;
        /// <summary>
        /// MenuZenkaiY and MenuTime are int arrays and MenuNew is an sbyte array; MenuSubY,
        /// ModeMenu and MenuSubTime are scalars.
        /// </summary>
        internal static int[] MenuZenkaiY;
        internal static int MenuSubY;
        internal static int ModeMenu;
        internal static int[] MenuTime;
        internal static int MenuSubTime;
        internal static sbyte[] MenuNew;
        internal static int ModeCaption;
        internal static int YesNoX;
        internal static int MainMode;
        /// <summary>
        /// Two jagged sbyte arrays whose rows are allocated independently.
        /// </summary>
        internal static sbyte[][] TEv;
        internal static sbyte[][] MTakasaBox;

        /// <summary>
        /// STATE_MAIN, BOTTOM_INFO_BAR, VIEW_X and VIEW_Y are all 0. Const values are copied into
        /// calling code when it compiles, so callers built against one value keep it until they are
        /// recompiled. Because STATE_MAIN is 0, a state_ that has never been assigned already
        /// equals it.
        /// </summary>
        public const int STATE_MAIN = 0;

        public const int BOTTOM_INFO_BAR = 0;

        public const int VIEW_X = 0;

        public const int VIEW_Y = 0;

        /// <summary>
        /// An instance field, so each GameForm object keeps its own value, unlike the static fields
        /// around it.
        /// </summary>
        internal int TDownX;

        internal int TDownY;

        /// <summary>
        /// A string array that is null until assigned.
        /// </summary>
        internal static string[] Param;
        /// <summary>
        /// All DD fields are static readonly with no initializer. Each reads 0 unless a static
        /// constructor assigns it, and none can change after type initialization.
        /// </summary>
        internal static readonly int DDAnimal;
        internal static readonly int DDAnimalMax;
        internal static readonly int DDBill;
        internal static readonly int DDBillMax;
        internal static readonly int DDBird;
        internal static readonly int DDBirdMax;
        internal static readonly int DDBodyOp;
        internal static readonly int DDBodyOpMax;
        internal static readonly int DDBody;
        internal static readonly int DDDestruct;
        internal static readonly int DDEffect;
        internal static readonly int DDEffectMax;
        internal static readonly int DDEvent;
        internal static readonly int DDEventMax;
        internal static readonly int DDFace;
        internal static readonly int DDFence;
        internal static readonly int DDFukidasi;
        internal static readonly int DDHat;
        internal static readonly int DDHatMax;
        internal static readonly int DDInterface;
        internal static readonly int DDMain;
        internal static readonly int DDRoad;
        internal static readonly int DDRoadMax;
        internal static readonly int DDRoadOp1;
        internal static readonly int DDSeason;
        internal static readonly int DDSysNumber;
        internal static readonly int DDTitle;
        internal static readonly int DDUma;
        internal static readonly int DDSoundS;
        internal static readonly int DDBGM;
        internal static readonly int DDSE;
        /// <summary>
        /// Public instance int. Its default of 0 equals STATE_MAIN, so a new form reports that
        /// state before any assignment.
        /// </summary>
        public int state_;

        /// <summary>
        /// Private static readonly with no initializer: the reference is 0-free only if a static
        /// constructor assigns it, and it stays null otherwise. Readonly fixes only the outer
        /// reference, so the inner int[] rows and their elements remain writable.
        /// </summary>
        private static readonly int[][] softLabels_;

        /// <summary>
        /// Private per-instance int starting at 0.
        /// </summary>
        private int frame_;

        /// <summary>
        /// A private per-instance Image, separate from the static img* fields.
        /// </summary>
        private bririlin.unity.ui.Image img;

        /// <summary>
        /// ObjecMem, KougeiMem, KentikuMem and BillMem are static ints placed among instance
        /// fields; they are shared by all GameForm objects regardless of where they are declared.
        /// </summary>
        internal static int ObjecMem;

        internal static int KougeiMem;

        /// <summary>
        /// dialog_ and menu_ are private per-instance SubForm references, null until assigned.
        /// </summary>
        private SubForm dialog_;

        internal static int KentikuMem;

        private SubForm menu_;

        internal static int BillMem;

        /// <summary>
        /// Debug scalar ints, each defaulting to 0.
        /// </summary>
        internal static int DebugBodyIndex;

        internal static int DebugFaceIndex;

        internal static int DebugScrollBar;

        internal static int DebugVisNumber;

        internal static int DebugVisSyurui;

        internal static int DebugHumanFire;

        internal static int DebugHumanDirec;

        internal static int DebugHumanAlpha;

        internal static int DebugVisKage;

        internal static int DebugTitle;

        internal static int DebugBodyX;

        internal static int DebugBodyY;

        /// <summary>
        /// Private per-instance references to a Canvas and a FormManager, null until set.
        /// </summary>
        private bririlin.unity.ui.Canvas canvas_;

        private FormManager formMan_;

        internal static int DebugFishX;

        internal static int DebugFishY;

        internal static int DebugTerminate;

        internal static int DebugCode;

        internal static int DebugPaintCode;

        internal static int DebugSubCode;

        internal static int DebugBackForm;

        internal static int DebugRyokoX;

        internal static int DebugEventX;

        internal static int DebugZyugyoX;

        internal static int DebugEventStartX;

        internal static int DebugFormY;

        internal static int DebugStatusY;

        internal static int DebugZougakuX;

        internal static int DebugEmulator;

        internal static int DebugSave;

        internal static int DebugObjecDraw;

        internal static int DebugDrawFlag;

        internal static int DebugAlphaDraw;

        internal static int DebugDCopyMode;

        internal static int DebugDCopytest;

        internal static int DebugHumanPataX;

        internal static int DebugHumanPataY;

        /// <summary>
        /// DebugMode and DM_On are int arrays, null until allocated.
        /// </summary>
        internal static int[] DebugMode;

        internal static int[] DM_On;

        internal static int OffScreenMode;

        /// <summary>
        /// FukiMax is a scalar int, the Fuki geometry arrays are short[], and FukiText and
        /// FukiText2 are public string arrays.
        /// </summary>
        internal static int FukiMax;

        internal static short[] FukiCX;

        internal static short[] FukiCY;

        internal static short[] FukiWX;

        internal static short[] FukiWY;

        internal static short[] FukiZX;

        internal static short[] FukiZY;

        internal static short[] FukiZWX;

        public static string[] FukiText;

        public static string[] FukiText2;

        /// <summary>
        /// BodySeibetu and BodySyurui are int arrays.
        /// </summary>
        internal static int[] BodySeibetu;

        internal static int[] BodySyurui;

        /// <summary>
        /// Two independent X/Y pairs of int arrays: Around and SerchAround.
        /// </summary>
        internal static int[] AroundX;

        internal static int[] AroundY;

        internal static int[] SerchAroundX;

        internal static int[] SerchAroundY;

        internal static int[] AnimeKazi;

        internal static int[] AnimeKemuriY;

        /// <summary>
        /// BodyFaceMax is a scalar int and BodyFace a jagged short array.
        /// </summary>
        internal static int BodyFaceMax;

        internal static short[][] BodyFace;

        /// <summary>
        /// ClearMax and ClearPoint are int arrays; ClearPointTotal is a single int that holds
        /// whatever total code writes into it, since nothing here computes it.
        /// </summary>
        internal static int[] ClearMax;

        internal static int[] ClearPoint;

        internal static int ClearPointTotal;

        /// <summary>
        /// Each of the seven Message fields (Text, Color, Icon, Anime, Time, Mode, NoSound) has a
        /// MessageWait counterpart of the same type declared below it, giving a second complete set
        /// of message values.
        /// </summary>
        internal static string MessageText;

        internal static int MessageColor;

        internal static int MessageIcon;

        internal static int MessageAnime;

        internal static int MessageTime;

        internal static int MessageMode;

        internal static int MessageNoSound;

        internal static string MessageWaitText;

        internal static int MessageWaitColor;

        internal static int MessageWaitIcon;

        internal static int MessageWaitAnime;

        internal static int MessageWaitTime;

        internal static int MessageWaitMode;

        internal static int MessageWaitNoSound;

        /// <summary>
        /// Race state as scalar ints.
        /// </summary>
        internal static int RaceTime;

        internal static int RaceMode;

        internal static int RaceStart;

        internal static int RaceGoal;

        internal static int RaceEnd;

        internal static int RaceCameraX;

        internal static int RaceCameraMode;

        /// <summary>
        /// An int array, null until allocated.
        /// </summary>
        internal static int[] WalkAnime;

        /// <summary>
        /// UmaMax, UmaGraph and UmaHito are scalar ints, and the Uma per-entry arrays that follow
        /// are int[].
        /// </summary>
        internal static int UmaMax;

        internal static int UmaGraph;

        internal static int UmaHito;

        internal static int[] UmaX;

        internal static int[] UmaY;

        internal static int[] UmaRunMode;

        internal static int[] UmaRunSpeed;

        internal static int[] UmaTempAnime;

        internal static int[] UmaGoalIndex;

        /// <summary>
        /// KirokuSuzi is long[], holding 64-bit values, while KirokuTouroku is sbyte[].
        /// </summary>
        internal static string[] KirokuName;

        internal static long[] KirokuSuzi;

        internal static sbyte[] KirokuTouroku;

        internal static int PanelMode;

        /// <summary>
        /// KeyAnimeBird is public, while KeyAnimeT and KeyAnimeMain are internal.
        /// </summary>
        internal static int KeyAnimeT;

        internal static int KeyAnimeMain;

        public static int KeyAnimeBird;

        internal static int KeyNext107;

        /// <summary>
        /// KeyOnFlag and KeyOnNumFlag are int arrays, null until allocated.
        /// </summary>
        internal static int[] KeyOnFlag;

        internal static int[] KeyOnNumFlag;

        /// <summary>
        /// Four strings, each null until assigned.
        /// </summary>
        internal static string SoftLabel1;

        internal static string SoftLabel2;

        internal static string SoftLabelTemp1;

        internal static string SoftLabelTemp2;

        internal static int FormTime;

        internal static int FormTime2;

        internal static int FormUnload;

        /// <summary>
        /// GameClear and the time and season values are scalar ints that start at 0.
        /// </summary>
        internal static int GameClear;

        internal static int TimeHour;

        internal static int TimeDayWidth;

        internal static int TimeFirstDay;

        internal static int GameEndYear;

        internal static int GameSeason;

        internal static int NenguTotal;

        internal static int SeasonGraph;

        /// <summary>
        /// ZyuminNewName is a string array and ZyuminNewFace a jagged int array.
        /// </summary>
        internal static int SetFaceIndex;

        internal static string[] ZyuminNewName;

        internal static int[][] ZyuminNewFace;

        /// <summary>
        /// Public static string, null until assigned.
        /// </summary>
        public static string TownName;

        internal static int TownStart;

        /// <summary>
        /// TownStar and TownZisinIndex are single sbyte values, not arrays, so each is limited to
        /// -128 to 127.
        /// </summary>
        internal static sbyte TownStar;

        internal static string[] StarName;

        internal static sbyte TownZisinIndex;

        internal static int TownZisinTime;

        /// <summary>
        /// Town scalars and arrays: TownListKokudaka, TownRank, TownKakoKokudaka and TownKakoUriage
        /// are int arrays.
        /// </summary>
        internal static int TownKenMax;

        internal static int TownZyuminMax;

        internal static int TownKokudaka;

        internal static int[] TownListKokudaka;

        internal static int TownKokudakaKiso;

        internal static int TownHisyoGraph;

        internal static int TownGokigen;

        internal static int[] TownRank;

        internal static int[] TownKakoKokudaka;

        internal static int[] TownKakoUriage;

        /// <summary>
        /// SaigaiWeek is int[] and SchoolCar is sbyte[].
        /// </summary>
        internal static int[] SaigaiWeek;

        internal static sbyte[] SchoolCar;

        /// <summary>
        /// ParaName and KenkyuName are string arrays; KenkyuPoint and KenkyuRefPoint are separate
        /// int arrays, and writing one does not change the other.
        /// </summary>
        internal static string[] ParaName;

        internal static string[] KenkyuName;

        internal static int[] KenkyuPoint;

        internal static int[] KenkyuRefPoint;

        internal static int KenkyuNoTime;

        internal static int KenkyuNoIndex;

        /// <summary>
        /// News state: NewsTitle is a string and the others are ints.
        /// </summary>
        internal static int NewsDay;

        internal static string NewsTitle;

        internal static int NewsMode;

        internal static int NewsNextMode;

        internal static int NewsNextShikin;

        internal static int NewsNextShikinMode;

        /// <summary>
        /// Kaiwa state ints, plus the string KaiwaName and the string array KaiwaLine.
        /// </summary>
        internal static int KaiwaMax;

        internal static int KaiwaTime;

        internal static int KaiwaPage;

        internal static int KaiwaFaceG;

        internal static int KaiwaBodyG;

        internal static int KaiwaMoforiForm;

        internal static int KaiwaNextAction;

        internal static int KaiwaNextNews;

        internal static int KaiwaNextShikin;

        internal static int KaiwaNextShikinMode;

        internal static int KaiwaNextKenkyu;

        internal static int KaiwaNextKenkyuMode;

        internal static string KaiwaName;

        internal static string[] KaiwaLine;

        /// <summary>
        /// Time1 to Time7 are long, while DTime2 to DTime4 are int[]. Narrowing a long into one of
        /// those arrays wraps, so (int)3000000000L gives -1294967296 because 3000000000 -
        /// 4294967296 = -1294967296.
        /// </summary>
        internal static long Time1;

        internal static long Time2;

        internal static long Time3;

        internal static long Time4;

        internal static long Time5;

        internal static long Time6;

        internal static long Time7;

        internal static int[] DTime2;

        internal static int[] DTime3;

        internal static int[] DTime4;

        /// <summary>
        /// SoundZenkai and SoundVolume are int arrays.
        /// </summary>
        internal static int[] SoundZenkai;

        internal static int[] SoundVolume;

        /// <summary>
        /// Drawing and pointing-device settings as scalar ints.
        /// </summary>
        internal static int SetDrawAlpha;

        internal static int SetDrawWall;

        internal static int PointingDevicePower;

        internal static int SoundBGM;

        internal static int SoundNextBGM;

        internal static int SoundOffBGM;

        /// <summary>
        /// SlotName, SlotTimeDay and SlotSaveVersion are separate arrays; PreLoadSlot and SaveSlot
        /// are scalar ints.
        /// </summary>
        internal static string[] SlotName;

        internal static int[] SlotTimeDay;

        internal static int[] SlotSaveVersion;

        internal static int PreLoadSlot;

        internal static int SaveSlot;

        /// <summary>
        /// Scalar ints defaulting to 0.
        /// </summary>
        internal static int KirokuLoad;

        internal static int KidouKaisuu;

        internal static int KidouAnime;

        internal static int SaveNowLoad;

        /// <summary>
        /// The Bird group uses int throughout. BirdGraph is public, and BirdAverageX and
        /// BirdAverageY are jagged.
        /// </summary>
        internal static int[] BirdEnabled;

        internal static int[] BirdObjec;

        public static int[] BirdGraph;

        internal static int[] BirdDegree;

        internal static int BirdMax;

        internal static int[] BirdX;

        internal static int[] BirdY;

        internal static int[] BirdPX;

        internal static int[] BirdPY;

        internal static int[][] BirdAverageX;

        internal static int[][] BirdAverageY;

        internal static int[] BirdMode;

        internal static int[] BirdTime;

        internal static int[] BirdSpeed;

        /// <summary>
        /// The Cloud per-entry values are all int arrays.
        /// </summary>
        internal static int[] CloudX;

        internal static int[] CloudY;

        internal static int[] CloudCX;

        internal static int[] CloudCY;

        internal static int[] CloudWX;

        internal static int[] CloudWY;

        internal static int[] CloudRain;

        internal static int[] CloudTakasaY;

        internal static int HelpX;

        /// <summary>
        /// HelpTalk and NewsTalk are short arrays limited to -32768 to 32767.
        /// </summary>
        internal static short[] HelpTalk;

        internal static short[] NewsTalk;

        /// <summary>
        /// EventCall is int[] and EventKokudaka is jagged int, while EventDayCall, EventMonthCall
        /// and EventYearCall are sbyte[] limited to -128 to 127.
        /// </summary>
        internal static int[] EventCall;

        internal static int[][] EventKokudaka;

        internal static sbyte[] EventDayCall;

        internal static sbyte[] EventMonthCall;

        internal static sbyte[] EventYearCall;

        /// <summary>
        /// EventSeitoMax is a scalar int and EventSeitoHuman an int array.
        /// </summary>
        internal static int EventSeitoMax;

        internal static int[] EventSeitoHuman;

        internal static int EventSuzi;

        internal static int EventSuzi2;

        /// <summary>
        /// EventMax is an int and EventMode a short array; EventTemp and EventTemp2 are int arrays.
        /// </summary>
        internal static int EventMax;

        internal static short[] EventMode;

        internal static int[] EventTemp;

        internal static int[] EventTemp2;

        /// <summary>
        /// Event scalar state: EventCaption is a string that starts null, and the rest are ints
        /// that start at 0.
        /// </summary>
        internal static int EventModoriForm;

        internal static int EventTextTime;

        internal static int EventNextGraph;

        internal static int EventNextShikin;

        internal static int EventNextShikinMode;

        internal static int EventNextLoad;

        internal static int EventActionMode;

        internal static int EventHuman;

        internal static int EventFukiIndex;

        internal static int EventFukiTime;

        internal static int EventYesNo;

        internal static int EventObjecMode;

        internal static string EventCaption;

        internal static int EventJumpPower;

        internal static int EventJumpY;

        internal static int EventGraphic;

        internal static int EventStringCenter;

        internal static int[] EventGraphAnime;

        internal static int EventGraphMode;

        internal static int EventAnimaIndex;

        internal static int EventTargetHuman;

        internal static int EventSuccess;

        internal static int EventAnime;

        internal static int EventAnimeMode;

        internal static int EventTime;

        internal static int EventChinpan;

        internal static int EventBomb;

        /// <summary>
        /// Public static long, so it holds 64-bit values and any assembly referencing this one can
        /// read or overwrite it.
        /// </summary>
        public static long Shikin;

        /// <summary>
        /// A three-level jagged int array; each level must be allocated before indexing deeper.
        /// </summary>
        internal static int[][][] SyusiList;

        /// <summary>
        /// Key state as scalar ints, plus KeyDown, an int array.
        /// </summary>
        internal static int KeyFlag;

        internal static int KeyTime;

        internal static int KeyPointerPower;

        internal static int KeyCameraTime;

        internal static int KeyPress;

        internal static int KeyRunOK;

        internal static int[] KeyDown;

        /// <summary>
        /// A single Font shared by all GameForm objects.
        /// </summary>
        internal static bririlin.unity.ui.Font font;

        /// <summary>
        /// oldGameWidth_ and oldGameHeight_ are private per-instance ints, distinct from the static
        /// GameWidth and GameHeight, so each form keeps its own pair.
        /// </summary>
        private int oldGameWidth_;

        private int oldGameHeight_;

        /// <summary>
        /// Public per-instance int starting at 0.
        /// </summary>
        public int pinchScaleValue_;

        internal static int GameWidth;

        internal static int GameHeight;

        /// <summary>
        /// offGameScreen_ is a private per-instance Offscreen, null until created; resetOffscreen_
        /// below starts false.
        /// </summary>
        private bririlin.unity.graphics.Offscreen offGameScreen_;

        private bool resetOffscreen_;

        /// <summary>
        /// Per-instance ints, so every GameForm object tracks its own touch state.
        /// </summary>
        internal int TDragOn;

        internal int TDragStart;

        internal int TDown;

        internal int TRoadSkip;

        /// <summary>
        /// Static readonly tables of 240 shorts each, allocated at type initialization with every
        /// element 0 until filled; valid indexes run from 0 to 239. Readonly fixes the array
        /// reference, not the contents.
        /// </summary>
        internal static readonly short[] sintbl = new short[240];

        internal static readonly short[] costbl = new short[240];

        /// <summary>
        /// Not readonly, so the whole jagged table can be replaced; it stays null until assigned.
        /// </summary>
        internal static short[][] atantbl;

        /// <summary>
        /// Per-instance touch and build fields. The bools start false and the ints start at 0, and
        /// most are public, so other code can change them directly.
        /// </summary>
        internal bool touchBuildDrag_;

        public bool buildTrackX_;

        public bool buildTrachY_;

        public bool isBuildTrack_;

        public int buildDownX_;

        public int buildDownY_;

        public bool buildLock_;

        public int touchBuildDragFrame_;

        /// <summary>
        /// Per-instance bools, each starting false.
        /// </summary>
        internal bool touchDragCamera_;

        public bool touchSkip_;

        public bool autoSave_;

        /// <summary>
        /// Network ranking state: NetRank is a string, the paging values are ints, and NetListName
        /// and NetListKazu are string arrays, null until allocated.
        /// </summary>
        internal static string NetRank;

        internal static int NetTime;

        internal static int NetPage;

        internal static int NetMode;

        internal static int NetPageNow;

        internal static int NetPageNext;

        internal static int NetPageZibun;

        internal static int NetPageOnZibun;

        internal static int NetPageBackNow;

        internal static int NetPageBackNext;

        internal static int NetPageBackZibun;

        internal static string[] NetListName;

        internal static string[] NetListKazu;

        /// <summary>
        /// Public static sbyte array, null until allocated and writable from outside the assembly.
        /// </summary>
        public static sbyte[] HumanFish;
    }
}
