/*
 * Restores the whole town from a save stream, then supplies drawing, zoom and touch helpers for
 * the form. Deserialize reads every field in one fixed order with no tags or lengths, so the read
 * order and read widths are the stream layout. Several blocks are present only when a flag or
 * count read earlier in the same call allows it, and a few depend on building tables that must
 * already be loaded. The zoom methods keep scale_ as a percentage, which GetGameWidth,
 * GetGameHeight and CheckTouchCell divide or multiply by. CheckTouchCell tests a world point
 * against a cell's on-screen diamond, leaving that diamond in TDownPo.
 */
using java.io;
using main;

namespace form
{
	//　ゲームフォーム

	public partial class GameForm : MyFormBase
	{
		//　セーブデータ読み込み

		public static void Deserialize( InputStream stream )
		{

			// The stream is consumed strictly front to back, so each read must match the current
			// position exactly; moving, adding or removing one read shifts every later field.
			// SaveVersion is read first, but nothing in this method branches on it, so every
			// stream must follow this exact layout.
			SaveVersion = StreamUtil.ReadInt( stream );

			TownName = StreamUtil.ReadString( stream );
			TimeDay = StreamUtil.ReadInt( stream );
			TimeHour = StreamUtil.ReadInt( stream );

			GameClear = StreamUtil.ReadInt( stream );
			GameSpeed = StreamUtil.ReadInt( stream );

			SetDrawAlpha = StreamUtil.ReadInt( stream );
			SetDrawWall = StreamUtil.ReadInt( stream );

			PointingDevicePower = StreamUtil.ReadInt( stream );
			MapFieldIndex = StreamUtil.ReadInt( stream );

			// TownStar and TownZisinIndex are read as bytes while their neighbours are ints, so
			// the read width is part of the layout, not just the field's type.
			TownStar = StreamUtil.ReadByte( stream );
			TownZisinIndex = StreamUtil.ReadByte( stream );
			TownZisinTime = StreamUtil.ReadInt( stream );
			TownKenMax = StreamUtil.ReadInt( stream );
			TownKokudakaKiso = StreamUtil.ReadInt( stream );
			TownHisyoGraph = StreamUtil.ReadInt( stream );
			TownGokigen = StreamUtil.ReadInt( stream );

			// Fixed-size blocks take their loop bounds from the current array lengths, not from
			// the stream, so these arrays must already be allocated at the sizes used when the
			// save was written.
			for( int i = 0; i < TownRank.Length; i++ )
			{
				TownRank[i] = StreamUtil.ReadInt( stream );
			}

			// Kokudaka and Uriage values alternate entry by entry, and only
			// TownKakoKokudaka.Length bounds the loop, so TownKakoUriage must be at least as long.
			for( int i = 0; i < TownKakoKokudaka.Length; i++ )
			{
				TownKakoKokudaka[i] = StreamUtil.ReadInt( stream );
				TownKakoUriage[i] = StreamUtil.ReadInt( stream );
			}

			for( int i = 0; i < SaigaiWeek.Length; i++ )
			{
				SaigaiWeek[i] = StreamUtil.ReadInt( stream );
			}

			for( int i = 0; i < SchoolCar.Length; i++ )
			{
				SchoolCar[i] = StreamUtil.ReadByte( stream );
			}

			for( int i = 0; i < KenkyuPoint.Length; i++ )
			{
				KenkyuPoint[i] = StreamUtil.ReadInt( stream );
			}


			// BirdMax is read here, but the bird loop runs over BirdEnabled.Length. A slot whose
			// enabled value is 0 or less stores nothing more, so its other bird fields keep
			// whatever they held before this call.
			BirdMax = StreamUtil.ReadInt( stream );

			for( int i = 0; i < BirdEnabled.Length; i++ )
			{
				BirdEnabled[i] = StreamUtil.ReadInt( stream );

				if( BirdEnabled[i] > 0 )
				{
					BirdObjec[i] = StreamUtil.ReadInt( stream );
					BirdGraph[i] = StreamUtil.ReadInt( stream );
					BirdDegree[i] = StreamUtil.ReadInt( stream );
					BirdX[i] = StreamUtil.ReadInt( stream );
					BirdY[i] = StreamUtil.ReadInt( stream );
					BirdPX[i] = StreamUtil.ReadInt( stream );
					BirdPY[i] = StreamUtil.ReadInt( stream );
					BirdMode[i] = StreamUtil.ReadInt( stream );
					BirdTime[i] = StreamUtil.ReadInt( stream );
					BirdSpeed[i] = StreamUtil.ReadInt( stream );
				}

			}

			for( int i = 0; i < CloudX.Length; i++ )
			{
				CloudX[i] = StreamUtil.ReadInt( stream );
				CloudY[i] = StreamUtil.ReadInt( stream );
				CloudCX[i] = StreamUtil.ReadInt( stream );
				CloudCY[i] = StreamUtil.ReadInt( stream );
				CloudWX[i] = StreamUtil.ReadInt( stream );
				CloudWY[i] = StreamUtil.ReadInt( stream );
				CloudRain[i] = StreamUtil.ReadInt( stream );
				CloudTakasaY[i] = StreamUtil.ReadInt( stream );
			}

			// Help and news progress values are stored as shorts, one per array slot.
			for( int i = 0; i < HelpTalk.Length; i++ )
			{
				HelpTalk[i] = StreamUtil.ReadShort( stream );
			}

			for( int i = 0; i < NewsTalk.Length; i++ )
			{
				NewsTalk[i] = StreamUtil.ReadShort( stream );
			}

			for( int i = 0; i < EventCall.Length; i++ )
			{
				EventCall[i] = StreamUtil.ReadInt( stream );
			}

			for( int i = 0; i < EventDayCall.Length; i++ )
			{
				EventDayCall[i] = StreamUtil.ReadByte( stream );
			}

			for( int i = 0; i < EventMonthCall.Length; i++ )
			{
				EventMonthCall[i] = StreamUtil.ReadByte( stream );
			}

			for( int i = 0; i < EventYearCall.Length; i++ )
			{
				EventYearCall[i] = StreamUtil.ReadByte( stream );
			}

			// An event slot carries its two temp values only when its mode is non-zero; for a zero
			// mode the next value read already belongs to the following slot.
			EventMax = StreamUtil.ReadInt( stream );

			for( int i = 0; i < EventMode.Length; i++ )
			{
				EventMode[i] = StreamUtil.ReadShort( stream );

				if( EventMode[i] != 0 )
				{
					EventTemp[i] = StreamUtil.ReadInt( stream );
					EventTemp2[i] = StreamUtil.ReadInt( stream );
				}

			}


			// Shikin is the only value read with ReadLong.
			Shikin = StreamUtil.ReadLong( stream );

			// SyusiList is read as a fixed 7 x 2 x 3 block in j, i, z order, 42 ints in all,
			// whatever the array's real dimensions; an array with fewer rows throws
			// IndexOutOfRangeException.
			for( int j = 0; j < 7; j++ )
			{
				for( int i = 0; i < 2; i++ )
				{
					for( int z = 0; z < 3; z++ )
					{
						SyusiList[j][i][z] = StreamUtil.ReadInt( stream );
					}
				}
			}

			CameraX = StreamUtil.ReadInt( stream );
			CameraY = StreamUtil.ReadInt( stream );

			PointX = StreamUtil.ReadInt( stream );
			PointY = StreamUtil.ReadInt( stream );

			PointerMode = StreamUtil.ReadInt( stream );
			PointerIndex = StreamUtil.ReadInt( stream );
			PointerTime = StreamUtil.ReadInt( stream );
			PointerX = StreamUtil.ReadInt( stream );
			PointerY = StreamUtil.ReadInt( stream );
			PointerZenkaiX = StreamUtil.ReadInt( stream );
			PointerZenkaiY = StreamUtil.ReadInt( stream );

			// Map size comes from the stream and bounds the cell loop, so MapIndex, MapData and
			// MapTakasa must be at least MapMaxX by MapMaxY. Each cell holds three values in
			// x-major order: every t for i = 0 comes first.
			MapMaxX = StreamUtil.ReadInt( stream );
			MapMaxY = StreamUtil.ReadInt( stream );
			for( int i = 0; i < MapMaxX; i++ )
			{
				for( int t = 0; t < MapMaxY; t++ )
				{
					MapIndex[i][t] = StreamUtil.ReadByte( stream );
					MapData[i][t] = StreamUtil.ReadShort( stream );
					MapTakasa[i][t] = StreamUtil.ReadByte( stream );
				}
			}

			// Each Max count read from the stream, here and below, becomes a loop bound, so none
			// may exceed the allocated size of its arrays.
			KentikuMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < KentikuMax; i++ )
			{
				KentikuEnabled[i] = StreamUtil.ReadByte( stream );
				KentikuBillMax[i] = StreamUtil.ReadByte( stream );
				KentikuNumber[i] = StreamUtil.ReadShort( stream );
				KentikuTimeKenkyu[i] = StreamUtil.ReadShort( stream );
				KentikuRieki[i] = StreamUtil.ReadInt( stream );
				KentikuSyukaku[i] = StreamUtil.ReadInt( stream );
				KentikuUse[i] = StreamUtil.ReadInt( stream );
			}


			BillMax = StreamUtil.ReadInt( stream );
			BillIndex = StreamUtil.ReadInt( stream );

			// Only enabled bills carry a payload. Its shape also depends on KentikuMode and
			// KentikuSeichoMax, indexed by the BillKentiku just read; this method never reads
			// those tables, so they must already hold the same values as when the save was
			// written.
			for( int i = 0; i < BillMax; i++ )
			{
				BillEnabled[i] = StreamUtil.ReadByte( stream );

				if( BillEnabled[i] > 0 )
				{
					BillName[i] = StreamUtil.ReadString( stream );
					BillPointX[i] = StreamUtil.ReadByte( stream );
					BillPointY[i] = StreamUtil.ReadByte( stream );
					BillTime[i] = StreamUtil.ReadInt( stream );
					BillNumber[i] = StreamUtil.ReadShort( stream );
					BillKaziMode[i] = StreamUtil.ReadShort( stream );
					BillKaziTime[i] = StreamUtil.ReadShort( stream );
					BillKaziPower[i] = StreamUtil.ReadShort( stream );
					BillKentiku[i] = StreamUtil.ReadShort( stream );
					BillObjec[i] = StreamUtil.ReadShort( stream );
					BillRieki[i] = StreamUtil.ReadInt( stream );
					BillInNow[i] = StreamUtil.ReadByte( stream );
					BillInMax[i] = StreamUtil.ReadByte( stream );
					BillKouzi[i] = StreamUtil.ReadByte( stream );

					BillWaitMax[i] = StreamUtil.ReadShort( stream );
					BillRaikyaku[i] = StreamUtil.ReadShort( stream );

					BillMast[i] = StreamUtil.ReadByte( stream );
					BillPlusObjecMax[i] = StreamUtil.ReadByte( stream );
					// The count of extra object ids comes right before the ids, so
					// BillPlusObjecMax has to be read first.
					for( int z = 0; z < BillPlusObjecMax[i]; z++ )
					{
						BillPlusObjec[i][z] = StreamUtil.ReadShort( stream );
					}

					BillGraph[i] = StreamUtil.ReadShort( stream );

					BillSeichoNow[i] = StreamUtil.ReadShort( stream );
					BillSeichoMax[i] = StreamUtil.ReadShort( stream );
					BillMeet[i] = StreamUtil.ReadShort( stream );

					// Bills whose building mode is 5 have no upgrade block. The block's width is
					// the row length of BillUpPara[0], which is taken for every row.
					if( KentikuMode[BillKentiku[i]] != 5 )
					{
						BillUpKokudaka[i] = StreamUtil.ReadShort( stream );
						BillUpHanbai[i] = StreamUtil.ReadByte( stream );
						for( int z = 0; z < BillUpPara[0].Length; z++ )
						{
							BillUpPara[i][z] = StreamUtil.ReadByte( stream );
						}
					}

					// The plant block exists only when the building's first KentikuSeichoMax entry
					// is positive; its history width comes from BillPlantKakoIndex[0].
					if( KentikuSeichoMax[BillKentiku[i]][0] > 0 )
					{
						for( int z = 0; z < BillPlantKakoIndex[0].Length; z++ )
						{
							BillPlantKakoIndex[i][z] = StreamUtil.ReadByte( stream );
							BillPlantKakoNedan[i][z] = StreamUtil.ReadInt( stream );
						}

						BillPlantStep[i] = StreamUtil.ReadByte( stream );
						BillPlantIndex[i] = StreamUtil.ReadByte( stream );

						BillPlantTime[i] = StreamUtil.ReadShort( stream );
						BillPlantNedan[i] = StreamUtil.ReadInt( stream );
						BillPlantMost[i] = StreamUtil.ReadInt( stream );
					}
				}
			}

			// KaishaPListNew is read for every KentikuEnabled slot, not just the KentikuMax slots
			// read above.
			for( int i = 0; i < KentikuEnabled.Length; i++ )
			{
				KaishaPListNew[i] = StreamUtil.ReadByte( stream );
			}



			RyokoMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < RyokoMax; i++ )
			{
				RyokoEnabled[i] = StreamUtil.ReadByte( stream );
				RyokoVisit[i] = StreamUtil.ReadInt( stream );
				RyokoWait[i] = StreamUtil.ReadInt( stream );
				RyokoDay[i] = StreamUtil.ReadInt( stream );
				RyokoManzokuNow[i] = StreamUtil.ReadShort( stream );
			}

			ZyuminMax = StreamUtil.ReadInt( stream );
			// The first resident's face, body and ZyuminSeibetu are read before the loop. Inside
			// the loop, slot 0 reads face and ZyuminSeibetu a second time, so those two keep the
			// later values while ZyuminBody[0] keeps the first. Both reads are part of the layout.
			ZyuminFace[0] = StreamUtil.ReadByte( stream );
			ZyuminBody[0] = StreamUtil.ReadByte( stream );
			ZyuminSeibetu[0] = StreamUtil.ReadByte( stream );
			for( int i = 0; i < ZyuminMax; i++ )
			{
				ZyuminName[i] = StreamUtil.ReadString( stream );
				ZyuminEnabled[i] = StreamUtil.ReadByte( stream );
				ZyuminHuman[i] = StreamUtil.ReadByte( stream );
				ZyuminSyurui[i] = StreamUtil.ReadByte( stream );

				if( i == 0 )
				{
					ZyuminFace[i] = StreamUtil.ReadByte( stream );
					ZyuminSeibetu[i] = StreamUtil.ReadByte( stream );
				}
				// Parameter and job-level counts come from the current inner array lengths, so
				// they must match the saved widths.
				for( int z = 0; z < ZyuminParaNow[i].Length; z++ )
				{
					ZyuminParaNow[i][z] = StreamUtil.ReadShort( stream );
					ZyuminParaMoto[i][z] = StreamUtil.ReadShort( stream );
				}
				for( int z = 0; z < ZyuminJobLevel[i].Length; z++ )
				{
					ZyuminJobLevel[i][z] = StreamUtil.ReadByte( stream );
				}

			}

			// Meetings and processions are stored for every array slot, each led by an enabled
			// byte. The length of each list comes before that list: MeetHumanMax and GyoretuMax.
			for( int i = 0; i < MeetEnabled.Length; i++ )
			{
				MeetEnabled[i] = StreamUtil.ReadByte( stream );

				if( MeetEnabled[i] > 0 )
				{
					MeetMode[i] = StreamUtil.ReadInt( stream );
					MeetTime[i] = StreamUtil.ReadInt( stream );
					MeetFirstTime[i] = StreamUtil.ReadInt( stream );

					MeetHumanNow[i] = StreamUtil.ReadInt( stream );
					MeetHumanMax[i] = StreamUtil.ReadInt( stream );
					for( int z = 0; z < MeetHumanMax[i]; z++ )
					{
						MeetHumanNowList[i][z] = StreamUtil.ReadShort( stream );
						MeetHumanMaxList[i][z] = StreamUtil.ReadShort( stream );
					}

					MeetBill[i] = StreamUtil.ReadInt( stream );
					MeetNextKigae[i] = StreamUtil.ReadInt( stream );
				}

			}

			for( int i = 0; i < GyoretuEnabled.Length; i++ )
			{
				GyoretuEnabled[i] = StreamUtil.ReadByte( stream );

				if( GyoretuEnabled[i] > 0 )
				{
					GyoretuMax[i] = StreamUtil.ReadByte( stream );
					GyoretuRyoko[i] = StreamUtil.ReadShort( stream );
					for( int z = 0; z < GyoretuMax[i]; z++ )
					{
						GyoretuHuman[i][z] = StreamUtil.ReadShort( stream );
					}
					// Position and animation data is stored for every GyoretuVisible column,
					// counted from the row length of GyoretuVisible[0], however many members the
					// procession has.
					for( int z = 0; z < GyoretuVisible[0].Length; z++ )
					{
						GyoretuVisible[i][z] = StreamUtil.ReadByte( stream );
						GyoretuX[i][z] = StreamUtil.ReadShort( stream );
						GyoretuY[i][z] = StreamUtil.ReadShort( stream );
						GyoretuAnime[i][z] = StreamUtil.ReadShort( stream );
					}
				}
			}

			HumanMax = StreamUtil.ReadInt( stream );
			HumanIndex = StreamUtil.ReadInt( stream );
			// Human records are the largest block. Everything after the enabled byte exists only
			// for enabled humans, in exactly this order and width.
			for( int i = 0; i < HumanMax; i++ )
			{
				HumanEnabled[i] = StreamUtil.ReadByte( stream );

				if( HumanEnabled[i] > 0 )
				{
					HumanDegree[i] = StreamUtil.ReadShort( stream );
					HumanWalkLong[i] = StreamUtil.ReadShort( stream );
					HumanGoalLong[i] = StreamUtil.ReadShort( stream );
					HumanTime[i] = StreamUtil.ReadInt( stream );
					HumanFish[i] = StreamUtil.ReadByte( stream );
					HumanActionMode[i] = StreamUtil.ReadByte( stream );
					HumanActionTime[i] = StreamUtil.ReadShort( stream );
					HumanStop[i] = StreamUtil.ReadShort( stream );
					HumanAnime[i] = StreamUtil.ReadShort( stream );
					HumanTempAnime[i] = StreamUtil.ReadByte( stream );
					HumanGyoretu[i] = StreamUtil.ReadByte( stream );
					HumanGoTime[i] = StreamUtil.ReadByte( stream );
					HumanX[i] = StreamUtil.ReadShort( stream );
					HumanY[i] = StreamUtil.ReadShort( stream );
					HumanHome[i] = StreamUtil.ReadShort( stream );
					HumanBill[i] = StreamUtil.ReadShort( stream );
					HumanBillMode[i] = StreamUtil.ReadByte( stream );
					HumanBillData[i] = StreamUtil.ReadByte( stream );
					HumanNextFuki[i] = StreamUtil.ReadShort( stream );
					HumanNextBill[i] = StreamUtil.ReadShort( stream );
					HumanMode[i] = StreamUtil.ReadByte( stream );
					HumanCarIndex[i] = StreamUtil.ReadByte( stream );
					HumanCarYoyaku[i] = StreamUtil.ReadByte( stream );
					HumanCarCount[i] = StreamUtil.ReadByte( stream );
					HumanChangeTime[i] = StreamUtil.ReadByte( stream );
					HumanChangeCar[i] = StreamUtil.ReadByte( stream );
					for( int z = 0; z < HumanHaveCar[i].Length; z++ )
					{
						HumanHaveCar[i][z] = StreamUtil.ReadByte( stream );
					}
					HumanBackTime[i] = StreamUtil.ReadShort( stream );
					HumanFireNow[i] = StreamUtil.ReadByte( stream );

					HumanBillWaitCount[i] = StreamUtil.ReadByte( stream );

					HumanBillMax[i] = StreamUtil.ReadShort( stream );

					HumanZyumin[i] = StreamUtil.ReadShort( stream );
					HumanFace[i] = StreamUtil.ReadByte( stream );

					HumanKigae[i] = StreamUtil.ReadByte( stream );
					HumanObjec[i] = StreamUtil.ReadShort( stream );

					HumanTanka[i] = StreamUtil.ReadInt( stream );
					HumanChokin[i] = StreamUtil.ReadInt( stream );
					HumanJobIndex[i] = StreamUtil.ReadByte( stream );
					HumanJobKeiken[i] = StreamUtil.ReadShort( stream );

					for( int z = 0; z < HumanByte[i].Length; z++ )
					{
						HumanByte[i][z] = StreamUtil.ReadByte( stream );
					}
					for( int z = 0; z < HumanData[i].Length; z++ )
					{
						HumanData[i][z] = StreamUtil.ReadShort( stream );
					}
					for( int z = 0; z < HumanDayAction[i].Length; z++ )
					{
						HumanDayAction[i][z] = StreamUtil.ReadByte( stream );
					}

					HumanStatus[i] = StreamUtil.ReadByte( stream );
					HumanHeartIndex[i] = StreamUtil.ReadByte( stream );
					HumanHeartTime[i] = StreamUtil.ReadByte( stream );

					HumanMeetHost[i] = StreamUtil.ReadByte( stream );
					HumanGoMeet[i] = StreamUtil.ReadShort( stream );
					HumanMeetWait[i] = StreamUtil.ReadShort( stream );

					HumanSyurui[i] = StreamUtil.ReadByte( stream );
					HumanPNow[i] = StreamUtil.ReadByte( stream );
					HumanNarabuLock[i] = StreamUtil.ReadByte( stream );
					HumanNarabuIndex[i] = StreamUtil.ReadShort( stream );
					HumanNarabuDirec[i] = StreamUtil.ReadByte( stream );
					HumanNarabuNon[i] = StreamUtil.ReadByte( stream );

					HumanLastPX[i] = StreamUtil.ReadShort( stream );
					HumanLastPY[i] = StreamUtil.ReadShort( stream );

					// HumanPMax gives the number of path points that follow, two ints each.
					HumanPMax[i] = StreamUtil.ReadByte( stream );
					for( int z = 0; z < HumanPMax[i]; z++ )
					{
						HumanPX[i][z] = StreamUtil.ReadInt( stream );
						HumanPY[i][z] = StreamUtil.ReadInt( stream );
					}

					HumanZX[i] = StreamUtil.ReadShort( stream );
					HumanZY[i] = StreamUtil.ReadShort( stream );
					HumanRoadCancel[i] = StreamUtil.ReadInt( stream );

				}

			}

			// Friendship bytes exist only for ordered pairs of different enabled humans with
			// HumanSyurui 0, using the values read just above. With three such humans the stream
			// holds 3 x 2 = 6 bytes in i, then t order. Changing which humans qualify changes how
			// many bytes are consumed.
			for( int i = 0; i < HumanMax; i++ )
			{
				if( HumanEnabled[i] > 0 && HumanSyurui[i] == 0 )
				{
					for( int t = 0; t < HumanMax; t++ )
					{
						if( i != t && HumanEnabled[t] > 0 && HumanSyurui[t] == 0 )
						{
							HumanFriend[i][t] = StreamUtil.ReadByte( stream );
						}
					}
				}
			}


			ObjecMax = StreamUtil.ReadInt( stream );

			for( int i = 0; i < ObjecMax; i++ )
			{
				ObjecEnabled[i] = StreamUtil.ReadByte( stream );

				if( ObjecEnabled[i] > 0 )
				{
					ObjecHanten[i] = StreamUtil.ReadByte( stream );
					ObjecHuman[i] = StreamUtil.ReadShort( stream );
					ObjecSyurui[i] = StreamUtil.ReadByte( stream );
					ObjecKentiku[i] = StreamUtil.ReadShort( stream );
					ObjecBill[i] = StreamUtil.ReadShort( stream );
					ObjecX[i] = StreamUtil.ReadShort( stream );
					ObjecY[i] = StreamUtil.ReadShort( stream );
					ObjecCX[i] = StreamUtil.ReadShort( stream );
					ObjecCY[i] = StreamUtil.ReadShort( stream );
					ObjecTX[i] = StreamUtil.ReadShort( stream );
					ObjecTY[i] = StreamUtil.ReadShort( stream );
					ObjecWX[i] = StreamUtil.ReadShort( stream );
					ObjecWY[i] = StreamUtil.ReadShort( stream );
					ObjecSY[i] = StreamUtil.ReadShort( stream );
					ObjecVisible[i] = StreamUtil.ReadByte( stream );

					// Objects with ObjecSyurui 2 or less carry a height and speech-bubble slots. A
					// bubble's index and extra value follow only when its timer is positive.
					if( ObjecSyurui[i] <= 2 )
					{
						ObjecTakasa[i] = StreamUtil.ReadByte( stream );

						for( int t = 0; t < ObjecFukidasiTime[i].Length; t++ )
						{
							ObjecFukidasiTime[i][t] = StreamUtil.ReadShort( stream );
							if( ObjecFukidasiTime[i][t] > 0 )
							{
								ObjecFukidasiIndex[i][t] = StreamUtil.ReadShort( stream );
								ObjecFukidasiPlus[i][t] = StreamUtil.ReadInt( stream );
							}
						}
					}
				}

			}

			IzyuTime = StreamUtil.ReadInt( stream );
			for( int i = 0; i < IzyuList.Length; i++ )
			{
				IzyuList[i] = StreamUtil.ReadByte( stream );
			}

			JobMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < JobMax; i++ )
			{
				JobEnabled[i] = StreamUtil.ReadByte( stream );
			}

			HanMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < HanMax; i++ )
			{
				HanEnabled[i] = StreamUtil.ReadByte( stream );
				HanKokudaka[i] = StreamUtil.ReadInt( stream );
			}

			MeisanMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < MeisanMax; i++ )
			{
				MeisanEnabled[i] = StreamUtil.ReadByte( stream );
				MeisanHave[i] = StreamUtil.ReadInt( stream );
			}

			KougeiMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < KougeiMax; i++ )
			{
				KougeiEnabled[i] = StreamUtil.ReadByte( stream );
				KougeiLevel[i] = StreamUtil.ReadByte( stream );
				KougeiHave[i] = StreamUtil.ReadInt( stream );

			}

			ItemMax = StreamUtil.ReadInt( stream );
			for( int i = 0; i < ItemMax; i++ )
			{
				ItemEnabled[i] = StreamUtil.ReadByte( stream );
				ItemHave[i] = StreamUtil.ReadByte( stream );
			}

			for( int i = 0; i < SenmonPointList.Length; i++ )
			{
				SenmonPointList[i] = StreamUtil.ReadShort( stream );
			}

			// Logged once every section has been read without an exception.
			Log.Info( "ゲームのセーブデータの読み込み完了" );
		}

		//　アイコン

		public static void DrawFillTouch( bririlin.unity.ui.Graphics g , int x , int y , int wx , int wy , int ttimer )
		{
			// Alpha follows a 60-frame cycle of ttimer: it rises over frames 0-19, holds 128 for
			// 20-29, falls over 30-49 and is 0 for 50-59. Frame 10 gives 128*10/20 = 64, frame 30
			// gives 128 and frame 40 gives 64 again. A negative ttimer gives a negative remainder
			// in C#, which lands in the first branch with a negative alpha.
			int alpha = 128;
			if( ttimer % 60 < 20 )
			{
				alpha = 128 * ( ttimer % 60 ) / 20;
			}
			else if( ttimer % 60 < 30 )
			{
				alpha = 128;
			}
			else if( ttimer % 60 < 50 )
			{
				alpha = 128 * ( 20 - ( ttimer % 60 - 30 ) ) / 20;
			}
			else
			{
				alpha = 0;
			}

			// The blend mode with this alpha is switched on only for the fill and switched back by
			// the parameterless call right after it.
			g.SetRenderMode( 1 , alpha );
			g.FillRect( x , y , wx , wy );
			g.SetRenderMode();
		}

		//　カメラ

		private int[] GetScaleRange()
		{
			// The same getScaleRange_tmp array is returned on every call, so a caller must read
			// both entries before calling again.
			getScaleRange_tmp[0] = GetScaleMin();
			getScaleRange_tmp[1] = GetScaleMax();

			return getScaleRange_tmp;
		}

		private int GetScaleMin()
		{
			// Scale values are percentages. Views wider than 240 can zoom out to 75; narrower ones
			// can go down to 60.
			if( view_.GetGameWidth() > 240 )
			{
				//　通常デバイス
				return 75;
			}
			else
			{
				//　小型デバイス
				return 60;
			}
		}

		private int GetScaleMax()
		{
			return 200;
		}

		private void SetScale( int scale )
		{
			// The requested percentage is clamped first and ignored if unchanged. Otherwise scale_
			// is stored before SetCursorCamera and CameraControl run, so both see the new zoom
			// through GetGameWidth and GetGameHeight.
			int[] range = GetScaleRange();
			scale = AppData.Clamp( scale , range[0] , range[1] );

			if( scale == scale_ )
			{
				return;
			}

			int gw = GetGameWidth();
			int gh = GetGameHeight();

			//　スケールを設定
			scale_ = scale;

			//　デバイスと座標の補正値を算出
			SetCursorCamera();
			gw = GetGameWidth();
			gh = GetGameHeight();

			CameraControl();
		}

		public int GetGameWidth()
		{
			// Turns the view width into map units using the zoom percentage and caches it in
			// GameWidth. A 480-wide view gives 240 at scale 200 and 640 at scale 75. scale_ must
			// be non-zero.
			GameWidth = view_.GetGameWidth() * 100 / scale_;
			return GameWidth;
		}

		public int GetGameHeight()
		{
			GameHeight = view_.GetGameHeight() * 100 / scale_;
			return GameHeight;
		}

		//　クライアント座標がマップ上のセルに含まれるか

		private bool CheckTouchCell( int xi , int yi , int tx , int ty )
		{
			// Cells within two of the map edge never match, which also keeps the MapTakasa read in
			// range.
			if( ( xi >= 2 ) && ( yi >= 2 ) && ( xi < MapMaxX - 2 ) && ( yi < MapMaxY - 2 ) )
			{
				//　座標を算出
				int mx = ( -CameraX + tx ) * scale_ / 100;
				int my = ( -CameraY + ty ) * scale_ / 100;

				// Each step in xi moves the cell 30 right and 15 down, each step in yi moves it 30
				// left and 15 down, and every 20 units of MapTakasa lift it by 15.
				int x = -CameraX + ( xi * 30 - yi * 30 );
				int y = -CameraY + ( xi * 15 + yi * 15 - 15 * ( MapTakasa[xi][yi] / 20 ) + 15 );

				//　高さで表示上動かしているのを補正
				int ks = 0;
				// When the building at PointerIndex has KentikuKatati 3, ks widens the diamond by
				// a few pixels on each side.
				if( ( PointerIndex >= 0 ) && ( KentikuPointIndex[PointerIndex] >= 0 ) && ( KentikuKatati[KentikuPointIndex[PointerIndex]] == 3 ) )
				{
					//　広場は０か６あとは３ぶん飛び出ているので広場限定処理
					ks = 3;
				}

				//　ドラッグ可能範囲
				TDownPo[0][0] = x * scale_ / 100 - 16 - ks * 2;
				TDownPo[1][0] = y * scale_ / 100 - 3 - ks;
				TDownPo[0][1] = ( x + 30 ) * scale_ / 100;
				TDownPo[1][1] = ( y - 15 ) * scale_ / 100 - 5 - 6 - ks * 2;

				TDownPo[0][2] = ( x + 60 ) * scale_ / 100 + 10 + 6 + ks * 2;
				TDownPo[1][2] = y * scale_ / 100 - 3 - ks;
				TDownPo[0][3] = TDownPo[0][1];
				TDownPo[1][3] = ( y + 15 ) * scale_ / 100 + 5;

				// Each corner goes into the first and third components with 0 in the second, and
				// KairoMath.IsContainPoint tests mx, my against that quadrilateral.
				Vector3D[] vec = new Vector3D[4]; //今回は四角
				for( int i = 0; i < vec.Length; i++ )
				{
					vec[i] = new Vector3D();
					vec[i].Set( TDownPo[0][i] , 0 , TDownPo[1][i] );
				}

				return KairoMath.IsContainPoint( vec , mx , my );
			}

			return false;
		}
	}

}
