using System;
using java.lang;
using java.util;

namespace form
{
	public class GameForm : MyFormBase
	{
		internal static int[] TownRank;
		internal static int SetDrawAlpha;
		internal static int SetDrawWall;
		internal static int PointingDevicePower;
		internal static short[] HelpTalk;
		public static int CameraX;
		public static int CameraY;
		internal static int PointerX;
		internal static int PointerY;
		internal static int MapMaxX;
		internal static int MapMaxY;
		internal static sbyte[][] MapIndex;
		internal static short[][] MapData;
		internal static sbyte[][] MapTakasa;
		internal static int KentikuMax;
		internal static sbyte[] KentikuPointIndex;
		internal static sbyte[] KentikuEnabled;
		internal static sbyte[] KentikuBillMax;
		internal static int[] KentikuPoint;
		internal static sbyte[] KentikuSeigen;
		internal static sbyte[] KentikuMode;
		internal static int BillMax;
		internal static sbyte[] BillEnabled;
		internal static short[] BillKentiku;
		internal static short[] BillWaitMax;
		internal static sbyte[] BillInNow;
		internal static int HumanMax;
		internal static sbyte[] HumanEnabled;
		internal static short[] HumanBill;
		internal static sbyte[] HumanMode;
		internal static sbyte[] HumanBillWaitCount;
		internal static sbyte[] HumanNarabuLock;
		internal static short[] HumanNarabuIndex;
		internal static sbyte[] HumanNarabuNon;
		internal static short[] HumanZX;
		internal static short[] HumanZY;
		internal static sbyte[] IzyuList;
		internal static int[] KougeiPointIndex;
		internal static sbyte[] KougeiEnabled;
		internal static int MapFieldIndex;
		internal static int[] MapFieldPoint;
		internal static int ModeForm;
		internal static int MainMode;
		public static void StartNewTown()
		{
			SeadonChange();
			int n;
			int count;
			int step;
			string text = string.Empty;
			if (MapFieldPoint[MapFieldIndex] == 0)
			{
				PointerX = -1;
				PointerY = 379;
				text = "30,28,0,44,2,2,0,28,2,2,0,29,2,1,0,28,2,2,0,27,2,4,0,26,2,1,1,2,2,2,1,1,0,24,2,1,1,5,0,24,2,5,1,1,0,81,1,1,0,29,1,1,0,2,1,1,0,26,1,6,0,27,1,1,0,29,1,1,0,29,1,1,0,346_" +
					"30,28,1,7,21,2,1,5,20,1,1,2,21,1,1,3,20,1,1,1,20,1,1,2,21,1,1,2,21,1,1,4,21,1,1,11,20,1,1,7,21,1,1,2,20,2,1,2,20,1,1,9,20,1,1,1,21,1,0,2,1,7,20,1,1,1,21,1,1,6,21,1,1,6,20,2,1,4,0,1,1,1,20,1,1,1,21,1,1,2,20,1,1,7,21,1,1,1,20,1,21,1,1,8,20,1,1,1,0,2,1,1,20,1,1,3,21,1,1,9,20,2,1,2,20,1,1,7,0,4,1,2,20,1,21,1,1,14,20,1,1,7,0,1,146,1,145,1,0,2,60,1,1,4,21,1,1,3,21,1,1,3,20,1,1,3,20,2,1,6,0,1,144,1,152,1,101,2,140,1,1,13,20,2,1,1,21,1,20,1,1,4,21,1,1,1,0,5,61,1,1,11,21,1,1,6,21,1,1,1,20,2,1,22,21,2,1,10,21,1,1,2,20,1,1,13,20,2,1,6,60,1,1,7,21,1,1,17,20,1,1,3,60,1,1,2,60,1,1,11,21,1,1,2,20,1,1,3,20,2,1,1,21,1,1,1,21,1,1,2,64,1,61,2,62,1,61,2,1,1,20,1,1,25,60,1,1,3,21,1,1,1,20,1,1,4,21,1,1,18,60,1,1,20,21,1,20,1,1,1,20,1,1,5,60,1,1,2,20,1,1,2,21,1,1,1,20,1,21,1,1,6,21,3,1,2,20,2,1,3,21,1,1,7,21,1,20,1,1,5,20,1,1,15,21,1,1,7,20,2,1,4,20,1,1,2,21,1,20,1,1,3,20,1,1,7,20,1,21,1,1,11,21,1,1,8,20,2,1,5,21,1,1,1,21,1,1,11,21,1,1,6,21,1,1,3,21,1,1,4,21,1,1,8,21,1,1,2,20,1,1,4,20,1,1,2,21,1,1,6,21,1,1,3,21,2,1,1,20,1,1,4,21,1,1,4,21,1,1,3,20,1,1,6,20,1,21,1,1,10,21,1,1,4,20,1,1,1,20,3,1,2,21,2,1,1,20,1,1,1,21,1,1,2,21,2,1,1,20,1,1,5,20,1,1,8,21,1,1,5,21,1,1,8,20,1,1,9,20,1,1,10,21,1,1,10,21,1,1,3,20,1,1,4,21,1,1,15,21,2,1,3,20,1,1,2,20,1,21,1,1,2,20,1,1,3,20,2,1,5,21,1_" +
					"30,28,0,31,12,1,3,6,7,1,0,11,12,1,3,3,7,1,0,6,4,1,20,6,2,1,0,11,4,1,20,3,2,1,0,6,4,1,20,6,2,1,0,11,8,1,1,3,5,1,0,6,4,1,20,6,2,1,0,22,4,1,20,6,2,1,0,22,4,1,20,6,2,1,0,22,4,1,20,6,2,1,0,22,4,1,20,6,2,1,0,22,8,1,1,6,5,1,0,265,12,1,3,2,7,1,0,16,12,1,3,2,7,1,0,6,4,1,20,2,2,1,0,16,4,1,20,2,2,1,0,6,4,1,20,2,2,1,0,15,12,1,11,1,20,2,2,1,0,6,4,1,20,2,2,1,0,14,12,1,11,1,20,3,2,1,0,6,8,1,1,2,5,1,0,14,4,1,20,4,2,1,0,24,4,1,20,4,2,1,0,24,4,1,20,4,2,1,0,24,8,1,1,4,5,1,0,62_";
			}
			else if (MapFieldPoint[MapFieldIndex] == 1)
			{
				PointerX = 79;
				PointerY = 420;
				text = "30,28,0,32,2,2,0,27,2,3,0,27,2,3,0,101,2,3,0,26,2,6,0,11,2,2,0,11,2,2,0,3,2,1,0,11,2,2,0,11,2,2,0,3,2,2,0,10,2,2,0,12,2,1,0,4,2,1,0,24,2,1,1,1,2,4,0,25,1,1,0,29,1,1,0,23,1,8,0,28,1,1,0,29,1,1,0,29,1,1,0,230,2,2,0,28,2,2,0,51_" +
					"30,28,21,1,1,2,20,1,1,1,21,1,1,5,21,1,1,18,20,1,1,3,20,1,1,11,20,1,1,1,20,1,21,1,1,3,20,1,1,8,0,2,1,4,21,1,1,4,21,2,1,9,20,1,1,7,0,2,1,1,20,1,1,4,20,1,21,1,1,2,20,1,21,1,1,3,20,1,1,5,20,1,1,5,21,1,1,3,20,2,1,5,20,1,1,11,20,1,21,1,1,5,21,1,1,2,20,1,1,8,20,1,1,5,20,1,1,9,21,1,1,3,20,2,21,1,1,3,21,1,20,1,1,4,0,3,1,4,20,2,1,2,20,1,1,1,21,1,20,1,1,4,21,1,1,1,21,1,1,3,20,1,1,1,21,2,0,6,1,8,20,2,1,1,21,1,0,1,1,5,21,1,1,3,21,1,1,1,0,2,1,3,0,1,1,5,21,1,1,6,0,1,1,2,21,1,1,1,21,1,20,2,21,2,1,2,0,2,1,3,0,2,1,11,0,1,1,8,21,1,20,1,1,2,0,1,1,3,21,1,0,1,1,12,21,1,1,1,21,2,1,2,21,1,1,5,0,1,60,1,0,4,1,1,21,1,1,4,21,1,1,5,20,1,1,1,21,1,1,2,20,2,1,6,60,1,1,2,20,1,21,1,1,2,20,1,21,1,1,6,20,1,1,3,20,1,1,5,20,1,1,2,20,1,1,1,60,1,1,1,20,1,21,1,1,1,21,1,20,1,1,17,61,6,62,1,61,1,1,4,20,1,1,3,21,1,1,1,20,1,1,4,20,1,1,2,20,1,1,3,20,1,1,5,60,1,21,1,1,4,20,1,21,1,1,1,20,1,1,1,21,1,1,12,21,1,1,4,20,1,60,1,1,1,20,1,1,10,21,1,1,5,20,2,1,1,21,1,1,3,20,1,1,3,60,1,1,4,20,1,1,1,20,1,1,5,20,1,1,12,20,1,1,1,21,1,1,6,21,1,1,3,21,1,1,8,20,1,1,3,20,1,1,11,21,2,1,2,20,1,21,2,1,5,21,2,1,23,20,1,21,1,1,5,20,1,1,10,20,1,1,3,21,1,1,1,20,1,1,4,20,1,1,1,20,1,1,3,21,1,1,15,21,1,1,5,21,1,1,5,20,1,1,2,21,1,1,1,21,1,1,17,20,1,1,10,20,1,1,4,21,1,1,9,20,1,1,3,20,1,1,4,20,1,1,7,21,1,0,2,1,5,20,1,1,1,21,1,1,2,21,1,1,8,20,1,1,1,21,1,1,7,21,1,1,17,20,2,1,7,21,1,20,1,1,8,20,1,1,6,21,1,1,1,21,1,1,3,21,1,1,1_" +
					"30,28,0,50,12,1,3,3,7,1,0,25,4,1,32,1,23,1,27,1,9,1,3,2,7,1,0,22,4,1,24,1,40,1,29,1,23,1,27,1,20,1,2,1,0,22,4,1,24,1,40,3,29,1,27,1,2,1,0,22,4,1,24,1,40,4,22,1,2,1,0,3,12,1,3,4,7,1,0,13,4,1,28,1,21,4,25,1,2,1,0,3,4,1,20,4,2,1,0,13,4,1,20,6,2,1,0,3,4,1,20,4,9,1,7,1,0,12,8,1,1,6,5,1,0,3,4,1,20,5,9,1,3,2,7,1,0,20,4,1,20,8,9,1,3,1,7,1,0,18,4,1,20,3,32,1,23,3,27,1,20,2,2,1,0,18,8,1,10,1,20,1,32,1,31,1,40,3,29,1,23,1,27,1,9,1,7,1,0,18,4,1,20,1,24,1,40,6,22,1,20,1,2,1,0,18,4,1,20,1,24,1,40,6,22,1,20,1,2,1,0,18,4,1,20,1,28,1,21,1,30,1,40,2,26,1,21,1,25,1,20,1,2,1,0,18,4,1,20,3,28,1,21,2,25,1,6,1,1,2,5,1,0,18,8,1,1,7,5,1,0,128,12,1,3,1,7,1,0,27,4,1,20,1,2,1,0,27,4,1,20,1,2,1,0,27,4,1,20,1,2,1,0,27,4,1,20,1,2,1,0,27,8,1,1,1,5,1,0,38_";
			}
			else if (MapFieldPoint[MapFieldIndex] == 2)
			{
				PointerX = 144;
				PointerY = 295;
				text = "30,28,0,47,2,2,0,28,2,2,0,28,2,2,0,28,2,2,0,23,1,1,0,4,2,2,0,23,1,1,0,4,2,2,0,23,1,1,0,3,1,1,2,2,0,23,1,1,0,3,1,3,0,21,1,9,0,27,1,1,2,3,0,27,2,7,0,24,2,2,0,3,2,1,0,3,2,2,0,14,2,2,0,8,2,1,0,3,2,2,0,14,2,2,0,8,2,1,0,3,2,2,0,14,2,2,0,4,2,5,0,3,2,2,0,14,2,2,0,4,2,2,0,5,2,3,0,14,2,2,0,11,2,3,0,14,2,4,0,8,2,4,0,14,2,4,0,8,2,4,0,16,2,2,0,7,2,5,0,16,2,2,0,7,2,5,0,16,1,2,0,6,2,6,0,16,2,2,0,6,2,2,0,2,2,2,0,16,2,2,0,4,2,8,0,16,2,14,0,16,2,13,0,32_" +
					"30,28,1,2,21,1,1,5,21,1,1,6,20,1,1,1,21,1,1,1,21,1,1,5,20,1,1,1,21,1,1,1,21,1,1,2,21,1,1,2,20,1,1,2,21,1,20,1,1,13,20,3,1,4,20,1,1,4,21,1,1,4,21,1,1,4,21,2,0,2,1,7,21,1,1,2,21,1,1,5,21,1,1,10,21,1,0,2,1,2,21,1,20,1,1,1,20,1,1,22,0,2,1,2,21,1,1,8,21,1,1,11,60,1,1,4,0,2,1,6,20,1,1,4,20,1,21,1,1,7,20,1,1,2,60,1,1,2,20,1,1,1,0,2,1,4,21,1,1,1,21,1,1,8,20,1,1,4,20,1,1,2,60,1,1,3,60,1,0,2,20,1,1,3,20,1,1,4,20,1,1,2,21,1,20,1,1,9,60,1,1,3,60,1,106,1,105,1,1,2,21,1,1,3,20,2,1,3,21,1,1,2,21,1,20,1,1,5,61,2,73,1,61,3,70,1,104,1,112,1,21,1,1,4,21,1,1,1,21,1,1,11,20,1,1,1,20,3,1,3,60,1,0,3,1,1,21,1,1,3,21,1,1,2,21,1,20,1,1,9,20,1,1,4,20,1,1,1,21,1,0,7,1,1,20,1,1,13,21,1,1,1,20,1,1,6,0,2,1,3,0,1,1,3,0,1,1,7,20,1,1,7,0,2,1,3,21,1,1,4,0,1,1,3,0,1,1,2,20,1,1,1,20,1,1,10,0,2,1,1,20,1,1,1,21,1,1,3,20,1,0,1,1,3,0,1,1,2,21,1,1,7,21,1,1,2,21,1,1,1,0,2,1,1,20,1,1,2,0,5,1,1,20,1,1,1,0,1,1,4,20,1,1,8,21,2,0,2,1,2,20,1,1,1,0,2,1,3,20,1,1,1,0,2,20,2,1,1,20,1,1,2,21,1,1,2,20,1,21,1,1,2,20,1,1,1,0,2,1,2,21,1,1,8,0,2,1,6,20,1,1,1,21,1,1,4,21,1,1,1,0,4,1,5,21,1,1,2,0,3,1,1,21,1,1,5,21,2,1,1,21,1,1,4,0,4,1,3,20,1,1,4,0,3,1,5,20,1,1,1,21,1,20,1,1,8,0,2,1,7,0,4,1,12,20,1,1,4,0,2,20,1,1,4,20,1,1,1,0,4,1,1,21,2,1,2,20,1,1,1,21,1,1,3,20,1,1,1,21,1,1,1,21,1,1,1,101,2,1,6,0,5,20,1,1,4,21,1,1,5,21,1,1,1,21,1,1,3,0,2,20,1,1,3,21,2,0,2,1,2,0,1,1,1,21,1,1,7,21,1,1,3,20,1,1,3,0,2,1,4,0,7,1,4,21,1,1,6,20,1,1,4,20,1,0,13,1,5,21,1,1,1,21,1,1,3,21,2,1,25,20,1,1,4,21,1,1,18_" +
					"30,28,0,211,12,1,3,2,7,1,0,26,4,1,20,2,9,1,7,1,0,25,4,1,20,3,9,1,7,1,0,24,4,1,20,4,2,1,0,24,4,1,20,4,2,1,0,24,4,1,20,4,9,1,3,1,7,1,0,22,4,1,20,6,9,1,3,3,7,1,0,18,4,1,20,6,32,1,23,2,27,1,2,1,0,18,4,1,20,6,24,1,40,2,22,1,2,1,0,18,8,1,1,1,10,1,20,4,24,1,40,2,22,1,2,1,0,20,4,1,20,4,28,1,21,2,25,1,2,1,0,20,8,1,1,6,10,1,20,1,2,1,0,27,8,1,1,1,5,1,0,257_";
			}
			else
			{
				text = "28,26,0,728_28,26,1,1,20,1,1,5,21,1,20,1,1,21,21,1,1,7,20,1,1,8,21,1,1,7,21,1,1,17,20,1,1,7,21,1,1,1,20,1,1,1,20,1,1,8,21,2,1,10,20,2,1,2,20,1,1,11,21,1,1,4,20,1,1,15,20,1,1,12,20,1,1,2,20,1,1,6,21,1,20,1,1,1,20,1,1,17,20,2,1,1,20,1,1,1,21,1,1,1,20,1,1,47,20,2,1,2,20,1,1,1,21,1,1,2,20,1,1,14,21,1,1,4,21,1,1,1,21,1,20,1,1,11,21,1,1,7,21,1,1,16,21,1,1,16,21,1,1,4,21,1,1,17,21,1,1,16,21,1,1,16,20,1,1,4,20,1,21,1,1,16,20,1,1,3,20,1,1,1,20,1,1,6,21,1,1,12,21,1,1,1,21,1,1,4,21,1,1,4,20,1,1,7,21,1,1,13,21,1,1,2,20,1,1,1,20,1,1,18,21,1,1,7,21,1,1,3,21,2,1,4,21,1,1,12,21,1,1,3,20,1,1,19,21,1,1,8,20,1,1,1,20,1,1,6,20,1,1,2,21,1,1,19,20,1,1,3,21,1,1,1,20,1,1,24,20,1,1,9,20,1,1,5,21,1,1,3,21,1,1,2,21,2,1,4,21,1,1,15,20,2,1,12,21,2,1,15,21,1,1,3,21,1,1,1,21,1,20,1,1,22,20,2,21,1_" +
					"28,26,0,728_";
			}
			CameraX = PointerX - 120;
			CameraY = PointerY - 120;
			string[] layers = Split(text, "_");
			for (int layer = 0; layer < 3; layer++)
			{
				string[] fields = Split(layers[layer], ",");
				int pos = 0;
				int cell = 0;
				MapMaxX = JInteger.ParseInt(fields[pos++]);
				MapMaxY = JInteger.ParseInt(fields[pos++]);
				while (fields.Length > pos)
				{
					n = JInteger.ParseInt(fields[pos++]);
					count = JInteger.ParseInt(fields[pos++]);
					for (step = 0; step < count; step++)
					{
						if (layer == 0)
						{
							MapIndex[cell % MapMaxX][cell / MapMaxX] = (sbyte)n;
						}
						else if (layer == 1)
						{
							MapData[cell % MapMaxX][cell / MapMaxX] = (short)n;
						}
						else if (layer == 2)
						{
							MapTakasa[cell % MapMaxX][cell / MapMaxX] = (sbyte)n;
						}
						cell++;
					}
				}
			}
			IzyuList[0] = 1;
			IzyuList[1] = 1;
			IzyuList[2] = 1;
			IzyuList[3] = 1;
			n = 0;
			while (n < TownRank.Length)
			{
				TownRank[n] = 102;
				n++;
			}
			if (MapFieldPoint[MapFieldIndex] == 0)
			{
				SimKentiku(49, 14, 12, 0, 1, 0);
				SimKentiku(38, 11, 11, 0, 1, 0);
				SimKentiku(38, 11, 12, 0, 1, 0);
				SimKentiku(20, 12, 14, 0, 1, 0);
				SimKentiku(37, 12, 15, 0, 1, 0);
				SimKentiku(6, 11, 10, 0, 1, 0);
				SimKentiku(130, 15, 15, 0, 1, 0);
				SimKentiku(6, 11, 15, 0, 1, 0);
				SimKentiku(135, 10, 17, 0, 1, 0);
				SimKentiku(81, 10, 14, 0, 1, 0);
				KentikuEnabled[KentikuPointIndex[20]] = 3;
				KentikuEnabled[KentikuPointIndex[37]] = 3;
				KentikuEnabled[KentikuPointIndex[52]] = 3;
				KentikuEnabled[KentikuPointIndex[72]] = 3;
				KentikuEnabled[KentikuPointIndex[34]] = 3;
				KentikuBillMax[KentikuPointIndex[34]] = 2;
				KentikuEnabled[KentikuPointIndex[33]] = 2;
				KentikuEnabled[KentikuPointIndex[59]] = 2;
				KentikuEnabled[KentikuPointIndex[85]] = 2;
			}
			else if (MapFieldPoint[MapFieldIndex] == 1)
			{
				SimKentiku(49, 15, 17, 0, 1, 0);
				SimKentiku(38, 17, 12, 0, 1, 0);
				SimKentiku(38, 17, 13, 0, 1, 0);
				SimKentiku(37, 12, 13, 0, 1, 0);
				SimKentiku(6, 6, 12, 0, 1, 0);
				SimKentiku(6, 3, 8, 0, 1, 0);
				SimKentiku(6, 20, 25, 0, 1, 0);
				SimKentiku(6, 7, 18, 0, 1, 0);
				SimKentiku(6, 8, 23, 0, 1, 0);
				SimKentiku(130, 4, 3, 0, 1, 0);
				SimKentiku(138, 3, 18, 0, 1, 0);
				SimKentiku(20, 15, 15, 0, 1, 0);
				SimKentiku(81, 12, 15, 0, 1, 0);
				KentikuEnabled[KentikuPointIndex[20]] = 3;
				KentikuEnabled[KentikuPointIndex[37]] = 3;
				KentikuEnabled[KentikuPointIndex[52]] = 3;
				KentikuEnabled[KentikuPointIndex[72]] = 3;
				KentikuEnabled[KentikuPointIndex[34]] = 3;
				KentikuBillMax[KentikuPointIndex[34]] = 2;
				KentikuEnabled[KentikuPointIndex[33]] = 2;
				KentikuEnabled[KentikuPointIndex[59]] = 2;
			}
			else if (MapFieldPoint[MapFieldIndex] == 2)
			{
				SimKentiku(49, 11, 7, 0, 1, 0);
				SimKentiku(38, 10, 8, 0, 1, 0);
				SimKentiku(38, 13, 5, 0, 1, 0);
				SimKentiku(20, 13, 8, 0, 1, 1);
				SimKentiku(72, 14, 8, 0, 1, 1);
				SimKentiku(131, 8, 5, 0, 1, 0);
				SimKentiku(140, 10, 7, 0, 1, 0);
				SimKentiku(136, 20, 10, 0, 1, 0);
				SimKentiku(136, 19, 5, 0, 1, 0);
				SimKentiku(136, 15, 17, 0, 1, 0);
				SimKentiku(136, 14, 23, 0, 1, 0);
				SimKentiku(9, 13, 12, 0, 1, 0);
				SimKentiku(9, 14, 12, 0, 1, 0);
				SimKentiku(81, 15, 10, 0, 1, 0);
				SimKentiku(139, 25, 23, 0, 1, 0);
				SimKentiku(54, 26, 23, 0, 1, 1);
				KentikuEnabled[KentikuPointIndex[20]] = 3;
				KentikuEnabled[KentikuPointIndex[37]] = 3;
				KentikuEnabled[KentikuPointIndex[52]] = 3;
				KentikuEnabled[KentikuPointIndex[72]] = 3;
				KentikuEnabled[KentikuPointIndex[34]] = 3;
				KentikuBillMax[KentikuPointIndex[34]] = 2;
				KentikuEnabled[KentikuPointIndex[33]] = 2;
				KentikuEnabled[KentikuPointIndex[59]] = 2;
				KentikuEnabled[KentikuPointIndex[79]] = 3;
				KentikuBillMax[KentikuPointIndex[79]] = 1;
			}
			for (int y = 0; y < MapMaxY; y++)
			{
				for (int x = 0; x < MapMaxX; x++)
				{
					if (y % 2 != 0 || x % 2 != 0 || MapIndex[x][y] != 0 || MapTakasa[x][y] % 20 == 0)
					{
						if (MapIndex[x][y] != 1 && MapIndex[x][y] != 2)
						{
							continue;
						}
					}
					SimFence(x, y, 0, 0);
				}
			}
			int[] billCounts = new int[KentikuEnabled.Length];
			n = 0;
			while (n < BillMax)
			{
				if (BillEnabled[n] == 1)
				{
					billCounts[KentikuPoint[BillKentiku[n]]]++;
				}
				n++;
			}
			n = 0;
			while (n < KentikuMax)
			{
				if (billCounts[KentikuPoint[n]] > 0)
				{
					if (KentikuSeigen[n] == 1)
					{
						KentikuBillMax[n] += (sbyte)billCounts[KentikuPoint[n]];
					}
				}
				n++;
			}
			CheckTown();
			SetDrawWall = 1;
			SetDrawAlpha = 1;
			PointingDevicePower = 3;
			HelpTalk[0] = 1;
			SoundPlay(0, -1);
			MainMode = 0;
			ModeForm = 0;
			Print("ゲーム開始");
		}
		public static string[] Split(string text, string sep)
		{
			Vector vector = new Vector();
			int start = 0;
			string piece = string.Empty;
			for (;;)
			{
				int found = text.IndexOf(sep, start);
				if (found == -1)
				{
					piece += StringEx.SubstringJ(text, start);
				}
				else
				{
					piece += StringEx.SubstringJ(text, start, found);
					start = found + StringEx.Length(sep);
				}
				piece = piece.Trim();
				if (StringEx.Length(piece) > 0)
				{
					vector.AddElement(piece);
				}
				piece = string.Empty;

				if (found == -1)
				{
					break;
				}
			}
			string[] result = new string[vector.Size()];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = (string)vector.ElementAt(i);
			}
			return result;
		}
		public static void CallHumanNarabuUp(int THumanIndex)
		{
			int other;
			int target = THumanIndex;
			if (HumanBill[THumanIndex] >= 0)
			{
				HumanBillWaitCount[THumanIndex] = 0;
				if (HumanNarabuNon[THumanIndex] == 0 && HumanMode[THumanIndex] != 1)
				{
					BillWaitMax[HumanBill[THumanIndex]]--;
					BillInNow[HumanBill[THumanIndex]]--;
					if (BillInNow[HumanBill[THumanIndex]] < 0)
					{
						BillInNow[HumanBill[THumanIndex]] = 0;
					}
				}
				else
				{
					HumanNarabuNon[THumanIndex] = 0;
				}
			}
			if (HumanBill[THumanIndex] >= 0)
			{
				for (other = 0; other < HumanMax; other++)
				{
					if (HumanEnabled[other] == 1 && other != THumanIndex && HumanNarabuLock[other] == 1 && HumanBill[other] == HumanBill[THumanIndex] && HumanNarabuIndex[other] > 0)
					{
						HumanNarabuIndex[other]--;
					}
				}
			}
			HumanZX[target] = 0;
			HumanZY[target] = 0;
		}
		public int KouEnb(int TPoint)
		{
			return KougeiEnabled[KougeiPointIndex[TPoint]];
		}
		public int KenEnb(int TPoint)
		{
			return KentikuEnabled[KentikuPointIndex[TPoint]];
		}
	}
}
