/*
 * Fills the static parallel-array tables from catalogue rows and recomputes derived town totals
 * from them. Each Add* method writes one record at the current count (RyokoMax, ItemMax,
 * KentikuMax and so on), stores that slot in a PointIndex array keyed by the caller's TPoint id,
 * then increments the count. Later code reaches a record by id through the PointIndex table and
 * reaches the id back through the Point table. Some records depend on others already being
 * present: AddKenPara looks up a slot that AddKentiku must have created, and CheckTown reads
 * buildings, residents and crafts together to rebuild the Kokudaka totals.
 */
using System;


namespace form
{
    public partial class GameForm : MyFormBase
    {
		/// <summary>
		/// Appends one Ryoko record and maps TPoint to its slot; registering the same TPoint twice
		/// adds a second slot and repoints the index, leaving the first slot in place.
		/// </summary>
		public static void AddRyoko(int TPoint, int TEnabled, String TName, int TChokin, 
		  int TManzokuMax, int TZyuminP0, int TZyuminP1, int TZyuminP2, int TZyuminP3, 
		  String TMemo2, int TKokudaka, String TMemo0, String TMemo1)
		{
			RyokoPointIndex[TPoint] = RyokoMax;
			RyokoPoint[RyokoMax] = (sbyte)TPoint;
			RyokoEnabled[RyokoMax] = (sbyte)TEnabled;
			RyokoName[RyokoMax] = TName;
			RyokoChokin[RyokoMax] = TChokin;
			RyokoManzokuMax[RyokoMax] = (short)TManzokuMax;
			RyokoZyuminPoint[RyokoMax][0] = (short)TZyuminP0;
			RyokoZyuminPoint[RyokoMax][1] = (short)TZyuminP1;
			RyokoZyuminPoint[RyokoMax][2] = (short)TZyuminP2;
			RyokoZyuminPoint[RyokoMax][3] = (short)TZyuminP3;

			//住民パラ最大数を取得する処理
			RyokoZyuminMax[RyokoMax] = 0;
			// Counts the positive entries among the four zyumin points, so points (5, 0, 3, 0)
			// give RyokoZyuminMax 2. The bound is taken from row 0, so every row must have the
			// same length as row 0.
			for (int j1 = 0; j1 < (RyokoZyuminPoint[0].Length); j1++)
			{
				if (RyokoZyuminPoint[RyokoMax][j1] > 0)
				{
					RyokoZyuminMax[RyokoMax]++;
				}
			}

			RyokoMemo[RyokoMax][2] = TMemo2;
			RyokoAddKokudaka[RyokoMax] = TKokudaka;

			RyokoMemo[RyokoMax][0] = TMemo0;
			RyokoMemo[RyokoMax][1] = TMemo1;
			RyokoMax++;
		}


		/// <summary>
		/// Appends one item record with four Kenkyu values per item and maps TPoint to the new
		/// slot.
		/// </summary>
		public static void AddItem(int TPoint, int TEnabled, int TStar, String TName, 
		  int TKenkyu0, int TKenkyu1, int TKenkyu2, int TKenkyu3, String TMemo)
		{
			ItemPointIndex[TPoint] = ItemMax;
			ItemPoint[ItemMax] = TPoint;
			ItemEnabled[ItemMax] = (sbyte)TEnabled;
			ItemName[ItemMax] = TName;
			ItemStar[ItemMax] = (sbyte)TStar;
			ItemKenkyu[ItemMax][0] = TKenkyu0;
			ItemKenkyu[ItemMax][1] = TKenkyu1;
			ItemKenkyu[ItemMax][2] = TKenkyu2;
			ItemKenkyu[ItemMax][3] = TKenkyu3;
			ItemMemo[ItemMax] = TMemo;
			ItemMax++;
		}




		/// <summary>
		/// Does nothing until TownStart is 1. After that it overwrites slot TMode of object
		/// TObjecIndex, setting its time counter back to 1 each call.
		/// </summary>
		public static void CallFuki(int TMode, int TIndex, int TPlus, int TTime, int TObjecIndex)
		{
			if (TownStart == 1)
			{
				ObjecFukidasiIndex[TObjecIndex][TMode] = (short)TIndex;
				ObjecFukidasiTime[TObjecIndex][TMode] = 1;
				ObjecFukidasiPlus[TObjecIndex][TMode] = TPlus;
			}
		}


		/// <summary>
		/// Appends one Fuki geometry record; each value is cast to short, so values outside the
		/// short range are truncated.
		/// </summary>
		public static void AddFuki(int TCX, int TCY, int TWX, int TWY,
			int TZX, int TZY, int TZWX)
		{
			FukiCX[FukiMax] = (short)TCX;
			FukiCY[FukiMax] = (short)TCY;
			FukiWX[FukiMax] = (short)TWX;
			FukiWY[FukiMax] = (short)TWY;
			FukiZX[FukiMax] = (short)TZX;
			FukiZY[FukiMax] = (short)TZY;
			FukiZWX[FukiMax] = (short)TZWX;
			FukiMax++;
		}


		/// <summary>
		/// Appends one row of 15 short values to BodyFace, so each BodyFace row must hold at least
		/// 15 entries.
		/// </summary>
		public static void AddBodyFace(int P0, int P1, int P2, int P3,
									   int P4, int P5, int P6, int P7,
									   int P8, int P9, int P10, int P11,
									   int P12, int P13, int P14)
		{
			BodyFace[BodyFaceMax][0] = (short)P0;
			BodyFace[BodyFaceMax][1] = (short)P1;
			BodyFace[BodyFaceMax][2] = (short)P2;
			BodyFace[BodyFaceMax][3] = (short)P3;

			BodyFace[BodyFaceMax][4] = (short)P4;
			BodyFace[BodyFaceMax][5] = (short)P5;
			BodyFace[BodyFaceMax][6] = (short)P6;
			BodyFace[BodyFaceMax][7] = (short)P7;

			BodyFace[BodyFaceMax][8] = (short)P8;
			BodyFace[BodyFaceMax][9] = (short)P9;
			BodyFace[BodyFaceMax][10] = (short)P10;
			BodyFace[BodyFaceMax][11] = (short)P11;

			BodyFace[BodyFaceMax][12] = (short)P12;
			BodyFace[BodyFaceMax][13] = (short)P13;
			BodyFace[BodyFaceMax][14] = (short)P14;
			BodyFaceMax++;
		}



		/// <summary>
		/// Fills the five per-level stat columns of a building already created by AddKentiku for
		/// TPoint. It also leaves the static KentikuIndex pointing at that slot. Seicho, Ninki,
		/// Seikaku and Kenkyu get the same value at every level; only LvUpRaikyaku and Hanbai grow
		/// with level.
		/// </summary>
		public static void AddKenPara(int TPoint, int TLvUpRaikyaku, int THanbai, 
			int TSeichoMax, int TNinki, int TS0, int TS1, int TS2, int TS3,
										 int TK0, int TK1, int TK2, int TK3)
		{
			int a = KentikuPointIndex[TPoint];
			KentikuIndex = a;
			for (int a1 = 0; a1 < 5; a1++)
			{
				{
					// Takes 30 percent of TLvUpRaikyaku with a floor of 20, then scales it per
					// level by 1x, 5x, 10x, 30x and 60x. For 100 this gives 30, 150, 300, 900,
					// 1800. For 50 the 15 is raised to 20, giving 20, 100, 200, 600, 1200.
					int get1 = ((30) * TLvUpRaikyaku) / 100;
					if (get1 < 20)
					{
						get1 = 20;
					}
					if (a1 == 0)
					{
						KentikuLvUpRaikyaku[KentikuIndex][a1] = get1;
					}
					if (a1 == 1)
					{
						KentikuLvUpRaikyaku[KentikuIndex][a1] = ((get1) * 500) / 100;
					}
					if (a1 == 2)
					{
						KentikuLvUpRaikyaku[KentikuIndex][a1] = ((get1) * 1000) / 100;
					}
					if (a1 == 3)
					{
						KentikuLvUpRaikyaku[KentikuIndex][a1] = ((get1) * 3000) / 100;
					}
					if (a1 == 4)
					{
						KentikuLvUpRaikyaku[KentikuIndex][a1] = ((get1) * 6000) / 100;
					}
					// Hanbai grows by a step pattern chosen by the base value: up to 7 it adds
					// 0/2/3/4/5, 8 to 10 adds 0/3/4/6/8, and above 10 adds 0/4/6/8/10. For
					// example, 9 gives 9, 12, 13, 15, 17.
					if (THanbai <= 7)
					{
						if (a1 == 0)
						{
							KentikuHanbai[KentikuIndex][a1] = THanbai;
						}
						if (a1 == 1)
						{
							KentikuHanbai[KentikuIndex][a1] = (THanbai + 2);
						}
						if (a1 == 2)
						{
							KentikuHanbai[KentikuIndex][a1] = (THanbai + 3);
						}
						if (a1 == 3)
						{
							KentikuHanbai[KentikuIndex][a1] = (THanbai + 4);
						}
						if (a1 == 4)
						{
							KentikuHanbai[KentikuIndex][a1] = (THanbai + 5);
						}
					}
					else
					{
						if (THanbai <= 10)
						{
							{
								if (a1 == 0)
								{
									KentikuHanbai[KentikuIndex][a1] = THanbai;
								}
								if (a1 == 1)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 3);
								}
								if (a1 == 2)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 4);
								}
								if (a1 == 3)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 6);
								}
								if (a1 == 4)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 8);
								}
							}
						}
						else
						{
							{
								if (a1 == 0)
								{
									KentikuHanbai[KentikuIndex][a1] = THanbai;
								}
								if (a1 == 1)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 4);
								}
								if (a1 == 2)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 6);
								}
								if (a1 == 3)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 8);
								}
								if (a1 == 4)
								{
									KentikuHanbai[KentikuIndex][a1] = (THanbai + 10);
								}
							}
						}
					}
					KentikuSeichoMax[KentikuIndex][a1] = TSeichoMax;
					KentikuNinki[KentikuIndex][a1] = (sbyte)TNinki;
					KentikuSeikaku[KentikuIndex][0][a1] = (short)TS0;
					KentikuSeikaku[KentikuIndex][1][a1] = (short)TS1;
					KentikuSeikaku[KentikuIndex][2][a1] = (short)TS2;
					KentikuSeikaku[KentikuIndex][3][a1] = (short)TS3;

					KentikuKenkyu[KentikuIndex][0][a1] = (sbyte)TK0;
					KentikuKenkyu[KentikuIndex][1][a1] = (sbyte)TK1;
					KentikuKenkyu[KentikuIndex][2][a1] = (sbyte)TK2;
					KentikuKenkyu[KentikuIndex][3][a1] = (sbyte)TK3;
				}
			}
		}



		/// <summary>
		/// Appends one KenPlus record tied to building id TPoint, with all coordinates stored as
		/// short.
		/// </summary>
		public static void AddKenPlusOb(int TPoint, int TX, int TY, int TCX, int TCY, int TWX, int TWY, int TSY)
		{
			KenPlusPoint[KenPlusMax] = (short)TPoint;
			KenPlusX[KenPlusMax] = (short)TX;
			KenPlusY[KenPlusMax] = (short)TY;
			KenPlusCX[KenPlusMax] = (short)TCX;
			KenPlusCY[KenPlusMax] = (short)TCY;
			KenPlusWX[KenPlusMax] = (short)TWX;
			KenPlusWY[KenPlusMax] = (short)TWY;
			KenPlusSY[KenPlusMax] = (short)TSY;
			KenPlusMax++;
		}



		/// <summary>
		/// Appends one Kentiku record and maps TPoint to its slot. The index is stored as sbyte, so
		/// slot numbers must stay within the sbyte range. KentikuEnabled takes TLevel, and
		/// KentikuFormX takes the current static KentikuAdFormX, so the caller sets that value
		/// before each call.
		/// </summary>
		public static void AddKentiku(int TPoint, String TName, int THiyou, int TLevel, int TKokudaka,
			int TAisyo, int TIzihi, int TSeigen, int TMode, int TGraph, int TKoumoku,
			int TInMax, int THX, int THY, int TSY, int TKatati, int TNukemiti, int TKouziTime,
			int TActionMax, int KP0, int KP1, int KP2, int KP3, int TBarY, int TLook, int TNoTurn, String TMemo)
		{
			KentikuPointIndex[TPoint] = (sbyte)KentikuMax;
			KentikuPoint[KentikuMax] = TPoint;
			KentikuName[KentikuMax] = TName;
			KentikuHiyou[KentikuMax] = THiyou;
			KentikuEnabled[KentikuMax] = (sbyte)TLevel;
			KentikuKokudaka[KentikuMax] = (short)TKokudaka;
			KentikuAisyo[KentikuMax] = (short)TAisyo;
			KentikuIzihi[KentikuMax] = TIzihi;
			KentikuKoumoku[KentikuMax] = (sbyte)TKoumoku;

			KentikuFormX[KentikuMax] = (sbyte)KentikuAdFormX;
			KentikuSeigen[KentikuMax] = (sbyte)TSeigen;
			KentikuMode[KentikuMax] = (sbyte)TMode;
			// KentikuBillMax is set to -1 only when Seigen is 0; for any other Seigen the existing
			// value is left as it is.
			if (KentikuSeigen[KentikuMax] == 0)
			{
				KentikuBillMax[KentikuMax] = -1;
			}

			KentikuGraph[KentikuMax] = TGraph;
			KentikuInMax[KentikuMax] = (sbyte)TInMax;
			// KentikuLevel is raised to 1 only when it is still 0, so a level already stored in
			// this slot is kept.
			if (KentikuLevel[KentikuMax] == 0)
			{
				KentikuLevel[KentikuMax] = 1;
			}

			KentikuHX[KentikuMax] = THX;
			KentikuHY[KentikuMax] = THY;
			KentikuSY[KentikuMax] = TSY;
			KentikuKatati[KentikuMax] = (sbyte)TKatati;
			// Katati 0, 1 and 2 set the ZX offset to 0, -15 and 15 with ZY 0. Any other Katati
			// leaves ZX and ZY as they already were.
			if (TKatati == 0)
			{
				KentikuZX[KentikuMax] = 0;
				KentikuZY[KentikuMax] = 0;
			}
			else
			{
				if (TKatati == 1)
				{
					KentikuZX[KentikuMax] = -15;
					KentikuZY[KentikuMax] = 0;
				}
				else
				{
					if (TKatati == 2)
					{
						KentikuZX[KentikuMax] = 15;
						KentikuZY[KentikuMax] = 0;
					}
				}
			}
			KentikuNukemiti[KentikuMax] = TNukemiti;
			KentikuKouziTime[KentikuMax] = TKouziTime;
			KentikuActionMax[KentikuMax] = TActionMax;

			KentikuShort[KentikuMax][0] = (short)KP0;
			KentikuShort[KentikuMax][1] = (short)KP1;
			KentikuShort[KentikuMax][2] = (short)KP2;
			KentikuShort[KentikuMax][3] = (short)KP3;
			KentikuBarY[KentikuMax] = (sbyte)TBarY;
			KentikuLook[KentikuMax] = (sbyte)TLook;
			KentikuNoTurn[KentikuMax] = (sbyte)TNoTurn;
			KentikuMemo[KentikuMax] = TMemo;
			KentikuMax++;
		}



		/// <summary>
		/// Appends one Senmon record: four linked Kentiku points, two UpPara values, and four each
		/// of UpKenkyu and UpSeikaku.
		/// </summary>
		public static void AddSenmon(int TPoint, String TName, 
		  int SKP0, int SKP1, int SKP2, int SKP3,
		  int TUpPara0, int TUpPara1, 
		  int TUpKenkyu0, int TUpKenkyu1, int TUpKenkyu2, int TUpKenkyu3, 
		  int TUpSeikaku0, int TUpSeikaku1, int TUpSeikaku2, int TUpSeikaku3)
		{
			SenmonPointIndex[TPoint] = SenmonMax;
			SenmonPoint[SenmonMax] = TPoint;
			SenmonName[SenmonMax] = TName;

			SenmonUpPara[SenmonMax][0] = TUpPara0;
			SenmonUpPara[SenmonMax][1] = TUpPara1;
			SenmonKentikuP[SenmonMax][0] = (short)SKP0;
			SenmonKentikuP[SenmonMax][1] = (short)SKP1;
			SenmonKentikuP[SenmonMax][2] = (short)SKP2;
			SenmonKentikuP[SenmonMax][3] = (short)SKP3;
			SenmonUpKenkyu[SenmonMax][0] = TUpKenkyu0;
			SenmonUpKenkyu[SenmonMax][1] = TUpKenkyu1;
			SenmonUpKenkyu[SenmonMax][2] = TUpKenkyu2;
			SenmonUpKenkyu[SenmonMax][3] = TUpKenkyu3;
			SenmonUpSeikaku[SenmonMax][0] = TUpSeikaku0;
			SenmonUpSeikaku[SenmonMax][1] = TUpSeikaku1;
			SenmonUpSeikaku[SenmonMax][2] = TUpSeikaku2;
			SenmonUpSeikaku[SenmonMax][3] = TUpSeikaku3;
			SenmonMax++;
		}






		/// <summary>
		/// Appends one map field record and maps TPoint to its slot.
		/// </summary>
		public static void AddMap(int TPoint, int TEnabled, String TName, String TMemo)
		{
			MapFieldPointIndex[TPoint] = MapFieldMax;
			MapFieldPoint[MapFieldMax] = TPoint;
			MapFieldEnabled[MapFieldMax] = (sbyte)TEnabled;
			MapFieldName[MapFieldMax] = TName;
			MapFieldMemo[MapFieldMax] = TMemo;
			MapFieldMax++;
		}




		/// <summary>
		/// Appends one Zyumin record. The name and the four parameters are stored twice: ZyuminName
		/// and ZyuminParaNow hold working values, and ZyuminNameMoto and ZyuminParaMoto start with
		/// the same values.
		/// </summary>
		public static void AddZyumin(int TPoint, int TEnabled, int TSyurui, String TName,
			int TFace, int TBody, int TSeibetu, int TWalk,
			int TSL0, int TSL1, int TSL2, int TSL3,
			int TRank, int TJobIndex,
			int TLevel0, int TLevel1, int TLevel2, int TLevel3, int TLevel4, String TFrom)
		{
			ZyuminPointIndex[TPoint] = (short)ZyuminMax;
			ZyuminPoint[ZyuminMax] = TPoint;
			ZyuminEnabled[ZyuminMax] = (sbyte)TEnabled;
			ZyuminSyurui[ZyuminMax] = (sbyte)TSyurui;
			ZyuminName[ZyuminMax] = LT(TName) + "\u0008";
			ZyuminNameMoto[ZyuminMax] = LT(TName) + "\u0008";
			ZyuminFace[ZyuminMax] = (sbyte)TFace;
			ZyuminBody[ZyuminMax] = (sbyte)TBody;
			ZyuminSeibetu[ZyuminMax] = (sbyte)TSeibetu;
			// The walk value is TWalk - 1 plus Rndm(4), so two residents registered from the same
			// row can differ.
			ZyuminWalkLong[ZyuminMax] = (sbyte)(TWalk - 1 + Rndm(4));

			// ZyuminHuman starts at -1 for every newly added resident.
			ZyuminHuman[ZyuminMax] = -1;
			// Each parameter is ten times its TSL input plus Rndm(17). The Moto copies below are
			// taken after this random part, so Now and Moto start out equal.
			ZyuminParaNow[ZyuminMax][0] = (short)(TSL0 * 10 + Rndm(17));
			ZyuminParaNow[ZyuminMax][1] = (short)(TSL1 * 10 + Rndm(17));
			ZyuminParaNow[ZyuminMax][2] = (short)(TSL2 * 10 + Rndm(17));
			ZyuminParaNow[ZyuminMax][3] = (short)(TSL3 * 10 + Rndm(17));
			ZyuminParaMoto[ZyuminMax][0] = ZyuminParaNow[ZyuminMax][0];
			ZyuminParaMoto[ZyuminMax][1] = ZyuminParaNow[ZyuminMax][1];
			ZyuminParaMoto[ZyuminMax][2] = ZyuminParaNow[ZyuminMax][2];
			ZyuminParaMoto[ZyuminMax][3] = ZyuminParaNow[ZyuminMax][3];

			ZyuminRank[ZyuminMax] = (sbyte)TRank;
			ZyuminFrom[ZyuminMax] = TFrom;
			ZyuminJobIndex[ZyuminMax] = (sbyte)TJobIndex;
			ZyuminJobLevel[ZyuminMax][0] = (sbyte)TLevel0;
			ZyuminJobLevel[ZyuminMax][1] = (sbyte)TLevel1;
			ZyuminJobLevel[ZyuminMax][2] = (sbyte)TLevel2;
			ZyuminJobLevel[ZyuminMax][3] = (sbyte)TLevel3;
			ZyuminJobLevel[ZyuminMax][4] = (sbyte)TLevel4;
			ZyuminMax++;

		}



		/// <summary>
		/// Appends one job record with four parameter percentages, four level experience values and
		/// a memo, all numeric values stored as short.
		/// </summary>
		public static void AddJob(int TPoint, int TEnabled, String TName, int THiyou,
			int TPer0, int TPer1, int TPer2, int TPer3,
			int TKeiken0, int TKeiken1, int TKeiken2, int TKeiken3, String TMemo)
		{
			JobPointIndex[TPoint] = JobMax;
			JobPoint[JobMax] = TPoint;
			JobEnabled[JobMax] = (sbyte)TEnabled;
			JobName[JobMax] = TName;
			JobHiyou[JobMax] = (short)THiyou;
			JobParaPer[JobMax][0] = (short)TPer0;
			JobParaPer[JobMax][1] = (short)TPer1;
			JobParaPer[JobMax][2] = (short)TPer2;
			JobParaPer[JobMax][3] = (short)TPer3;
			JobLevelKeiken[JobMax][0] = (short)TKeiken0;
			JobLevelKeiken[JobMax][1] = (short)TKeiken1;
			JobLevelKeiken[JobMax][2] = (short)TKeiken2;
			JobLevelKeiken[JobMax][3] = (short)TKeiken3;
			JobMemo[JobMax] = TMemo;
			JobMax++;
		}



		/// <summary>
		/// Appends one Han record with its face, body and Kokudaka, mapped by TPoint.
		/// </summary>
		public static void AddHan(int TPoint, int TEnabled, String TName, int TFace, int TBody, int TKokudaka)
		{
			HanPointIndex[TPoint] = HanMax;
			HanPoint[HanMax] = TPoint;
			HanEnabled[HanMax] = (sbyte)TEnabled;
			HanName[HanMax] = TName;
			HanFace[HanMax] = TFace;
			HanBody[HanMax] = TBody;
			HanKokudaka[HanMax] = TKokudaka;
			HanMax++;
		}



		/// <summary>
		/// Appends one Meisan record. Unlike the other Add methods this one is an instance method,
		/// so it needs a GameForm object to call it.
		/// </summary>
		public void AddMeisan(int TPoint, int TEnabled, String TName, int TKokudaka)
		{
			MeisanPointIndex[TPoint] = MeisanMax;
			MeisanPoint[MeisanMax] = TPoint;
			MeisanEnabled[MeisanMax] = (sbyte)TEnabled;
			MeisanName[MeisanMax] = TName;
			MeisanKokudaka[MeisanMax] = TKokudaka;
			MeisanMax++;
		}



		/// <summary>
		/// Appends one Kougei record. KougeiUpPara packs ten values per row: 0–3 are TPara0–3, 4–7
		/// are TKenkyu0–3, 8 is THanbaiUP and 9 is TKokudakaUP, so each row must hold at least 10
		/// entries.
		/// </summary>
		public static void AddKougei(int TPoint, int TEnabled, String TName, 
		  int TGraph, int TKokudaka, int TPara0, int TPara1, int TPara2, int TPara3, 
		  int TKen, int TAisyo0, int TAisyo1, int TAisyo2, int TAisyo3, int TAisyo4, 
		  int TWalk, int TKenkyu0, int TKenkyu1, int TKenkyu2, int TKenkyu3, int THanbaiUP, int TKokudakaUP)
		{
			KougeiPointIndex[TPoint] = KougeiMax;
			KougeiPoint[KougeiMax] = TPoint;
			KougeiEnabled[KougeiMax] = (sbyte)TEnabled;
			KougeiName[KougeiMax] = TName;

			KougeiGraph[KougeiMax] = (sbyte)TGraph;
			KougeiKokudaka_[KougeiMax] = TKokudaka;
			KougeiUpPara[KougeiMax][0] = TPara0;
			KougeiUpPara[KougeiMax][1] = TPara1;
			KougeiUpPara[KougeiMax][2] = TPara2;
			KougeiUpPara[KougeiMax][3] = TPara3;

			KougeiZairyoKen[KougeiMax] = (sbyte)TKen;

			KougeiAisyo[KougeiMax][0] = (sbyte)TAisyo0;
			KougeiAisyo[KougeiMax][1] = (sbyte)TAisyo1;
			KougeiAisyo[KougeiMax][2] = (sbyte)TAisyo2;
			KougeiAisyo[KougeiMax][3] = (sbyte)TAisyo3;
			KougeiAisyo[KougeiMax][4] = (sbyte)TAisyo4;

			KougeiWalk[KougeiMax] = (sbyte)TWalk;

			KougeiUpPara[KougeiMax][4] = TKenkyu0;
			KougeiUpPara[KougeiMax][5] = TKenkyu1;
			KougeiUpPara[KougeiMax][6] = TKenkyu2;
			KougeiUpPara[KougeiMax][7] = TKenkyu3;

			KougeiUpPara[KougeiMax][8] = THanbaiUP;
			KougeiUpPara[KougeiMax][9] = TKokudakaUP;

			KougeiMax++;
		}




		/// <summary>
		/// Returns 2 once TownStar reaches 3 and 1 below that.
		/// </summary>
		public static int SoundMainBGM()
		{
			int bgm = 0;
			if (TownStar >= 3)
			{
				bgm = 2;
			}
			else
			{
				bgm = 1;
			}

			return bgm;
		}




		/// <summary>
		/// Records a signed money change into SyusiList[TMode]. Zero or positive amounts go to row
		/// 0 and negative amounts go to row 1 as positive sums, with all three columns updated
		/// alike. For example, Calcu(-300, 2) adds 300 to SyusiList[2][1][0..2] and lowers Shikin
		/// by 300.
		/// </summary>
		public static void Calcu(long TMoney, int TMode)
		{
			if (TMoney >= 0)
			{
				// The long amount is cast to int before it is added, while Shikin below receives
				// the full long value.
				SyusiList[TMode][0][0] += (int)TMoney;
				SyusiList[TMode][0][1] += (int)TMoney;
				SyusiList[TMode][0][2] += (int)TMoney;
			}
			else
			{
				SyusiList[TMode][1][0] += (int)(-TMoney);
				SyusiList[TMode][1][1] += (int)(-TMoney);
				SyusiList[TMode][1][2] += (int)(-TMoney);
			}

			Shikin += TMoney;
		}



		/// <summary>
		/// Left-pads the decimal text of TNum with zeros up to TKeta characters, so AddZero(42, 5)
		/// gives "00042". Text already TKeta or more characters long is returned unchanged.
		/// </summary>
		public String AddZero(long TNum, int TKeta)
		{
			String text = java.lang.JString.ValueOf(TNum);
			if (java.lang.StringEx.Length(text) < TKeta)
			{
				{
					int i;
					int pad = TKeta - java.lang.StringEx.Length(text);
					for (i = 0; i < pad; i++)
					{
						text = "0" + text;
					}
				}
			}
			return text;
		}





		/// <summary>
		/// The body is empty, so calling this has no effect.
		/// </summary>
		public static void CheckFriend()
		{
		}



		/// <summary>
		/// Refreshes the cached BillKokudaka for every bill whose BillEnabled is above 0; other
		/// bills keep whatever value they had.
		/// </summary>
		public static void CheckBillKokudaka()
		{
			for (int a = 0; a < BillMax; a++)
			{
				if (BillEnabled[a] > 0)
				{
					BillKokudaka[a] = CallBillKokudaka(a);
				}
			}
		}



		/// <summary>
		/// Rebuilds the per-id company lists and the town's Kokudaka from scratch. The result is
		/// split into five buckets in TownListKokudaka: 0 for the base plus mode-4 bills, 1 for
		/// housed residents, 2 for other bills, 3 for mode-5 bills and 4 for crafts. TownKokudaka
		/// is their sum.
		/// </summary>
		public static void CheckTown()
		{
			int a = 0;
			for (; a < KaishaPListMax.Length; a++)
			{
				KaishaPListMax[a] = 0;
			}

			// Groups enabled bills by the TPoint id of their Kentiku. BillKentiku holds a slot,
			// and KentikuPoint turns that slot back into the id used to key KaishaPList. Only
			// BillEnabled equal to 1 counts here, unlike the above-0 test in CheckBillKokudaka.
			for (a = 0; a < BillMax; a++)
			{
				if (BillEnabled[a] == 1)
				{
					KaishaPList[KentikuPoint[BillKentiku[a]]][KaishaPListMax[KentikuPoint[BillKentiku[a]]]] = (short)a;
					KaishaPListMax[KentikuPoint[BillKentiku[a]]]++;

					// The first bill with BillKouzi 0 for an id whose New flag is 0 sets that flag
					// and gets BillMast 3. The flag is never cleared here, so this happens once
					// per id.
					if (BillKouzi[a] == 0 && KaishaPListNew[KentikuPoint[BillKentiku[a]]] == 0)
					{
						KaishaPListNew[KentikuPoint[BillKentiku[a]]] = 1;
						BillMast[a] = 3;
					}
				}
			}

			TownKokudaka = 0;

			for (a = 0; a < TownListKokudaka.Length; a++)
			{
				TownListKokudaka[a] = 0;
			}
			TownListKokudaka[0] = TownKokudakaKiso;//基準石高

			TownZyuminMax = 0;
			// A resident counts only when enabled and housed in a bill whose Kentiku mode is 1;
			// each one adds 1 to TownZyuminMax and its CallHumanKokudaka to bucket 1.
			for (a = 0; a < HumanMax; a++)
			{
				if (HumanEnabled[a] > 0 && HumanHome[a] >= 0 && KentikuMode[BillKentiku[HumanHome[a]]] == 1)
				{
					TownZyuminMax++;
					TownListKokudaka[1] += CallHumanKokudaka(a);
				}
			}


			// A fresh array zeroes the per-id building counts while keeping the same length.
			KentikuPointMax = new int[KentikuPointMax.Length];
			for (a = 0; a < BillMax; a++)
			{
				if (BillEnabled[a] == 1)
				{
					KentikuPointMax[KentikuPoint[BillKentiku[a]]]++;
					// Mode-1 bills are left out of the building buckets; their output enters only
					// through the residents counted above.
					if (KentikuMode[BillKentiku[a]] != 1)
					{
						if (KentikuMode[BillKentiku[a]] == 4)
						{
							TownListKokudaka[0] += CallBillKokudaka(a);
						}
						else
						{
							if (KentikuMode[BillKentiku[a]] == 5)
							{
								TownListKokudaka[3] += CallBillKokudaka(a);
							}
							else
							{
								TownListKokudaka[2] += CallBillKokudaka(a);
							}
						}
					}
				}
			}

			// Only crafts whose KougeiEnabled is 3 or more add their KougeiKokudaka to bucket 4.
			for (a = 0; a < KougeiMax; a++)
			{
				if (KougeiEnabled[a] >= 3)
				{
					TownListKokudaka[4] += KougeiKokudaka(a);

				}
			}

			for (a = 0; a < TownListKokudaka.Length; a++)
			{
				TownKokudaka += TownListKokudaka[a];
			}
		}
	}
}
