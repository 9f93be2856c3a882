/*
 * Saves the game by writing the class's static state to an output stream in one fixed order, and
 * loads a separate system record by reading values back into static fields. Serialize writes no
 * field tags or separators, so the byte layout comes only from the order of the calls. Many
 * records are written only when an enabled flag, mode or count allows it. Both methods share the
 * same static arrays. Deserialize_sys also overwrites SaveVersion and KentikuMax, and Serialize
 * later writes those same values, so a KentikuMax loaded from the system record is the entry count
 * Serialize writes unless other code changes it.
 */

namespace form {
        public partial class GameForm : MyFormBase {
        /////////////////////////////////////////////
        //--データの保存
        public static void Serialize(java.io.OutputStream os){
            // SaveVersion goes first so a reader can learn which layout follows before it decodes
            // anything else. Every later field's position depends on all earlier writes, so
            // inserting, removing or reordering a write shifts everything after it.
            StreamUtil.WriteInt(os, SaveVersion);

            StreamUtil.WriteString(os, TownName);

            StreamUtil.WriteInt(os, TimeDay);
            StreamUtil.WriteInt(os, TimeHour);

            StreamUtil.WriteInt(os, GameClear);
            StreamUtil.WriteInt(os, GameSpeed);

            StreamUtil.WriteInt(os, SetDrawAlpha);
            StreamUtil.WriteInt(os, SetDrawWall);
            StreamUtil.WriteInt(os, PointingDevicePower);
            StreamUtil.WriteInt(os, MapFieldIndex);

            // TownStar and TownZisinIndex go through WriteByte, so a reader must take them back at
            // byte width, not as ints.
            StreamUtil.WriteByte(os, TownStar);
            StreamUtil.WriteByte(os, TownZisinIndex);
            StreamUtil.WriteInt(os, TownZisinTime);

            StreamUtil.WriteInt(os, TownKenMax);
            StreamUtil.WriteInt(os, TownKokudakaKiso);

            StreamUtil.WriteInt(os, TownHisyoGraph);
            StreamUtil.WriteInt(os, TownGokigen);
            // None of these fixed-table loops writes a length. Each count comes from the array's
            // current Length, so a reader must allocate arrays of identical size before decoding,
            // or every later field is misread.
            for (int zi = 0; zi < TownRank.Length; zi++) {
                StreamUtil.WriteInt(os, TownRank[zi]);
            }
            // TownKakoKokudaka and TownKakoUriage are interleaved and share TownKakoKokudaka's
            // length as the bound, so TownKakoUriage must be at least as long. For length 3 the
            // order is K0, U0, K1, U1, K2, U2.
            for (int zi = 0; zi < TownKakoKokudaka.Length; zi++) {
                StreamUtil.WriteInt(os, TownKakoKokudaka[zi]);
                StreamUtil.WriteInt(os, TownKakoUriage[zi]);
            }
            for (int zi = 0; zi < SaigaiWeek.Length; zi++) {
                StreamUtil.WriteInt(os, SaigaiWeek[zi]);
            }
            for (int zi = 0; zi < SchoolCar.Length; zi++) {
                StreamUtil.WriteByte(os, SchoolCar[zi]);
            }
            for (int zi = 0; zi < KenkyuPoint.Length; zi++) {
                StreamUtil.WriteInt(os, KenkyuPoint[zi]);
            }

            // BirdMax is stored only as a value, and the loop runs over every BirdEnabled slot.
            // Each slot writes its flag, and only a flag above zero adds the ten further ints. Two
            // slots with flags 1 and 0 therefore produce 11 + 1 = 12 ints.
            StreamUtil.WriteInt(os, BirdMax);
            for (int zi = 0; zi < BirdEnabled.Length; zi++) {
                StreamUtil.WriteInt(os, BirdEnabled[zi]);
                if (BirdEnabled[zi] > 0) {
                    StreamUtil.WriteInt(os, BirdObjec[zi]);
                    StreamUtil.WriteInt(os, BirdGraph[zi]);
                    StreamUtil.WriteInt(os, BirdDegree[zi]);
                    StreamUtil.WriteInt(os, BirdX[zi]);
                    StreamUtil.WriteInt(os, BirdY[zi]);
                    StreamUtil.WriteInt(os, BirdPX[zi]);
                    StreamUtil.WriteInt(os, BirdPY[zi]);
                    StreamUtil.WriteInt(os, BirdMode[zi]);
                    StreamUtil.WriteInt(os, BirdTime[zi]);
                    StreamUtil.WriteInt(os, BirdSpeed[zi]);
                }
            }
            // Every cloud slot is always written as eight ints, and all the parallel Cloud arrays
            // are indexed up to CloudX's length.
            for (int zi = 0; zi < CloudX.Length; zi++) {
                StreamUtil.WriteInt(os, CloudX[zi]);
                StreamUtil.WriteInt(os, CloudY[zi]);
                StreamUtil.WriteInt(os, CloudCX[zi]);
                StreamUtil.WriteInt(os, CloudCY[zi]);
                StreamUtil.WriteInt(os, CloudWX[zi]);
                StreamUtil.WriteInt(os, CloudWY[zi]);
                StreamUtil.WriteInt(os, CloudRain[zi]);
                StreamUtil.WriteInt(os, CloudTakasaY[zi]);
            }

            for (int zi = 0; zi < HelpTalk.Length; zi++) {
                StreamUtil.WriteShort(os, HelpTalk[zi]);
            }
            for (int zi = 0; zi < NewsTalk.Length; zi++) {
                StreamUtil.WriteShort(os, NewsTalk[zi]);
            }

            for (int zi = 0; zi < EventCall.Length; zi++) {
                StreamUtil.WriteInt(os, EventCall[zi]);
            }
            for (int zi = 0; zi < EventDayCall.Length; zi++) {
                StreamUtil.WriteByte(os, EventDayCall[zi]);
            }
            for (int zi = 0; zi < EventMonthCall.Length; zi++) {
                StreamUtil.WriteByte(os, EventMonthCall[zi]);
            }
            for (int zi = 0; zi < EventYearCall.Length; zi++) {
                StreamUtil.WriteByte(os, EventYearCall[zi]);
            }
            // As with BirdMax, EventMax is saved but does not bound the loop. Each EventMode slot
            // writes a short, and only a non-zero mode is followed by its EventTemp and EventTemp2
            // ints.
            StreamUtil.WriteInt(os, EventMax);
            for (int zi = 0; zi < EventMode.Length; zi++) {
                StreamUtil.WriteShort(os, EventMode[zi]);
                if (EventMode[zi] != 0) {
                    StreamUtil.WriteInt(os, EventTemp[zi]);
                    StreamUtil.WriteInt(os, EventTemp2[zi]);
                }
            }

            // Shikin is the only value in this method written with WriteLong.
            StreamUtil.WriteLong(os, Shikin);
            // SyusiList is written as a fixed 7 × 2 × 3 block of 42 ints in this nesting order, so
            // every inner array must have at least those many entries.
            for (int zi = 0; zi < 7; zi++) {
                for (int z3 = 0; z3 < 2; z3++) {
                    for (int z4 = 0; z4 < 3; z4++) {
                        StreamUtil.WriteInt(os, SyusiList[zi][z3][z4]);
                    }
                }
            }

            StreamUtil.WriteInt(os, CameraX);
            StreamUtil.WriteInt(os, CameraY);
            StreamUtil.WriteInt(os, PointX);
            StreamUtil.WriteInt(os, PointY);
            StreamUtil.WriteInt(os, PointerMode);
            StreamUtil.WriteInt(os, PointerIndex);
            StreamUtil.WriteInt(os, PointerTime);
            StreamUtil.WriteInt(os, PointerX);
            StreamUtil.WriteInt(os, PointerY);
            StreamUtil.WriteInt(os, PointerZenkaiX);
            StreamUtil.WriteInt(os, PointerZenkaiY);

            // The map size comes before the cells so a reader can size the grid. Cells are written
            // x-major, meaning all y values for x = 0 and then x = 1. Each cell is a MapIndex
            // byte, a MapData short and a MapTakasa byte, so a 2 × 3 map writes 6 cell records.
            StreamUtil.WriteInt(os, MapMaxX);
            StreamUtil.WriteInt(os, MapMaxY);
            for (int zx = 0; zx < MapMaxX; zx++) {
                for (int zy = 0; zy < MapMaxY; zy++) {
                    StreamUtil.WriteByte(os, MapIndex[zx][zy]);
                    StreamUtil.WriteShort(os, MapData[zx][zy]);
                    StreamUtil.WriteByte(os, MapTakasa[zx][zy]);
                }
            }
            // Each of the KentikuMax entries is always written with the same seven values, whether
            // it is enabled or not.
            StreamUtil.WriteInt(os, KentikuMax);
            for (int zi = 0; zi < KentikuMax; zi++) {
                StreamUtil.WriteByte(os, KentikuEnabled[zi]);
                StreamUtil.WriteByte(os, KentikuBillMax[zi]);
                StreamUtil.WriteShort(os, KentikuNumber[zi]);
                StreamUtil.WriteShort(os, KentikuTimeKenkyu[zi]);
                StreamUtil.WriteInt(os, KentikuRieki[zi]);
                StreamUtil.WriteInt(os, KentikuSyukaku[zi]);
                StreamUtil.WriteInt(os, KentikuUse[zi]);
            }
            // BillMax bounds the loop and is written before the records, followed by BillIndex as
            // a plain value. A disabled slot costs only its flag byte, while an enabled slot
            // writes the full record below.
            StreamUtil.WriteInt(os, BillMax);
            StreamUtil.WriteInt(os, BillIndex);
            for (int zi = 0; zi < BillMax; zi++) {
                StreamUtil.WriteByte(os, BillEnabled[zi]);
                if (BillEnabled[zi] > 0) {
                    StreamUtil.WriteString(os, BillName[zi]);
                    StreamUtil.WriteByte(os, BillPointX[zi]);
                    StreamUtil.WriteByte(os, BillPointY[zi]);
                    StreamUtil.WriteInt(os, BillTime[zi]);
                    StreamUtil.WriteShort(os, BillNumber[zi]);
                    StreamUtil.WriteShort(os, BillKaziMode[zi]);
                    StreamUtil.WriteShort(os, BillKaziTime[zi]);
                    StreamUtil.WriteShort(os, BillKaziPower[zi]);
                    StreamUtil.WriteShort(os, BillKentiku[zi]);
                    StreamUtil.WriteShort(os, BillObjec[zi]);
                    StreamUtil.WriteInt(os, BillRieki[zi]);
                    StreamUtil.WriteByte(os, BillInNow[zi]);
                    StreamUtil.WriteByte(os, BillInMax[zi]);
                    StreamUtil.WriteByte(os, BillKouzi[zi]);
                    StreamUtil.WriteShort(os, BillWaitMax[zi]);
                    StreamUtil.WriteShort(os, BillRaikyaku[zi]);
                    StreamUtil.WriteByte(os, BillMast[zi]);
                    StreamUtil.WriteByte(os, BillPlusObjecMax[zi]);
                    // BillPlusObjecMax is written just before the list it counts, so a reader
                    // takes the count first and then that many shorts.
                    for (int z3 = 0; z3 < BillPlusObjecMax[zi]; z3++) {
                        StreamUtil.WriteShort(os, BillPlusObjec[zi][z3]);
                    }
                    StreamUtil.WriteShort(os, BillGraph[zi]);
                    StreamUtil.WriteShort(os, BillSeichoNow[zi]);
                    StreamUtil.WriteShort(os, BillSeichoMax[zi]);
                    StreamUtil.WriteShort(os, BillMeet[zi]);
                    // Whether the next fields are present depends on KentikuMode and
                    // KentikuSeichoMax, looked up through BillKentiku. Those tables are not in
                    // this stream, so a reader must already hold the same tables to decode a Bill
                    // record. BillKentiku must be a valid index into both.
                    if (KentikuMode[BillKentiku[zi]] != 5) {
                        StreamUtil.WriteShort(os, BillUpKokudaka[zi]);
                        StreamUtil.WriteByte(os, BillUpHanbai[zi]);
                        // The loop length comes from row 0 of BillUpPara, so every row must be at
                        // least that long.
                        for (int z3 = 0; z3 < BillUpPara[0].Length; z3++) {
                            StreamUtil.WriteByte(os, BillUpPara[zi][z3]);
                        }
                    }
                    // The plant block is written only when the first KentikuSeichoMax entry for
                    // this Bill's Kentiku is positive. Its history pairs take their count from row
                    // 0 of BillPlantKakoIndex, and each byte is followed by its BillPlantKakoNedan
                    // int.
                    if (KentikuSeichoMax[BillKentiku[zi]][0] > 0) {
                        for (int z3 = 0; z3 < BillPlantKakoIndex[0].Length; z3++) {
                            StreamUtil.WriteByte(os, BillPlantKakoIndex[zi][z3]);
                            StreamUtil.WriteInt(os, BillPlantKakoNedan[zi][z3]);
                        }
                        StreamUtil.WriteByte(os, BillPlantStep[zi]);
                        StreamUtil.WriteByte(os, BillPlantIndex[zi]);
                        StreamUtil.WriteShort(os, BillPlantTime[zi]);
                        StreamUtil.WriteInt(os, BillPlantNedan[zi]);
                        StreamUtil.WriteInt(os, BillPlantMost[zi]);
                    }
                }
            }

            // The loop length is the KentikuEnabled array length, not KentikuMax, so this block's
            // size is fixed by allocation even when fewer Kentiku entries were written above.
            for (int zi = 0; zi < KentikuEnabled.Length; zi++) {
                StreamUtil.WriteByte(os, KaishaPListNew[zi]);
            }

            // All RyokoMax entries are written with the same five fields, with no enabled check.
            StreamUtil.WriteInt(os, RyokoMax);
            for (int zi = 0; zi < RyokoMax; zi++) {
                StreamUtil.WriteByte(os, RyokoEnabled[zi]);
                StreamUtil.WriteInt(os, RyokoVisit[zi]);
                StreamUtil.WriteInt(os, RyokoWait[zi]);
                StreamUtil.WriteInt(os, RyokoDay[zi]);
                StreamUtil.WriteShort(os, RyokoManzokuNow[zi]);
            }
            // The face, body and Seibetu bytes of resident 0 are written ahead of the loop. Entry
            // 0 then writes its face and Seibetu bytes once more after its Syurui byte, and a
            // reader must consume both to stay aligned.
            StreamUtil.WriteInt(os, ZyuminMax);
            StreamUtil.WriteByte(os, ZyuminFace[0]);
            StreamUtil.WriteByte(os, ZyuminBody[0]);
            StreamUtil.WriteByte(os, ZyuminSeibetu[0]);
            for (int zi = 0; zi < ZyuminMax; zi++) {
                StreamUtil.WriteString(os, ZyuminName[zi]);
                StreamUtil.WriteByte(os, ZyuminEnabled[zi]);
                StreamUtil.WriteByte(os, ZyuminHuman[zi]);
                StreamUtil.WriteByte(os, ZyuminSyurui[zi]);
                if (zi == 0) {
                    StreamUtil.WriteByte(os, ZyuminFace[zi]);
                    StreamUtil.WriteByte(os, ZyuminSeibetu[zi]);
                }
                // ZyuminParaNow and ZyuminParaMoto are interleaved per index and sized by each
                // resident's own ZyuminParaNow row. No length is written, so row sizes must match
                // when the data is read back.
                for (int z3 = 0; z3 < ZyuminParaNow[zi].Length; z3++) {
                    StreamUtil.WriteShort(os, ZyuminParaNow[zi][z3]);
                    StreamUtil.WriteShort(os, ZyuminParaMoto[zi][z3]);
                }
                for (int z3 = 0; z3 < ZyuminJobLevel[zi].Length; z3++) {
                    StreamUtil.WriteByte(os, ZyuminJobLevel[zi][z3]);
                }
            }
            // Each Meet slot writes its flag. Enabled slots write MeetHumanMax before the pairs it
            // counts, so MeetHumanMax 2 gives four shorts: Now, Max, Now, Max.
            for (int zi = 0; zi < MeetEnabled.Length; zi++) {
                StreamUtil.WriteByte(os, MeetEnabled[zi]);
                if (MeetEnabled[zi] > 0) {
                    StreamUtil.WriteInt(os, MeetMode[zi]);
                    StreamUtil.WriteInt(os, MeetTime[zi]);
                    StreamUtil.WriteInt(os, MeetFirstTime[zi]);
                    StreamUtil.WriteInt(os, MeetHumanNow[zi]);
                    StreamUtil.WriteInt(os, MeetHumanMax[zi]);
                    for (int z3 = 0; z3 < MeetHumanMax[zi]; z3++) {
                        StreamUtil.WriteShort(os, MeetHumanNowList[zi][z3]);
                        StreamUtil.WriteShort(os, MeetHumanMaxList[zi][z3]);
                    }
                    StreamUtil.WriteInt(os, MeetBill[zi]);
                    StreamUtil.WriteInt(os, MeetNextKigae[zi]);
                }
            }

            // GyoretuMax counts only the GyoretuHuman shorts. The visible/X/Y/anime group takes
            // its count from row 0 of GyoretuVisible and does not depend on GyoretuMax.
            for (int zi = 0; zi < GyoretuEnabled.Length; zi++) {
                StreamUtil.WriteByte(os, GyoretuEnabled[zi]);
                if (GyoretuEnabled[zi] > 0) {
                    StreamUtil.WriteByte(os, GyoretuMax[zi]);
                    StreamUtil.WriteShort(os, GyoretuRyoko[zi]);
                    for (int z3 = 0; z3 < GyoretuMax[zi]; z3++) {
                        StreamUtil.WriteShort(os, GyoretuHuman[zi][z3]);
                    }
                    for (int z3 = 0; z3 < GyoretuVisible[0].Length; z3++) {
                        StreamUtil.WriteByte(os, GyoretuVisible[zi][z3]);
                        StreamUtil.WriteShort(os, GyoretuX[zi][z3]);
                        StreamUtil.WriteShort(os, GyoretuY[zi][z3]);
                        StreamUtil.WriteShort(os, GyoretuAnime[zi][z3]);
                    }
                }
            }

            // HumanMax bounds the loop, and HumanIndex is saved as a plain value. Only enabled
            // entries write the long body below.
            StreamUtil.WriteInt(os, HumanMax);
            StreamUtil.WriteInt(os, HumanIndex);
            for (int zi = 0; zi < HumanMax; zi++) {
                StreamUtil.WriteByte(os, HumanEnabled[zi]);
                if (HumanEnabled[zi] > 0) {
                    StreamUtil.WriteShort(os, HumanDegree[zi]);
                    StreamUtil.WriteShort(os, HumanWalkLong[zi]);
                    StreamUtil.WriteShort(os, HumanGoalLong[zi]);
                    StreamUtil.WriteInt(os, HumanTime[zi]);
                    StreamUtil.WriteByte(os, HumanFish[zi]);
                    StreamUtil.WriteByte(os, HumanActionMode[zi]);
                    StreamUtil.WriteShort(os, HumanActionTime[zi]);
                    StreamUtil.WriteShort(os, HumanStop[zi]);
                    StreamUtil.WriteShort(os, HumanAnime[zi]);
                    StreamUtil.WriteByte(os, HumanTempAnime[zi]);
                    StreamUtil.WriteByte(os, HumanGyoretu[zi]);
                    StreamUtil.WriteByte(os, HumanGoTime[zi]);
                    StreamUtil.WriteShort(os, HumanX[zi]);
                    StreamUtil.WriteShort(os, HumanY[zi]);
                    StreamUtil.WriteShort(os, HumanHome[zi]);
                    StreamUtil.WriteShort(os, HumanBill[zi]);
                    StreamUtil.WriteByte(os, HumanBillMode[zi]);
                    StreamUtil.WriteByte(os, HumanBillData[zi]);
                    StreamUtil.WriteShort(os, HumanNextFuki[zi]);
                    StreamUtil.WriteShort(os, HumanNextBill[zi]);
                    StreamUtil.WriteByte(os, HumanMode[zi]);
                    StreamUtil.WriteByte(os, HumanCarIndex[zi]);
                    StreamUtil.WriteByte(os, HumanCarYoyaku[zi]);
                    StreamUtil.WriteByte(os, HumanCarCount[zi]);
                    StreamUtil.WriteByte(os, HumanChangeTime[zi]);
                    StreamUtil.WriteByte(os, HumanChangeCar[zi]);
                    // The HumanHaveCar, HumanByte, HumanData and HumanDayAction rows are written
                    // with no length prefix, so a reader must allocate rows of the same size per
                    // human.
                    for (int z3 = 0; z3 < HumanHaveCar[zi].Length; z3++) {
                        StreamUtil.WriteByte(os, HumanHaveCar[zi][z3]);
                    }
                    StreamUtil.WriteShort(os, HumanBackTime[zi]);
                    StreamUtil.WriteByte(os, HumanFireNow[zi]);
                    StreamUtil.WriteByte(os, HumanBillWaitCount[zi]);
                    StreamUtil.WriteShort(os, HumanBillMax[zi]);
                    StreamUtil.WriteShort(os, HumanZyumin[zi]);
                    StreamUtil.WriteByte(os, HumanFace[zi]);
                    StreamUtil.WriteByte(os, HumanKigae[zi]);
                    StreamUtil.WriteShort(os, HumanObjec[zi]);
                    StreamUtil.WriteInt(os, HumanTanka[zi]);
                    StreamUtil.WriteInt(os, HumanChokin[zi]);
                    StreamUtil.WriteByte(os, HumanJobIndex[zi]);
                    StreamUtil.WriteShort(os, HumanJobKeiken[zi]);
                    for (int z3 = 0; z3 < HumanByte[zi].Length; z3++) {
                        StreamUtil.WriteByte(os, HumanByte[zi][z3]);
                    }
                    for (int z3 = 0; z3 < HumanData[zi].Length; z3++) {
                        StreamUtil.WriteShort(os, HumanData[zi][z3]);
                    }
                    for (int z3 = 0; z3 < HumanDayAction[zi].Length; z3++) {
                        StreamUtil.WriteByte(os, HumanDayAction[zi][z3]);
                    }
                    StreamUtil.WriteByte(os, HumanStatus[zi]);
                    StreamUtil.WriteByte(os, HumanHeartIndex[zi]);
                    StreamUtil.WriteByte(os, HumanHeartTime[zi]);
                    StreamUtil.WriteByte(os, HumanMeetHost[zi]);
                    StreamUtil.WriteShort(os, HumanGoMeet[zi]);
                    StreamUtil.WriteShort(os, HumanMeetWait[zi]);
                    // HumanSyurui is written inside the enabled record and is needed again by the
                    // HumanFriend block after this loop.
                    StreamUtil.WriteByte(os, HumanSyurui[zi]);
                    StreamUtil.WriteByte(os, HumanPNow[zi]);
                    StreamUtil.WriteByte(os, HumanNarabuLock[zi]);
                    StreamUtil.WriteShort(os, HumanNarabuIndex[zi]);
                    StreamUtil.WriteByte(os, HumanNarabuDirec[zi]);
                    StreamUtil.WriteByte(os, HumanNarabuNon[zi]);
                    StreamUtil.WriteShort(os, HumanLastPX[zi]);
                    StreamUtil.WriteShort(os, HumanLastPY[zi]);
                    StreamUtil.WriteByte(os, HumanPMax[zi]);
                    // HumanPMax comes before the point list it counts. Each point is a pair of
                    // ints, so HumanPMax 3 adds six ints.
                    for (int z3 = 0; z3 < HumanPMax[zi]; z3++) {
                        StreamUtil.WriteInt(os, HumanPX[zi][z3]);
                        StreamUtil.WriteInt(os, HumanPY[zi][z3]);
                    }
                    StreamUtil.WriteShort(os, HumanZX[zi]);
                    StreamUtil.WriteShort(os, HumanZY[zi]);
                    StreamUtil.WriteInt(os, HumanRoadCancel[zi]);
                }
            }
            // HumanFriend bytes are written only between distinct enabled humans whose HumanSyurui
            // is 0, row by row. With such humans at 1, 4 and 6 the order is (1,4), (1,6), (4,1),
            // (4,6), (6,1), (6,4), six bytes in all. A reader rebuilds this set from the
            // HumanEnabled and HumanSyurui values it has already read.
            for (int zi = 0; zi < HumanMax; zi++) {
                if (HumanEnabled[zi] > 0 && HumanSyurui[zi] == 0) {
                    for (int z3 = 0; z3 < HumanMax; z3++) {
                        if (zi != z3 && HumanEnabled[z3] > 0 && HumanSyurui[z3] == 0) {
                            StreamUtil.WriteByte(os, HumanFriend[zi][z3]);
                        }
                    }
                }
            }

            // Objects follow the same flag-gated pattern: only an enabled slot writes its position
            // and size shorts.
            StreamUtil.WriteInt(os, ObjecMax);
            for (int zi = 0; zi < ObjecMax; zi++) {
                StreamUtil.WriteByte(os, ObjecEnabled[zi]);
                if (ObjecEnabled[zi] > 0) {
                    StreamUtil.WriteByte(os, ObjecHanten[zi]);
                    StreamUtil.WriteShort(os, ObjecHuman[zi]);
                    StreamUtil.WriteByte(os, ObjecSyurui[zi]);
                    StreamUtil.WriteShort(os, ObjecKentiku[zi]);
                    StreamUtil.WriteShort(os, ObjecBill[zi]);
                    StreamUtil.WriteShort(os, ObjecX[zi]);
                    StreamUtil.WriteShort(os, ObjecY[zi]);
                    StreamUtil.WriteShort(os, ObjecCX[zi]);
                    StreamUtil.WriteShort(os, ObjecCY[zi]);
                    StreamUtil.WriteShort(os, ObjecTX[zi]);
                    StreamUtil.WriteShort(os, ObjecTY[zi]);
                    StreamUtil.WriteShort(os, ObjecWX[zi]);
                    StreamUtil.WriteShort(os, ObjecWY[zi]);
                    StreamUtil.WriteShort(os, ObjecSY[zi]);
                    StreamUtil.WriteByte(os, ObjecVisible[zi]);
                    // Objects with ObjecSyurui of 2 or less also write ObjecTakasa and one entry
                    // per ObjecFukidasiTime slot. A positive time adds its index short and Plus
                    // int, while a zero or negative time is written as the bare short.
                    if (ObjecSyurui[zi] <= 2) {
                        StreamUtil.WriteByte(os, ObjecTakasa[zi]);
                        for (int z3 = 0; z3 < ObjecFukidasiTime[zi].Length; z3++) {
                            StreamUtil.WriteShort(os, ObjecFukidasiTime[zi][z3]);
                            if (ObjecFukidasiTime[zi][z3] > 0) {
                                StreamUtil.WriteShort(os, ObjecFukidasiIndex[zi][z3]);
                                StreamUtil.WriteInt(os, ObjecFukidasiPlus[zi][z3]);
                            }
                        }
                    }
                }
            }

            // The remaining blocks each write their Max count and then that many fixed-size
            // entries. IzyuList and SenmonPointList are the exceptions: their lengths come from
            // the arrays and are not written.
            StreamUtil.WriteInt(os, IzyuTime);
            for (int zi = 0; zi < IzyuList.Length; zi++) {
                StreamUtil.WriteByte(os, IzyuList[zi]);
            }

            StreamUtil.WriteInt(os, JobMax);
            for (int zi = 0; zi < JobMax; zi++) {
                StreamUtil.WriteByte(os, JobEnabled[zi]);
            }

            StreamUtil.WriteInt(os, HanMax);
            for (int zi = 0; zi < HanMax; zi++) {
                StreamUtil.WriteByte(os, HanEnabled[zi]);
                StreamUtil.WriteInt(os, HanKokudaka[zi]);
            }

            StreamUtil.WriteInt(os, MeisanMax);
            for (int zi = 0; zi < MeisanMax; zi++) {
                StreamUtil.WriteByte(os, MeisanEnabled[zi]);
                StreamUtil.WriteInt(os, MeisanHave[zi]);
            }

            StreamUtil.WriteInt(os, KougeiMax);
            for (int zi = 0; zi < KougeiMax; zi++) {
                StreamUtil.WriteByte(os, KougeiEnabled[zi]);
                StreamUtil.WriteByte(os, KougeiLevel[zi]);
                StreamUtil.WriteInt(os, KougeiHave[zi]);
            }

            StreamUtil.WriteInt(os, ItemMax);
            for (int zi = 0; zi < ItemMax; zi++) {
                StreamUtil.WriteByte(os, ItemEnabled[zi]);
                StreamUtil.WriteByte(os, ItemHave[zi]);
            }

            for (int zi = 0; zi < SenmonPointList.Length; zi++) {
                StreamUtil.WriteShort(os, SenmonPointList[zi]);
            }

            // The stream is neither flushed nor closed here, so finishing it is left to the
            // caller.
            Log.Info("ゲームのセーブデータの準備完了", null);
        }

        ////////////////////////////////////////////////////////////////////
        public static void Deserialize_sys(java.io.InputStream stream) {
            // Reads the system record in a fixed order straight into static fields, overwriting
            // each one as it is read. SaveVersion comes first, the same position Serialize gives
            // it in a game save.
            SaveVersion = StreamUtil.ReadInt(stream);
            ResourceVersion = StreamUtil.ReadInt(stream);
            KirokuLoad = StreamUtil.ReadInt(stream);
            KidouKaisuu = StreamUtil.ReadInt(stream);
            // Only two SoundVolume entries and two KirokuName strings are read, so those arrays
            // need at least two slots.
            SoundVolume[0] = StreamUtil.ReadInt(stream);
            SoundVolume[1] = StreamUtil.ReadInt(stream);
            KirokuName[0] = StreamUtil.ReadString(stream);
            KirokuName[1] = StreamUtil.ReadString(stream);
            // The loop length comes from KirokuTouroku, but each step first fills KirokuSuzi with
            // a long. KirokuSuzi must therefore be at least as long, and the pairs arrive as
            // (long, byte).
            for (int zj = 0; zj < KirokuTouroku.Length; zj++) {
                KirokuSuzi[zj] = StreamUtil.ReadLong(stream);
                KirokuTouroku[zj] = StreamUtil.ReadByte(stream);
            }
            // SenmonMax is stored as read, while the SenmonEnabled loop runs over the array's
            // allocated length.
            SenmonMax = StreamUtil.ReadInt(stream);
            for (int zj = 0; zj < SenmonEnabled.Length; zj++) {
                SenmonEnabled[zj] = StreamUtil.ReadByte(stream);
            }
            // Here the count read from the stream sets the loop, so KentikuLevel and
            // KentikuRaikyaku must already hold at least KentikuMax slots. A larger count throws
            // IndexOutOfRangeException partway through, after the earlier fields have already been
            // overwritten.
            KentikuMax = StreamUtil.ReadInt(stream);
            for (int zj = 0; zj < KentikuMax; zj++) {
                KentikuLevel[zj] = StreamUtil.ReadByte(stream);
                KentikuRaikyaku[zj] = StreamUtil.ReadInt(stream);
            }
            // The same rule applies to MapFieldMax: MapFieldClear and MapFieldToro must already be
            // sized for the count read here.
            MapFieldMax = StreamUtil.ReadInt(stream);
            for (int zj = 0; zj < MapFieldMax; zj++) {
                MapFieldClear[zj] = StreamUtil.ReadInt(stream);
                MapFieldToro[zj] = StreamUtil.ReadInt(stream);
            }
            // DM_On is filled over its allocated length, and only slot 2 of DebugMode is read, so
            // the other DebugMode slots keep their current values.
            for (int zj = 0; zj < DM_On.Length; zj++) {
                DM_On[zj] = StreamUtil.ReadInt(stream);
            }
            DebugMode[2] = StreamUtil.ReadInt(stream);

        }
    }
}
