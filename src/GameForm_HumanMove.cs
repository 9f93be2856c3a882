/*
 * Advances every resident slot by one simulation tick, working on the parallel Human*, Bill*,
 * Meet* and Gyoretu* arrays shared across the partial GameForm class. An enabled slot first counts
 * down its timers. Only when HumanStop and HumanChangeTime are both zero can an idle resident
 * arrange a meet-up, pick a destination, check HumanTanka against HumanChokin or upgrade its home,
 * and then have SerchRoad plan the route. HumanMode then drives the tick: waypoint walking and
 * queueing in mode 1, HumanAction in mode 2, meet poses in mode 4 and a looping pose in mode 6.
 * Last, the screen position is smoothed, group leaders record a trail that followers replay, and
 * negative HumanChokin is cleared.
 */


namespace form
{
    /// <summary>
    /// ゲーム画面フォーム
    /// </summary>
	public partial class GameForm : MyFormBase
    {

        // --- Sim-------
        public void RunHumanMove()
        {
            // DebugCode and DebugSubCode only record the last step reached and the resident index
            // being worked on. Nothing in this method reads them back, so changing these numbers
            // has no effect on the logic here.
            DebugCode = 700;
            // Slots run in index order within one tick. A resident later in the array therefore
            // sees the queue counters, meet lists, BillMast values and HumanGoMeet entries that
            // earlier residents have already changed in the same pass.
            for (int I = 0; I < (int)(HumanMax); I++)
            {
                DebugCode = 710;
                // Disabled slots skip everything below except the final HumanChokin clamp, which
                // sits outside this check and so runs for every slot.
                if ((int)(HumanEnabled[I]) > 0)
                {
                    DebugCode = 719;
                    DebugSubCode = I;
                    
                    // HumanStop is a countdown in ticks. While it is positive the resident neither
                    // decides nor moves, because the main block further down needs it to be
                    // exactly zero. It is set to 50 after a failed route search or on reaching
                    // home, and to 25 after arriving with no building.
                    if ((int)(HumanStop[I]) > 0)
                    {
                        HumanStop[I]--;
                        
                    }
                    else if ((int)(HumanStop[I]) < 0)
                    {
                        // A negative value is only logged and left as it is. The movement block
                        // below still requires exactly zero.
                        Print("施設から出る人のカウントがおかしい!!");
                    }
                    // HumanMeetWait is the cool-down before this resident may try to arrange
                    // another meet-up. It is set to 150 or 200 when an attempt fails, and only the
                    // initiator's check reads it.
                    if ((int)(HumanMeetWait[I]) > 0)
                    {
                        HumanMeetWait[I]--;
                    }
                    // HumanHeartTime only advances once something else has set it above zero. It
                    // then counts up each tick and, after passing 50, returns to 0 and stays there
                    // until set again. Example: set to 1, it reaches 51 on the fiftieth tick and
                    // is reset to 0.
                    if ((int)(HumanHeartTime[I]) > 0)
                    {
                        HumanHeartTime[I]++;
                        if ((int)(HumanHeartTime[I]) > 50)
                        {
                            HumanHeartTime[I] = 0;
                        }
                    }
                    // SetChangeCar runs for every enabled resident each tick, even while HumanStop
                    // is counting down, and always before the mode checks below.
                    SetChangeCar(I);
                    // A resident bound for a building (any mode except 0 and 6, with HumanBill
                    // set) drops back to mode 0 as soon as that building is disabled or has
                    // BillKouzi or BillKaziMode non-zero. Nobody keeps walking to or acting in
                    // such a building, but HumanBill itself is left unchanged.
                    if ((int)(HumanMode[I]) != 0 && (int)(HumanMode[I]) != 6 && (int)(HumanBill[I]) >= 0)
                    {
                        if ((int)(BillEnabled[HumanBill[I]]) == 0 || (int)(BillKouzi[HumanBill[I]]) != 0 || (int)(BillKaziMode[HumanBill[I]]) != 0)
                        {
                            HumanMode[I] = 0;
                        }
                    }
                    // EventCall[10] is a one-shot flag. It is raised the first time a resident
                    // with HumanJobIndex 1 lives in a home whose KentikuMode is 1, and it is never
                    // lowered here.
                    if ((int)(HumanHome[I]) >= 0 && (int)(KentikuMode[BillKentiku[HumanHome[I]]]) == 1 && (int)(HumanJobIndex[I]) == 1 && (int)(EventCall[10]) == 0)
                    {
                        EventCall[10] = (short)(1);
                    }
                    DebugCode = 888;
                    // Decision making, walking, mode handling and screen positioning below all
                    // wait until both countdowns are zero. The group leader and follower handling
                    // after this block runs regardless.
                    if (HumanStop[I] == 0 && HumanChangeTime[I] == 0)
                    {
                        // c, mv and ii are per-tick scratch values. mv becomes 1 only when a step
                        // is actually taken, which selects the walking animation over the standing
                        // one. ii holds the chosen destination building index, with -1 meaning
                        // none.
                        int c = 0;
                        int mv = 0;
                        int ii = -1;
                        DebugCode = 722;
                        // si is the building index under the resident's current map cell, or -2
                        // when that cell is not a MapIndex 3 cell. Dividing a coordinate by 600
                        // gives its map cell; for example, HumanX 1250 lies in column 2.
                        int si = -2;
                        if (MapIndex[HumanX[I] / 600][HumanY[I] / 600] == 3)
                        {
                            si = MapData[HumanX[I] / 600][HumanY[I] / 600];
                        }
                        if ((int)(HumanHome[I]) >= 0)
                        {
                            // Only free residents, or the first member of a Gyoretu group, make
                            // decisions. The other members just replay the leader's trail further
                            // down.
                            if ((int)(HumanGyoretu[I]) == -1 || (int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)((int)(I)))
                            {
                                // A resident decides only when idle in mode 0, or after more than
                                // 20 ticks in mode 6. Because && binds tighter than ||, the
                                // HumanTime test applies to mode 6 only.
                                if ((int)(HumanMode[I]) == 0 || (int)(HumanMode[I]) == 6 && (int)(HumanTime[I]) > 20)
                                {
                                    DebugCode = 720;
                                    // The choice runs when the resident is anywhere other than
                                    // home, or at home while the home has BillKouzi 0. A resident
                                    // inside its home while BillKouzi is set waits.
                                    if ((int)(si) != (int)(HumanHome[I]) || (int)(HumanHome[I]) >= 0 && (int)(si) == (int)(HumanHome[I]) && (int)(BillKouzi[HumanHome[I]]) == 0)
                                    {
                                        // 自宅以外なら、次の行き先
                                        DebugCode = 723;
                                        // rh and fv become the target map cell, and both must end
                                        // non-negative for a route search to happen. ti marks that
                                        // a meet-up was arranged this tick, which skips the
                                        // ordinary destination choice.
                                        int rh = (int)(-1), fv = (int)(-1);
                                        int ti = (int)(0);
                                        int zw = (int)(0);
                                        // Only residents not already tied to a meet (HumanGoMeet
                                        // -1) roll for a meet-up, and only a zero from Rndm(60)
                                        // qualifies.
                                        if ((int)(HumanGoMeet[I]) == -1 && Rndm((int)(60)) == 0)
                                        {
                                            zw = (int)(1);
                                        }
                                        DebugCode = 724;
                                        // The first member of a Gyoretu group cannot start a
                                        // meet-up here. It can still be picked as a partner by
                                        // another resident's attempt below.
                                        if ((int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)(I) && (int)(zw) == 1)
                                        {
                                            zw = (int)(0);
                                        }
                                        // Besides winning the roll, the initiator must be off its
                                        // cool-down, have a home and have no HumanNextBill already
                                        // set.
                                        if ((int)(zw) == 1 && (int)(HumanMeetWait[I]) == 0 && (int)(HumanHome[I]) >= 0 && (int)(HumanNextBill[I]) == -1)
                                        {
                                            // たまに知り合いを誘いに行く
                                            DebugCode = 725;
                                            ii = (int)(-1);
                                            int io = 0;
                                            // bm collects candidate halls: enabled, BillKouzi 0,
                                            // not already hosting a meet (BillMeet 0) and of
                                            // KentikuMode 10. io counts them, and one is drawn at
                                            // random just below.
                                            int[] bm = new int[BillEnabled.Length];
                                            for (int I2 = (int)(0); I2 < BillMax; I2++)
                                            {
                                                if ((int)(BillEnabled[I2]) > 0 && (int)(BillKouzi[I2]) == 0 && (int)(BillMeet[I2]) == 0 && (int)(KentikuMode[BillKentiku[I2]]) == 10)
                                                {
                                                    // 集会所のみ
                                                    bm[io++] = I2;
                                                }
                                            }
                                            int rx = (int)(0);
                                            int sm = (int)(0);
                                            if ((int)(io) > 0)
                                            {
                                                ii = (int)(bm[((int)(Rndm((int)(io))))]);
                                            }
                                            // MeetIndex is a shared field. It takes the first free
                                            // slot (MeetEnabled 0), or stays -1 when every slot is
                                            // busy.
                                            MeetIndex = (int)(-1);
                                            for (int I2 = (int)(0); I2 < MeetEnabled.Length; I2++)
                                            {
                                                if ((int)(MeetEnabled[I2]) == 0)
                                                {
                                                    MeetIndex = (int)(I2);
                                                    break;
                                                }
                                            }
                                            DebugCode = 726;
                                            // Both a hall and a free slot are needed. Otherwise
                                            // the attempt ends with a 150-tick cool-down and ii
                                            // back at -1.
                                            if ((int)(MeetIndex) >= 0 && (int)(ii) >= 0)
                                            {
                                                // pm is the route result from the hall to the
                                                // initiator's home, and wu is the route result from
                                                // the initiator's current cell to the hall. A
                                                // negative result means no route was found.
                                                int pm = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[I]], BillPointY[HumanHome[I]], 0, 0, 0);
                                                int wu = SerchRoad(I, HumanX[I] / 600, HumanY[I] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 0);
                                                // When the normal search fails and HumanRoadMode is
                                                // 1, the same search is repeated with its last
                                                // argument set to 1, as the existing note says.
                                                if ((int)(pm) < 0 && (int)(HumanRoadMode(I)) == 1)
                                                {
                                                    // 変則で像が通れるところ
                                                    pm = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[I]], BillPointY[HumanHome[I]], 0, 0, 1);
                                                }
                                                if ((int)(wu) < 0 && (int)(HumanRoadMode(I)) == 1)
                                                {
                                                    wu = SerchRoad(I, HumanX[I] / 600, HumanY[I] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 1);
                                                }
                                                // A result larger than every one of the four
                                                // SubHumanWalk limits for this resident is treated
                                                // as no route. Example: limits 8, 12, 20 and 30
                                                // reject 31 but accept 25.
                                                if (pm >= 0 && pm > SubHumanWalk(I, 0) && pm > SubHumanWalk(I, 1) && pm > SubHumanWalk(I, 2) && pm > SubHumanWalk(I, 3))
                                                {
                                                    pm = (int)(-1);
                                                }
                                                if (wu >= 0 && wu > SubHumanWalk(I, 0) && wu > SubHumanWalk(I, 1) && wu > SubHumanWalk(I, 2) && wu > SubHumanWalk(I, 3))
                                                {
                                                    wu = (int)(-1);
                                                }
                                                // ue is the number of participants wanted, the
                                                // initiator included. The partner loop therefore
                                                // runs ue - 1 = 1 time, and a meet forms only when
                                                // exactly two people are listed.
                                                int ue = (int)(2);
                                                if ((int)(wu) >= 0 && (int)(pm) >= 0)
                                                {
                                                    // The slot's arrival list and participant list are
                                                    // wiped before reuse, so entries left from an
                                                    // earlier meet in this slot cannot carry over.
                                                    MeetHumanNow[MeetIndex] = (short)(0);
                                                    for (int I2 = (int)(0); I2 < MeetHumanNowList[MeetIndex].Length; I2++)
                                                    {
                                                        MeetHumanNowList[MeetIndex][I2] = (short)(0);
                                                    }
                                                    MeetHumanMax[MeetIndex] = (short)(0);
                                                    for (int I2 = (int)(0); I2 < MeetHumanMaxList[MeetIndex].Length; I2++)
                                                    {
                                                        MeetHumanMaxList[MeetIndex][I2] = (short)(0);
                                                    }
                                                    // 次の集合場所へ
                                                    MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]++] = (short)((int)(I));
                                                    // lw is a snapshot of every enabled resident's
                                                    // HumanGoMeet. A drawn partner is marked in lw
                                                    // rather than in HumanGoMeet, which is only written
                                                    // once the meet is confirmed. That keeps the same
                                                    // partner from being drawn twice while nothing has
                                                    // been committed.
                                                    sbyte[] lw = new sbyte[HumanEnabled.Length];
                                                    for (int I2 = (int)(0); I2 < (int)(HumanMax); I2++)
                                                    {
                                                        if ((int)(HumanEnabled[I2]) > 0)
                                                        {
                                                            lw[((int)(I2))] = (sbyte)(HumanGoMeet[((int)(I2))]);
                                                        }
                                                    }
                                                    for (c = 0; c < ue - 1; c++)
                                                    {
                                                        // MeetList is rebuilt on each pass. Every qualifying
                                                        // resident is appended ten times, so all candidates
                                                        // carry the same weight in the draw.
                                                        MeetListMax = (int)(0);
                                                        for (int I2 = (int)(0); I2 < (int)(HumanMax); I2++)
                                                        {
                                                            if ((int)(HumanEnabled[I2]) > 0 && (int)(HumanGoMeet[I2]) == -1)
                                                            {
                                                                // A partner qualifies when it is idle with no
                                                                // HumanNextBill, or past 20 ticks in mode 6, or in
                                                                // mode 2 at its own home. It must also have a home
                                                                // and be either free or the first member of its
                                                                // group.
                                                                if ((int)(HumanMode[I2]) == 0 && (int)(HumanNextBill[I2]) == -1 || ((int)(HumanMode[I2]) == 6 && (int)(HumanTime[I2]) > 20 || (int)(HumanMode[I2]) == 2 && (int)(HumanHome[I2]) == (int)(HumanBill[I2])))
                                                                {
                                                                    if ((int)(HumanHome[I2]) >= 0)
                                                                    {
                                                                        if ((int)(HumanGyoretu[I2]) == -1 || (int)(HumanGyoretu[I2]) >= 0 && GyoretuHuman[HumanGyoretu[I2]][0] == (short)((int)(I2)))
                                                                        {
                                                                            int zo = (int)(0);
                                                                            // The initiator itself is left out, and so is anyone
                                                                            // already marked in lw, whether by an earlier meet
                                                                            // or by this one.
                                                                            if ((int)(I2) != (int)(I) && (int)(lw[((int)(I2))]) == -1)
                                                                            {
                                                                                // まだ集合中でない
                                                                                zo = (int)(10);
                                                                                for (int qw = (int)(0); qw < (int)(zo); qw++)
                                                                                {
                                                                                    MeetList[MeetListMax++] = (short)((int)(I2));
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if ((int)(MeetListMax) > 0)
                                                        {
                                                            // One candidate is drawn and checked the same way as
                                                            // the initiator. It needs a route from the hall to
                                                            // its home and from its position to the hall, both
                                                            // within its SubHumanWalk limits, with the
                                                            // HumanRoadMode fallback.
                                                            int ye = (int)(MeetList[((int)(Rndm((int)(MeetListMax))))]);
                                                            int sd = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[ye]], BillPointY[HumanHome[ye]], 0, 0, 0);
                                                            int sr = SerchRoad(I, HumanX[ye] / 600, HumanY[ye] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 0);
                                                            if ((int)(sd) < 0 && (int)(HumanRoadMode(ye)) == 1)
                                                            {
                                                                // 変則で像が通れるところ
                                                                sd = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[ye]], BillPointY[HumanHome[ye]], 0, 0, 1);
                                                            }
                                                            if ((int)(sr) < 0 && (int)(HumanRoadMode(ye)) == 1)
                                                            {
                                                                // 変則で像が通れるところ
                                                                sr = SerchRoad(I, HumanX[ye] / 600, HumanY[ye] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 1);
                                                            }
                                                            if (sd >= 0 && sd > SubHumanWalk(ye, 0) && sd > SubHumanWalk(ye, 1) && sd > SubHumanWalk(ye, 2) && sd > SubHumanWalk(ye, 3))
                                                            {
                                                                sd = (int)(-1);
                                                            }
                                                            if (sr >= 0 && sr > SubHumanWalk(ye, 0) && sr > SubHumanWalk(ye, 1) && sr > SubHumanWalk(ye, 2) && sr > SubHumanWalk(ye, 3))
                                                            {
                                                                sr = (int)(-1);
                                                            }
                                                            // A reachable partner is marked in lw and appended
                                                            // to the participant list. An unreachable one ends
                                                            // the loop, leaving the list short, so the meet is
                                                            // abandoned below.
                                                            if ((int)(sr) >= 0 && (int)(sd) >= 0)
                                                            {
                                                                lw[((int)(ye))] = (sbyte)(MeetIndex);
                                                                MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]] = (short)((int)(ye));
                                                                MeetHumanMax[MeetIndex]++;
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // Only a full list commits the meet. The slot is
                                                    // enabled with its timers cleared, and each
                                                    // participant gets HumanGoMeet set to the slot and
                                                    // HumanMeetHost set to its list position plus one,
                                                    // so the initiator is 1 and the partner 2. BillMeet
                                                    // then marks the hall as busy so no second meet
                                                    // picks it.
                                                    if ((int)(MeetHumanMax[MeetIndex]) == (int)(ue))
                                                    {
                                                        MeetEnabled[((int)(MeetIndex))] = (sbyte)(1);
                                                        MeetMode[((int)(MeetIndex))] = (short)(0);
                                                        MeetTime[((int)(MeetIndex))] = (short)(0);
                                                        MeetFirstTime[((int)(MeetIndex))] = (short)(0);
                                                        for (int I2 = (int)(0); I2 < (int)(MeetHumanMax[MeetIndex]); I2++)
                                                        {
                                                            HumanGoMeet[MeetHumanMaxList[MeetIndex][I2]] = (short)((int)(MeetIndex));
                                                            HumanMeetHost[MeetHumanMaxList[MeetIndex][I2]] = (sbyte)((int)(I2) + 1);
                                                        }
                                                        MeetBill[((int)(MeetIndex))] = ii;
                                                        BillMeet[((int)(ii))] = (short)(1);
                                                        MeetNextKigae[((int)(MeetIndex))] = (sbyte)(0);
                                                        rh = (int)(rx);
                                                        fv = (int)(sm);
                                                        // ti = 1 makes the initiator skip the random
                                                        // destination choice. ii still holds the hall, so
                                                        // the route search below leads there.
                                                        ti = (int)(1);
                                                    }
                                                    else
                                                    {
                                                        // A failed partner search costs a 200-tick
                                                        // cool-down, longer than the 150 used when no hall,
                                                        // no free slot or no route for the initiator exists.
                                                        HumanMeetWait[I] = (short)(200);
                                                        ii = (int)(-1);
                                                    }
                                                }
                                                else
                                                {
                                                    ii = (int)(-1);
                                                    HumanMeetWait[I] = (short)(150);
                                                }
                                            }
                                            else
                                            {
                                                ii = (int)(-1);
                                                HumanMeetWait[I] = (short)(150);
                                            }
                                        }
                                        DebugCode = 727;
                                        int iu = (int)(0);
                                        // The ordinary destination choice runs only when no meet
                                        // was just arranged and the resident is not tied to one.
                                        if ((int)(ti) == 0 && (int)(HumanGoMeet[I]) == -1)
                                        {
                                            DebugCode = 730;
                                            // ra sets the odds of leaving: 55, lowered by a
                                            // seventh of each of ZyuminParaNow_ values 2 and 3,
                                            // and never below 35. Example: values 70 and 35 give
                                            // 55 - 10 - 5 = 40, so the trip starts when Rndm(40)
                                            // returns 0.
                                            int ra = (int)(55);
                                            ra -= (int)(ZyuminParaNow_((HumanZyumin[I]), (int)(2))) / (int)(7);
                                            ra -= (int)(ZyuminParaNow_((HumanZyumin[I]), (int)(3))) / (int)(7);
                                            if ((int)(ra) < (int)(35))
                                            {
                                                ra = (int)(35);
                                            }
                                            // A HumanNextBill that is already set always forces a
                                            // trip. iu picks the kind of destination: 1 for the
                                            // ordinary list, or 2 for the job list when
                                            // HumanChokin is below 10 plus a third of
                                            // ZyuminParaNow_ value 1 and Rndm(3) gives 0 or 1.
                                            // Example: value 1 at 30 sets the threshold at 20.
                                            if ((int)(Rndm((int)(ra))) == 0 || (int)(HumanNextBill[I]) >= 0)
                                            {
                                                iu = (int)(1);
                                                if ((int)(HumanChokin[I]) < (int)(10) + (int)(ZyuminParaNow_((HumanZyumin[I]), (int)(1))) / (int)(3) && Rndm((int)(3)) <= 1)
                                                {
                                                    iu = (int)(2);
                                                }
                                            }
                                            // A group's first member never uses the iu 2 list. It
                                            // raises event 10 through AddEvent while its
                                            // HumanChokin is 10 or less, or once six or more days
                                            // have passed since the group's RyokoDay.
                                            if ((int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)((int)(I)))
                                            {
                                                if ((int)(iu) == 2)
                                                {
                                                    iu = (int)(1);
                                                }
                                                if ((int)(HumanChokin[I]) <= 10 || TimeDay - RyokoDay[GyoretuRyoko[HumanGyoretu[I]]] >= 6)
                                                {
                                                    AddEvent((int)(10), (int)(I), (int)(0));
                                                }
                                            }
                                            // Being anywhere but home overrides the roll with iu
                                            // 3, so the choice after any outing is home. Outside a
                                            // building si is -2, which also counts as away.
                                            if ((int)(HumanHome[I]) != (int)(si))
                                            {
                                                iu = (int)(3);
                                                // 家じゃないなら家に帰る
                                            }
                                            DebugCode = 731;
                                            if ((int)(iu) >= 1)
                                            {
                                                DebugCode = 732;
                                                // TList is a shared scratch list that is reused
                                                // further down for seat numbers. Here it collects
                                                // candidate building indices and can hold
                                                // duplicates.
                                                TListMax = (int)(0);
                                                for (int I2 = (int)(0); I2 < (int)(BillEnabled.Length); I2++)
                                                {
                                                    // 建物をチェック
                                                    if ((int)(BillEnabled[I2]) == 1 && (int)(BillKouzi[I2]) == 0 && (int)(si) != (int)(I2) && (int)(KentikuNukemiti[BillKentiku[I2]]) == 0 && (int)(BillKaziMode[I2]) == 0)
                                                    {
                                                        // A set HumanNextBill replaces the whole list and is
                                                        // consumed. It is only reached once some building
                                                        // has passed the eligibility test above; if none
                                                        // passes, HumanNextBill stays set.
                                                        if ((int)(HumanNextBill[I]) >= 0)
                                                        {
                                                            TListMax = (int)(0);
                                                            TList[TListMax++] = HumanNextBill[I];
                                                            HumanNextBill[I] = -1;
                                                            break;
                                                        }
                                                        // BillMast is decremented for every eligible
                                                        // building this resident scans, whether or not that
                                                        // building is chosen. Because BillMast is tested
                                                        // before iu, a KentikuMode 2 building with BillMast
                                                        // left is chosen outright, even over going home.
                                                        // With any other mode, such a building is neither
                                                        // chosen nor checked against iu.
                                                        if ((int)(BillMast[I2]) > 0)
                                                        {
                                                            BillMast[I2]--;
                                                            if ((int)(KentikuMode[BillKentiku[I2]]) == 2)
                                                            {
                                                                TListMax = (int)(0);
                                                                TList[TListMax++] = I2;
                                                                break;
                                                            }
                                                        }
                                                        else if ((int)(iu) == 1)
                                                        {
                                                            // With iu 1 the list holds every eligible
                                                            // KentikuMode 2 building plus the resident's own
                                                            // home.
                                                            if ((int)(KentikuMode[BillKentiku[I2]]) == 2 || (int)(HumanHome[I]) == (int)(I2))
                                                            {
                                                                TList[TListMax++] = I2;
                                                            }
                                                        }
                                                        else if ((int)(iu) == 2)
                                                        {
                                                            // 街角で遊ぶだけ
                                                            if ((int)(HumanJobIndex[I]) == 0)
                                                            {
                                                                // With iu 2 the buildings appended depend on
                                                                // HumanJobIndex. Repeated appends weight the draw:
                                                                // for job 0 a KentikuMode 6 building goes in twice,
                                                                // so it is twice as likely as a mode 4 one.
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            // Jobs 1 and 2 append KentikuMode 4 and mode 7
                                                            // buildings once each, so both kinds carry equal
                                                            // weight.
                                                            if ((int)(HumanJobIndex[I]) == 1)
                                                            {
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if ((int)(HumanJobIndex[I]) == 2)
                                                            {
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if ((int)(HumanJobIndex[I]) == 3)
                                                            {
                                                                // Job 3 gives a KentikuMode 4 building three entries
                                                                // and a mode 6 building one, so the first is three
                                                                // times as likely as the second.
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if ((int)(HumanJobIndex[I]) == 4)
                                                            {
                                                                // Job 4 gives a KentikuMode 4 building three entries
                                                                // and a mode 7 building one.
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((int)(KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                        }
                                                        else if ((int)(iu) == 3)
                                                        {
                                                            // 家に帰る
                                                            TListMax = (int)(0);
                                                            // Going home replaces the list with the home and
                                                            // stops scanning at the first eligible building that
                                                            // has no BillMast left. When no building passes the
                                                            // test, TList stays empty and no destination is set.
                                                            TList[TListMax++] = HumanHome[I];
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The pick is uniform over entries, so duplicates
                                                // raise a building's chance. An empty list leaves ii
                                                // at -1, and the resident stays put this tick.
                                                if ((int)(TListMax) > 0)
                                                {
                                                    ii = (int)(TList[((int)(Rndm((int)(TListMax))))]);
                                                }
                                                // Five or more failed route searches in a row hand
                                                // the resident to BackToHome. The counter is cleared
                                                // when a route is accepted below.
                                                if ((int)(HumanRoadCancel[I]) >= 5)
                                                {
                                                    BackToHome((int)(I));
                                                }
                                            }
                                            // HumanGoTime counts trips to places other than home
                                            // and is cleared when a route home is accepted. The
                                            // third outing in a row therefore forces the
                                            // destination to home, overriding the list.
                                            if ((int)(HumanGoTime[I]) >= 3)
                                            {
                                                ii = (int)(HumanHome[((int)(I))]);
                                                Print(I + " " + ZyuminName[HumanZyumin[I]] + " 3回制限でおうちに返す");
                                            }
                                        }
                                        DebugCode = 734;
                                        // Meet participants after the first (HumanMeetHost 2 or
                                        // more) are sent to the meet's hall whenever they are idle
                                        // or standing in a building. The initiator already holds
                                        // the hall in ii.
                                        if ((int)(HumanGoMeet[I]) >= 0 && (int)(HumanMeetHost[I]) >= 2)
                                        {
                                            if ((int)(HumanMode[I]) == 0 || (int)(si) >= 0)
                                            {
                                                ii = (int)(MeetBill[HumanGoMeet[I]]);
                                            }
                                        }
                                        // HumanTanka is reset on every decision and set only for
                                        // buildings whose KentikuHanbai base is positive. It is
                                        // the amount checked against HumanChokin before the trip
                                        // is allowed.
                                        HumanTanka[I] = (int)(0);
                                        if ((int)(ii) >= 0 && (int)(KentikuHanbai[BillKentiku[ii]][0]) > 0)
                                        {
                                            // mn is drawn from the KentikuHanbai base up to the
                                            // CallHanbai value. Example: base 4 and CallHanbai 9
                                            // give 4 + Rndm(6).
                                            int mn = KentikuHanbai[BillKentiku[ii]][0] + Rndm(CallHanbai(0, ii) - KentikuHanbai[BillKentiku[ii]][0] + 1);
                                            if ((int)(HumanGyoretu[I]) >= 0)
                                            {
                                                // A group is charged for everyone: the drawn amount
                                                // times the RyokoZyuminMax of its Ryoko, with no job
                                                // additions.
                                                HumanTanka[I] = (int)(mn) * (int)(RyokoZyuminMax[GyoretuRyoko[HumanGyoretu[I]]]);
                                            }
                                            else
                                            {
                                                // A resident with HumanJobIndex 2 passes through all
                                                // three blocks, so the additions stack. Example: mn
                                                // 6 becomes 8 in the first (6 <= 7), 11 in the
                                                // second (8 > 7) and 15 in the third (11 > 7).
                                                if ((int)(HumanJobIndex[I]) == 2)
                                                {
                                                    if ((int)(mn) <= 7)
                                                    {
                                                        mn += 2;
                                                    }
                                                    else
                                                    {
                                                        mn += 3;
                                                    }
                                                }
                                                if ((int)(HumanJobIndex[I]) == 2)
                                                {
                                                    if ((int)(mn) <= 7)
                                                    {
                                                        mn += 2;
                                                    }
                                                    else
                                                    {
                                                        mn += 3;
                                                    }
                                                }
                                                if ((int)(HumanJobIndex[I]) == 2)
                                                {
                                                    if ((int)(mn) <= 7)
                                                    {
                                                        mn += 3;
                                                    }
                                                    else
                                                    {
                                                        mn += 4;
                                                    }
                                                }
                                                HumanTanka[I] = (int)(mn);
                                            }
                                            // When the amount exceeds HumanChokin but HumanChokin
                                            // still covers the base, the amount is lowered to
                                            // HumanChokin. Example: base 4, amount 12 and
                                            // HumanChokin 9 give 9.
                                            if ((int)(HumanTanka[I]) > (int)(HumanChokin[I]) && (int)(HumanChokin[I]) >= (int)(KentikuHanbai[BillKentiku[ii]][0]))
                                            {
                                                HumanTanka[I] = (int)(HumanChokin[I]);
                                                // 持ちきれない場合、考える
                                            }
                                            // An amount still above HumanChokin means HumanChokin
                                            // is below the base, so the destination is dropped. At
                                            // 2 or less a Rndm(4) roll of 0 shows a bubble and
                                            // counts it in EventCall[27], which stops at 800 and
                                            // raises event 12 at 15, 70, 200 and 600.
                                            if ((int)(HumanTanka[I]) > (int)(HumanChokin[I]))
                                            {
                                                if ((int)(HumanChokin[I]) <= 2 && Rndm((int)(4)) == 0)
                                                {
                                                    CallFuki((int)(0), (int)(24), (int)(0), (int)(36), (HumanObjec[((int)(I))]));
                                                    if ((int)(EventCall[27]) < 800)
                                                    {
                                                        EventCall[27]++;
                                                        if ((int)(EventCall[27]) == ((int)(15)) || (int)(EventCall[27]) == ((int)(70)) || (int)(EventCall[27]) == ((int)(200)) || (int)(EventCall[27]) == ((int)(600)))
                                                        {
                                                            AddEvent((int)(12), (int)(3), (int)(I));
                                                        }
                                                    }
                                                }
                                                ii = (int)(-1);
                                            }
                                        }
                                        // Home upgrades run only for a resident that is not a meet
                                        // participant and is standing in its own home. Every
                                        // branch calls SimChange and clears ii, so no trip starts
                                        // on that decision.
                                        if ((int)(HumanMeetHost[I]) == 0 && (int)(HumanHome[I]) >= 0 && (int)(si) == (int)(HumanHome[((int)(I))]))
                                        {
                                            // ef and ed record whether any of the four cells next
                                            // to the home's BillPoint is a MapIndex 1 cell with
                                            // MapData in [40, 60) or [140, 160)
                                            // respectively. They gate the last two upgrade steps.
                                            int ef = (int)(0);
                                            int ed = (int)(0);
                                            int ss = (int)(BillPointX[((HumanHome[((int)(I))]))]);
                                            int sw = (int)(BillPointY[((HumanHome[((int)(I))]))]);
                                            if (MapIndex[ss][sw - 1] == 1 && MapData[ss][sw - 1] >= 40 && MapData[ss][sw - 1] < 60)
                                            {
                                                ef = (int)(1);
                                            }
                                            if (MapIndex[ss + 1][sw] == 1 && MapData[ss + 1][sw] >= 40 && MapData[ss + 1][sw] < 60)
                                            {
                                                ef = (int)(1);
                                            }
                                            if (MapIndex[ss][sw + 1] == 1 && MapData[ss][sw + 1] >= 40 && MapData[ss][sw + 1] < 60)
                                            {
                                                ef = (int)(1);
                                            }
                                            if (MapIndex[ss - 1][sw] == 1 && MapData[ss - 1][sw] >= 40 && MapData[ss - 1][sw] < 60)
                                            {
                                                ef = (int)(1);
                                            }
                                            if (MapIndex[ss][sw - 1] == 1 && MapData[ss][sw - 1] >= 140 && MapData[ss][sw - 1] < 160)
                                            {
                                                ed = (int)(1);
                                            }
                                            if (MapIndex[ss + 1][sw] == 1 && MapData[ss + 1][sw] >= 140 && MapData[ss + 1][sw] < 160)
                                            {
                                                ed = (int)(1);
                                            }
                                            if (MapIndex[ss][sw + 1] == 1 && MapData[ss][sw + 1] >= 140 && MapData[ss][sw + 1] < 160)
                                            {
                                                ed = (int)(1);
                                            }
                                            if (MapIndex[ss - 1][sw] == 1 && MapData[ss - 1][sw] >= 140 && MapData[ss - 1][sw] < 160)
                                            {
                                                ed = (int)(1);
                                            }
                                            // ge is the sum of the resident's first five
                                            // ZyuminJobLevel entries, used as a combined threshold
                                            // below.
                                            int ge = (int)(0);
                                            for (int I2 = 0; I2 < 5; I2++)
                                            {
                                                ge += ZyuminJobLevel[HumanZyumin[I]][I2];
                                            }
                                            // The KentikuPoint chain is 38, 24, 99, 100, 75, 77,
                                            // each step needing more HumanChokin plus its own
                                            // level, ge, ef or ed condition. The target is looked
                                            // up through KentikuPointIndex, and the else-if chain
                                            // allows at most one step per decision. Example: a
                                            // home at 24 with HumanChokin 40 and current job level
                                            // 3 becomes 99.
                                            if ((int)(HumanChokin[I]) >= 25 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) == 38)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[24]);
                                                ii = (int)(-1);
                                            }
                                            else if ((int)(HumanChokin[I]) >= 35 && KentikuPoint[BillKentiku[HumanHome[I]]] == 24 && ZyuminJobLevel[HumanZyumin[I]][HumanJobIndex[I]] >= 3)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[99]);
                                                ii = (int)(-1);
                                                // NewsTalk[62] makes this news item fire at most
                                                // once across all residents.
                                                if ((int)(NewsTalk[62]) == 0)
                                                {
                                                    NewsTalk[62] = (int)(1);
                                                    AddEvent((int)(4), (int)(62), (int)(I));
                                                }
                                            }
                                            else if ((int)(HumanChokin[I]) >= 50 && KentikuPoint[BillKentiku[HumanHome[I]]] == 99 && (int)(ge) >= ((int)(6)) && ZyuminJobLevel[HumanZyumin[I]][HumanJobIndex[I]] >= 4)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[100]);
                                                ii = (int)(-1);
                                            }
                                            else if ((int)(HumanChokin[I]) >= 54 && KentikuPoint[BillKentiku[HumanHome[I]]] == 100 && (int)(ef) >= 1 && (int)(ge) >= 13)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[75]);
                                                ii = (int)(-1);
                                            }
                                            else if ((int)(HumanChokin[I]) >= 70 && KentikuPoint[BillKentiku[HumanHome[I]]] == 75 && (int)(ge) >= ((int)(25)) && (int)(ed) >= 1)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[77]);
                                                ii = (int)(-1);
                                            }
                                            // These checks are independent of the chain and of
                                            // each other. A resident whose ZyuminPoint is 81 to 85
                                            // has its home switched to a fixed KentikuPoint
                                            // whenever it differs, even on a decision where a
                                            // chain step already ran.
                                            if ((int)(HumanChokin[I]) >= 0 && (int)(ZyuminPoint[HumanZyumin[I]]) == 81 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) != ((int)(90)))
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[90]);
                                                ii = (int)(-1);
                                            }
                                            if ((int)(HumanChokin[I]) >= 0 && (int)(ZyuminPoint[HumanZyumin[I]]) == 82 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) != ((int)(76)))
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[76]);
                                                ii = (int)(-1);
                                            }
                                            if ((int)(HumanChokin[I]) >= 0 && (int)(ZyuminPoint[HumanZyumin[I]]) == 83 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) != ((int)(90)))
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[90]);
                                                ii = (int)(-1);
                                            }
                                            if ((int)(HumanChokin[I]) >= 0 && (int)(ZyuminPoint[HumanZyumin[I]]) == 84 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) != ((int)(84)))
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[84]);
                                                ii = (int)(-1);
                                            }
                                            if ((int)(HumanChokin[I]) >= 0 && (int)(ZyuminPoint[HumanZyumin[I]]) == 85 && (int)(KentikuPoint[BillKentiku[HumanHome[I]]]) != ((int)(101)))
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[101]);
                                                ii = (int)(-1);
                                            }
                                        }
                                        // A chosen building supplies the target cell through
                                        // BillPointX and BillPointY.
                                        if ((int)(ii) >= 0)
                                        {
                                            rh = (int)(BillPointX[ii]);
                                            fv = (int)(BillPointY[ii]);
                                        }
                                        DebugCode = 735;
                                        DebugCode = 73500;
                                        DebugCode = 736;
                                        // Nothing more happens unless a target cell is set. With
                                        // ii at -1 and no meet, rh and fv stay at -1.
                                        if ((int)(rh) >= 0 && (int)(fv) >= 0)
                                        {
                                            DebugCode = 737;
                                            // HumanLastPX and HumanLastPY at (0, 0) mean unset,
                                            // and unset is replaced by the current position. A
                                            // resident that entered a building routes from the
                                            // final waypoint recorded on entry. Both values are
                                            // zeroed again once the route is accepted.
                                            if ((int)(HumanLastPX[I]) == 0 && (int)(HumanLastPY[I]) == 0)
                                            {
                                                HumanLastPX[I] = (HumanX[((int)(I))]);
                                                HumanLastPY[I] = (HumanY[((int)(I))]);
                                            }
                                            DebugCode = 744;
                                            // This search passes 1 in its fifth argument, unlike
                                            // the reachability checks above, and its result
                                            // becomes HumanGoalLong.
                                            int lp = SerchRoad(I, HumanLastPX[I] / 600, HumanLastPY[I] / 600, rh, fv, 1, 0, 0);
                                            // A route beyond all four SubHumanWalk limits is
                                            // refused with -2 unless it leads home or to a
                                            // KentikuMode 10 building. Only those two kinds of
                                            // destination may be far away.
                                            if (lp >= 0 && lp > SubHumanWalk(I, 0) && lp > SubHumanWalk(I, 1) && lp > SubHumanWalk(I, 2) && lp > SubHumanWalk(I, 3))
                                            {
                                                if (!((int)(ii) >= 0 && ((int)(HumanHome[I]) == (int)(ii) || (int)(KentikuMode[BillKentiku[ii]]) == 10)))
                                                {
                                                    lp = (int)(-2);
                                                    // 大回りすぎ
                                                }
                                            }
                                            DebugCode = 745;
                                            // On success the per-trip state is reset and mode 1
                                            // starts the walk. On failure the attempt counts
                                            // towards the five-failure fallback and pauses the
                                            // resident for 50 ticks.
                                            if ((int)(lp) >= 0)
                                            {
                                                DebugCode = 740;
                                                if ((int)(si) >= 0)
                                                {
                                                    // 行く場所は施設前
                                                    if ((int)(HumanHome[I]) == (int)(si) && (int)(BillKaziMode[si]) > 0)
                                                    {
                                                        // Leaving a home that has BillKaziMode set shows one
                                                        // of two bubbles, chosen by Rndm(2).
                                                        if ((int)(Rndm((int)(2))) == 0)
                                                        {
                                                            // 家の前で商売してる場合
                                                            CallFuki((int)(0), (int)(5), (int)(0), (int)(50), (HumanObjec[((int)(I))]));
                                                        }
                                                        else
                                                        {
                                                            // 家の前で商売してる場合
                                                            CallFuki((int)(0), (int)(6), (int)(0), (int)(50), (HumanObjec[((int)(I))]));
                                                        }
                                                    }
                                                }
                                                // CallHumanNarabuUp runs before the new route fields
                                                // are written, while HumanBill and the queue fields
                                                // still describe the previous trip.
                                                CallHumanNarabuUp((int)(I));
                                                HumanRoadCancel[I] = 0;
                                                HumanBackTime[I] = 0;
                                                HumanWalkLong[I] = 0;
                                                HumanGoalLong[I] = (short)((int)(lp));
                                                // The resident is made visible at height 0, undoing
                                                // the hiding done on reaching home.
                                                ObjecVisible[HumanObjec[I]] = 1;
                                                ObjecTakasa[HumanObjec[I]] = 0;
                                                HumanNarabuNon[I] = 0;
                                                // A vehicle is considered only for routes of at
                                                // least three waypoints with HumanGoalLong 6 or more
                                                // while on foot. Owning type 1 or 2 reserves 1 (or 5
                                                // if type 2 is owned) when the route reaches the
                                                // first SubHumanWalk limit or Rndm(3) gives 0.
                                                // Owning type 3 may then overwrite that with 6,
                                                // using the second limit or Rndm(4).
                                                if ((int)(HumanPMax[I]) >= ((int)(3)) && (int)(HumanGoalLong[I]) >= ((int)(6)) && (int)(HumanCarIndex[I]) == ((int)(0)))
                                                {
                                                    // 自転車か
                                                    if ((int)(HumanHaveCar[I][1]) == 1 || (int)(HumanHaveCar[I][2]) == 1)
                                                    {
                                                        if ((int)(lp) >= (int)(SubHumanWalk((int)(I), (int)(0))) || Rndm((int)(3)) <= 0)
                                                        {
                                                            HumanCarYoyaku[I] = (sbyte)(1);
                                                            if ((int)(HumanHaveCar[I][2]) == 1)
                                                            {
                                                                HumanCarYoyaku[I] = (sbyte)(5);
                                                            }
                                                        }
                                                    }
                                                    if ((int)(HumanHaveCar[I][3]) == 1)
                                                    {
                                                        if ((int)(lp) >= (int)(SubHumanWalk((int)(I), (int)(1))) || Rndm((int)(4)) <= 0)
                                                        {
                                                            HumanCarYoyaku[I] = (sbyte)(6);
                                                        }
                                                    }
                                                }
                                                // Some destinations override this choice.
                                                // KentikuPoint 50 sets HumanCarIndex 4 and
                                                // KentikuMode 4 sets 3, and both cancel any
                                                // reservation, so the resident starts the trip with
                                                // that index.
                                                if ((int)(ii) >= 0)
                                                {
                                                    if ((int)(KentikuPoint[BillKentiku[ii]]) == 50)
                                                    {
                                                        // レース場
                                                        HumanCarIndex[I] = (sbyte)(4);
                                                        HumanCarYoyaku[I] = (sbyte)(0);
                                                    }
                                                    if ((int)(KentikuMode[BillKentiku[ii]]) == 4)
                                                    {
                                                        // 店なら車で
                                                        HumanCarIndex[I] = (sbyte)(3);
                                                        HumanCarYoyaku[I] = (sbyte)(0);
                                                    }
                                                }
                                                // This feeds the three-outing limit above.
                                                if ((int)(ii) == (int)(HumanHome[I]))
                                                {
                                                    HumanGoTime[I] = 0;
                                                }
                                                else
                                                {
                                                    HumanGoTime[I]++;
                                                }
                                                // Mode 1 is the waypoint-following state handled
                                                // below. HumanBill now names the target building,
                                                // and the seat, queue and action fields restart from
                                                // 0.
                                                HumanMode[I] = (sbyte)(1);
                                                HumanLastPX[I] = 0;
                                                HumanLastPY[I] = 0;
                                                HumanActionMode[I] = (sbyte)(0);
                                                HumanActionTime[I] = 0;
                                                HumanBillMax[I] = 0;
                                                HumanBillMode[I] = (sbyte)(0);
                                                HumanBillData[I] = 0;
                                                HumanBill[I] = (short)((int)(ii));
                                                HumanNarabuLock[I] = (sbyte)(0);
                                                HumanNarabuIndex[I] = (sbyte)(0);
                                            }
                                            else
                                            {
                                                HumanRoadCancel[I]++;
                                                HumanStop[I] = 50;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        DebugCode = 2;
                        // Mode 1 moves towards waypoint HumanPNow of HumanPX and HumanPY, where
                        // HumanPMax is the waypoint count. Reaching HumanPMax ends the path.
                        if ((int)(HumanMode[I]) == 1)
                        {
                            DebugCode = 20;
                            // ap is 1 on both branches, so the stepping code further down runs on
                            // every mode 1 tick.
                            int ap = (int)(1);
                            // oi is the arrival radius: HumanWidthDistan normally, and
                            // HumanCarDistan for HumanCarIndex 5 and 6, whose steps are longer.
                            int oi = (int)(HumanWidthDistan);
                            if ((int)(HumanCarIndex[I]) == 5)
                            {
                                oi = (int)(HumanCarDistan);
                            }
                            if ((int)(HumanCarIndex[I]) == 6)
                            {
                                oi = (int)(HumanCarDistan);
                            }
                            // Within the radius the resident snaps exactly onto the waypoint, and
                            // any animation progress restarts from 0.
                            if ((int)(Distan(HumanX[I], HumanY[I], HumanPX[I][HumanPNow[I]], HumanPY[I][HumanPNow[I]])) <= (int)(oi))
                            {
                                HumanX[I] = (short)HumanPX[I][HumanPNow[I]];
                                HumanY[I] = (short)HumanPY[I][HumanPNow[I]];
                                HumanTempAnime[I] = 0;
                                int gu = (int)(0);
                                // ここで自転車乗り捨て
                                if ((int)(HumanPNow[I]) == 0 && HumanCarYoyaku[I] > 0)
                                {
                                    // Reaching the first waypoint with a vehicle reserved sets
                                    // HumanChangeTime to 1. That halts decisions and movement
                                    // while it is non-zero.
                                    HumanChangeTime[I] = (sbyte)(1);
                                }
                                // At the second-to-last waypoint the resident leaves any vehicle
                                // other than 2, 3 and 4 unless the cell is MapIndex 2, then joins
                                // the building's line.
                                if ((int)(gu) == 0 && (int)(HumanPNow[I]) == (int)(HumanPMax[((int)(I))]) - 2)
                                {
                                    if (HumanCarIndex[I] > 0 && MapIndex[HumanX[I] / 600][HumanY[I] / 600] != 2 && (int)(HumanCarIndex[I]) != 2 && (int)(HumanCarIndex[I]) != 3 && (int)(HumanCarIndex[I]) != 4)
                                    {
                                        HumanCarYoyaku[I] = (sbyte)(0);
                                        HumanChangeTime[I] = (sbyte)(1);
                                    }
                                    // Joining a line happens once: with HumanNarabuLock 0 the
                                    // resident takes ticket HumanNarabuIndex from BillWaitMax,
                                    // increments BillWaitMax and waits with lock 1. A resident
                                    // with HumanNarabuNon set, or with no building, goes straight
                                    // in with index 0 and lock 2. HumanPNow is held at the
                                    // second-to-last waypoint either way.
                                    if ((int)(HumanBill[I]) >= 0 && (int)(HumanNarabuNon[I]) == 0)
                                    {
                                        // 企画が早く始まる可能性を残す/店員は列を作らない
                                        if ((int)(HumanNarabuLock[I]) == 0)
                                        {
                                            HumanNarabuIndex[I] = (sbyte)(BillWaitMax[((int)(HumanBill[I]))]);
                                            BillWaitMax[HumanBill[I]]++;
                                            HumanBillWaitCount[I] = (sbyte)(1);
                                        }
                                        HumanPNow[I] = (sbyte)((int)(HumanPMax[((int)(I))]) - 2);
                                        HumanNarabuLock[I] = (sbyte)(1);
                                    }
                                    else
                                    {
                                        HumanNarabuIndex[I] = (sbyte)(0);
                                        HumanPNow[I] = (sbyte)((int)(HumanPMax[((int)(I))]) - 2);
                                        HumanNarabuLock[I] = (sbyte)(2);
                                    }
                                }
                                // Lock 1 keeps HumanPNow still, while locks 0 and 2 advance it,
                                // never past HumanPMax.
                                if ((int)(gu) == 0)
                                {
                                    // 企画実行中はストップ
                                    if ((int)(HumanNarabuLock[I]) == 0 || (int)(HumanNarabuLock[I]) == 2)
                                    {
                                        if ((int)(HumanPNow[I]) < (int)(HumanPMax[I]))
                                        {
                                            HumanPNow[I]++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ap = (int)(1);
                            }
                            DebugCode = 22;
                            // A queued resident enters once its ticket is below the building's
                            // BillInMax, or when BillInMax is 0. It then heads for the last
                            // waypoint with lock 2.
                            if ((int)(HumanBill[I]) >= 0 && (int)(HumanNarabuLock[I]) == 1)
                            {
                                int sq = (int)(1);
                                if ((int)(HumanBill[I]) >= 0)
                                {
                                    sq = (int)(BillInMax[((int)(HumanBill[I]))]);
                                }
                                if ((int)(HumanNarabuIndex[I]) < (int)(sq) || (int)(BillInMax[HumanBill[I]]) == 0)
                                {
                                    // 店員は列待ちなし
                                    HumanNarabuLock[I] = (sbyte)(2);
                                    HumanPNow[I] = (sbyte)((int)(HumanPMax[((int)(I))]) - 1);
                                }
                                else
                                {
                                    // 列の途中の座標に移動
                                    sbyte[] lr = new sbyte[]{0, 9, 9, 0, -9, -9, 0, 9};
                                    // Otherwise it stands at an offset from the last waypoint. lr
                                    // and lm give the sideways and outward steps for each place
                                    // behind the BillInMax entrants.
                                    sbyte[] lm = new sbyte[]{21, 21, 27, 27, 27, 33, 33, 33};
                                    sbyte si8 = (sbyte)(0);
                                    sbyte soc = (sbyte)(0);
                                    // A ticket more than the table length past the start shares
                                    // the last spot.
                                    if ((int)(HumanNarabuIndex[I]) > (int)(lr.Length))
                                    {
                                        si8 = (lr[((int)(lr.Length - 1))]);
                                        soc = (lm[((int)(lm.Length - 1))]);
                                    }
                                    else
                                    {
                                        si8 = (lr[((int)(HumanNarabuIndex[I]) - sq)]);
                                        soc = (lm[((int)(HumanNarabuIndex[I]) - sq)]);
                                    }
                                    sbyte ak = 0;
                                    sbyte mr = 0;
                                    // HumanNarabuDirec 1 to 4 turns the (sideways, outward) pair
                                    // by quarter turns. Any other value leaves both at 0, which
                                    // places the resident on the last waypoint.
                                    if ((int)(HumanNarabuDirec[I]) == 1)
                                    {
                                        ak = (sbyte)(si8);
                                        mr = (sbyte)(-soc);
                                    }
                                    if ((int)(HumanNarabuDirec[I]) == 2)
                                    {
                                        ak = (sbyte)(soc);
                                        mr = (sbyte)(-si8);
                                    }
                                    if ((int)(HumanNarabuDirec[I]) == 3)
                                    {
                                        ak = (sbyte)(si8);
                                        mr = (sbyte)(soc);
                                    }
                                    if ((int)(HumanNarabuDirec[I]) == 4)
                                    {
                                        ak = (sbyte)(-soc);
                                        mr = (sbyte)(-si8);
                                    }
                                    si8 = (sbyte)(ak);
                                    soc = (sbyte)(mr);
                                    // The spot replaces the current waypoint, so the ordinary
                                    // stepping walks the resident there. Example: BillInMax 2,
                                    // ticket 3 and direction 1 read entry 1, (9, 21), turned into
                                    // (9, -21). The spot is therefore the last waypoint plus (180,
                                    // -420).
                                    HumanPX[I][HumanPNow[I]] = (short)(HumanPX[I][HumanPMax[I] - 1] + si8 * 20);
                                    HumanPY[I][HumanPNow[I]] = (short)(HumanPY[I][HumanPMax[I] - 1] + soc * 20);
                                    // If no other enabled resident of the same building holds the
                                    // ticket just ahead, this resident moves up one place. Only
                                    // one place is gained per tick, so a gap of several closes
                                    // over several ticks.
                                    int hc = (int)(0);
                                    for (int I2 = (int)(0); I2 < (int)(HumanMax); I2++)
                                    {
                                        if ((int)(HumanBill[I2]) == (int)(HumanBill[I]) && (int)(HumanNarabuIndex[I]) - 1 == (int)(HumanNarabuIndex[((int)(I2))]) && (int)(I) != (int)(I2) && (int)(HumanEnabled[I2]) == 1)
                                        {
                                            hc = (int)(1);
                                        }
                                    }
                                    if ((int)(hc) == 0)
                                    {
                                        HumanNarabuIndex[I]--;
                                        Print("前に人がいなかったので削除 " + (HumanNarabuIndex[((int)(I))]));
                                    }
                                }
                            }
                            DebugCode = 23;
                            // Lock 2 means the resident is heading for, or standing at, the final
                            // waypoint inside the building.
                            if ((int)(HumanNarabuLock[I]) == 2)
                            {
                                DebugCode = 230;
                                // The first tick in this state, while HumanLastPX and HumanLastPY
                                // are still unset, registers the resident. BillInNow rises unless
                                // HumanNarabuNon is set, a seat is taken, and HumanAction runs
                                // once.
                                if ((int)(HumanPMax[I]) > 0 && (int)(HumanLastPX[I]) == 0 && (int)(HumanLastPY[I]) == 0)
                                {
                                    HumanLastPX[I] = (short)HumanPX[I][HumanPMax[I] - 1];
                                    HumanLastPY[I] = (short)HumanPY[I][HumanPMax[I] - 1];
                                    if ((int)(HumanBill[I]) >= 0)
                                    {
                                        if ((int)(HumanNarabuNon[I]) == 0)
                                        {
                                            BillInNow[((int)(HumanBill[I]))]++;
                                        }
                                        // Seats are found with TList as a marker table. Entry 0 is
                                        // always taken, every other registered resident of this
                                        // building marks its HumanBillMax, and the first unmarked
                                        // index becomes this resident's seat. Example: seats 1 and
                                        // 3 taken give seat 2.
                                        for (int I2 = (int)(0); I2 < (int)(32); I2++)
                                        {
                                            TList[I2] = (int)(0);
                                        }
                                        TList[0] = (int)(1);
                                        // 配列０は無効
                                        for (int I2 = (int)(0); I2 < (int)(HumanMax); I2++)
                                        {
                                            if ((int)(HumanEnabled[I2]) > 0 && (int)(HumanBill[I]) == (int)(HumanBill[I2]) && (int)(I) != (int)(I2))
                                            {
                                                if ((int)(HumanLastPX[I2]) != 0 || (int)(HumanLastPY[I2]) != 0)
                                                {
                                                    TList[((int)(HumanBillMax[I2]))] = (int)(1);
                                                }
                                            }
                                        }
                                        for (int I2 = (int)(0); I2 < (int)(TList.Length); I2++)
                                        {
                                            if ((int)(TList[I2]) == 0)
                                            {
                                                HumanBillMax[I] = (short)((int)(I2));
                                                break;
                                            }
                                        }
                                        HumanAction((int)(I));
                                        // Meet participants end at offsets from the door point:
                                        // the initiator is shifted by (0, 100) and later
                                        // participants by (200, -100), so they do not stand on one
                                        // spot.
                                        if ((int)(HumanMeetHost[I]) == 1)
                                        {
                                            HumanPX[I][HumanPMax[I] - 1] = HumanPX[I][HumanPMax[I] - 1] - 50 + 50;
                                            HumanPY[I][HumanPMax[I] - 1] = HumanPY[I][HumanPMax[I] - 1] + 50 + 50;
                                        }
                                        else if ((int)(HumanMeetHost[I]) >= 2)
                                        {
                                            HumanPX[I][HumanPMax[I] - 1] = HumanPX[I][HumanPMax[I] - 1] + 150 + 50;
                                            HumanPY[I][HumanPMax[I] - 1] = HumanPY[I][HumanPMax[I] - 1] - 150 + 50;
                                        }
                                    }
                                }
                                DebugCode = 234;
                                // At the end of the path the resident is placed on the final
                                // waypoint, and its next mode is chosen by where it has arrived.
                                if ((int)(HumanPNow[I]) >= (int)(HumanPMax[I]))
                                {
                                    HumanTempAnime[I] = 0;
                                    if ((int)(HumanPMax[I]) > 0)
                                    {
                                        HumanX[I] = (short)HumanPX[I][HumanPMax[I] - 1];
                                        HumanY[I] = (short)HumanPY[I][HumanPMax[I] - 1];
                                    }
                                    DebugCode = 235;
                                    // A meet participant records its arrival. When the number of
                                    // arrivals equals MeetHumanMax, MeetTime becomes 1 and the
                                    // arriving resident shows a bubble chosen by Rndm(20): 0 gives
                                    // 4, 1 to 6 give 46, 7 to 12 give 47, and anything higher
                                    // gives 1.
                                    if ((int)(HumanGoMeet[I]) >= 0)
                                    {
                                        if ((int)(MeetFirstTime[((int)(HumanGoMeet[((int)(I))]))]) == 0)
                                        {
                                            MeetFirstTime[((int)(HumanGoMeet[((int)(I))]))] = (short)(1);
                                        }
                                        MeetHumanNowList[HumanGoMeet[I]][MeetHumanNow[HumanGoMeet[I]]++] = (short)((int)(I));
                                        if ((int)(MeetHumanNow[((int)(HumanGoMeet[((int)(I))]))]) == (int)(MeetHumanMax[((int)(HumanGoMeet[((int)(I))]))]))
                                        {
                                            MeetTime[((int)(HumanGoMeet[((int)(I))]))] = (short)(1);
                                            int ok = (int)(0);
                                            int pp = (int)(Rndm((int)(20)));
                                            if ((int)(pp) <= 0)
                                            {
                                                ok = (int)(4);
                                            }
                                            else if ((int)(pp) <= 6)
                                            {
                                                ok = (int)(46);
                                            }
                                            else if ((int)(pp) <= 12)
                                            {
                                                ok = (int)(47);
                                            }
                                            else
                                            {
                                                ok = (int)(1);
                                            }
                                            CallFuki((int)(0), (int)(ok), (int)(0), (int)(50), (HumanObjec[((int)(I))]));
                                        }
                                    }
                                    // Waypoint HumanPMax, one past the path, is set to the current
                                    // position. Waypoint HumanPNow then matches where the resident
                                    // stands, so no further step is taken.
                                    HumanPX[I][HumanPNow[I]] = HumanX[I];
                                    HumanPY[I][HumanPNow[I]] = HumanY[I];
                                    DebugCode = 236;
                                    // On arrival at a building, meet participants switch to mode
                                    // 4, residents at home go to mode 0 hidden for 50 ticks, and
                                    // everyone else goes to mode 2 for HumanAction. Any vehicle is
                                    // cleared in all three cases.
                                    if ((int)(HumanBill[I]) >= 0)
                                    {
                                        if ((int)(HumanMeetHost[I]) >= 1)
                                        {
                                            HumanMode[I] = (sbyte)(4);
                                        }
                                        else if ((int)(HumanHome[I]) == (int)(HumanBill[I]))
                                        {
                                            HumanMode[I] = (sbyte)(0);
                                            HumanStop[I] = 50;
                                            ObjecVisible[HumanObjec[I]] = 0;
                                        }
                                        else
                                        {
                                            HumanMode[I] = (sbyte)(2);
                                        }
                                        HumanCarIndex[I] = (sbyte)(0);
                                        // 車派は車から降ろす
                                    }
                                    else
                                    {
                                        HumanStop[I] = 25;
                                        HumanMode[I] = (sbyte)(0);
                                        // 客じゃない客
                                    }
                                    HumanTime[I] = 0;
                                    HumanNarabuLock[I] = (sbyte)(0);
                                    DebugCode = 237;
                                }
                            }
                            DebugCode = 24;
                            // CheckGetOff runs on every mode 1 tick, before the step.
                            CheckGetOff((int)(I));
                            if ((int)(ap) == 1)
                            {
                                // A step is taken only while the resident is off the current
                                // waypoint. HumanWalkLong counts the steps taken since the route
                                // was accepted.
                                if (HumanX[I] != HumanPX[I][HumanPNow[I]] || HumanY[I] != HumanPY[I][HumanPNow[I]])
                                {
                                    int md = Atan2(HumanX[I], HumanY[I], HumanPX[I][HumanPNow[I]], HumanPY[I][HumanPNow[I]]);
                                    HumanWalkLong[I]++;
                                    if ((int)(HumanWalkLong[I]) == 1)
                                    {
                                        HumanDegree[I] = (short)((int)(md));
                                    }
                                    // 次座標の延長線上を回転
                                    int jb = (int)((int)(HumanDegree[((int)(I))]) + 360) % 360;
                                    int dh = (int)((int)(md) + 360) % 360;
                                    int jc = (int)(0);
                                    if ((int)(jb) < (int)(dh))
                                    {
                                        jb += 360;
                                        jc = (int)(jb) - (dh);
                                    }
                                    if ((int)(jb) > (int)(dh))
                                    {
                                        dh += 360;
                                        jc = (int)(dh) - (jb);
                                    }
                                    int js = (int)(0);
                                    int hr = (int)(HumanDegree[((int)(I))]);
                                    int wx = (int)(0);
                                    if ((int)(jc) < 180)
                                    {
                                        js = (int)(jc) / (int)(3);
                                        if ((int)(js) >= (int)(HumanRange))
                                        {
                                            js = (int)(HumanRange);
                                        }
                                        hr = (int)(hr) + (int)(js);
                                    }
                                    else
                                    {
                                        js = (int)(360 - jc) / (int)(3);
                                        if ((int)(js) >= (int)(HumanRange))
                                        {
                                            js = (int)(HumanRange);
                                        }
                                        wx = (int)(0) - (int)(js);
                                    }
                                    hr = (int)(hr) + (int)(wx);
                                    if ((int)(hr) < (int)(0) - (int)(90))
                                    {
                                        hr += 360;
                                    }
                                    else if ((int)(hr) >= 270)
                                    {
                                        hr -= 360;
                                    }
                                    // HumanDegree ends as the exact bearing md from Atan2. That
                                    // value sets both the step direction and the facing frame.
                                    HumanDegree[I] = (short)((int)(md));
                                    // on is the step length as a percentage of the trig table
                                    // values: 15 on foot, 20 for a group member that is not first,
                                    // 23 for HumanCarIndex 5 and 30 for 6.
                                    int on = (15);
                                    if ((int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] != (short)((int)(I)))
                                    {
                                        on = (20);
                                    }
                                    // HumanCarCount counts moving ticks and is capped at 20.
                                    HumanCarCount[I]++;
                                    if ((int)(HumanCarCount[I]) > 20)
                                    {
                                        HumanCarCount[I] = (sbyte)(20);
                                    }
                                    if ((int)(HumanCarIndex[I]) == 5)
                                    {
                                        // 自転車
                                        on = (23);
                                    }
                                    if ((int)(HumanCarIndex[I]) == 6)
                                    {
                                        // バイク
                                        on = (30);
                                    }
                                    // sintbl and costbl cover a full turn in 240 entries of 1.5
                                    // degrees each. The index adds 90 to the bearing and 360 to
                                    // keep it positive. Example: bearing 0 gives (0 + 90 + 360) *
                                    // 2 / 3 = 300, and 300 % 240 = 60.
                                    int om = (int)(sintbl[(((int)(HumanDegree[((int)(I))]) + 90 + 360) * 2 / 3 % 240)] * on / 100);
                                    int oz = (int)(costbl[(int)(((int)(HumanDegree[((int)(I))]) + 90 + 360) * 2 / 3 % 240)] * on / 100);
                                    // Exact step values of 38, -38, 51 and -51 are replaced. The
                                    // position is first truncated to a multiple of
                                    // 40 or 50, then 38 becomes
                                    // 40, -38 becomes -40 and ±51 becomes ±50.
                                    if ((int)(om) == 38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        om = (int)(40);
                                    }
                                    if ((int)(om) == -38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        om = -40;
                                    }
                                    if ((int)(oz) == 38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        oz = (int)(40);
                                    }
                                    if ((int)(oz) == -38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        oz = -40;
                                    }
                                    if ((int)(om) == 51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        om = (int)(50);
                                    }
                                    if ((int)(om) == -51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        om = (-50);
                                    }
                                    if ((int)(oz) == 51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        oz = (int)(50);
                                    }
                                    if ((int)(oz) == -51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        oz = (-50);
                                    }
                                    // When a step crosses into a new map cell that is a building
                                    // with KentikuPoint 21, the resident pays a fixed 2. The
                                    // building's BillRieki and BillRaikyaku rise, Calcu is told,
                                    // and HumanChokin drops, possibly below zero until the clamp
                                    // at the end of the tick.
                                    if (HumanX[I] / 600 != (HumanX[I] + om) / 600 || HumanY[I] / 600 != (HumanY[I] + oz) / 600)
                                    {
                                        if (MapIndex[(HumanX[I] + om) / 600][(HumanY[I] + oz) / 600] == 3)
                                        {
                                            int ih = MapData[(HumanX[I] + om) / 600][(HumanY[I] + oz) / 600];
                                            if ((int)(KentikuPoint[BillKentiku[ih]]) == 21)
                                            {
                                                // 交馬所
                                                int kn = (int)(2);
                                                CallFuki(4, 0, kn, 0, BillObjec[ih]);
                                                BillRieki[ih] += kn;
                                                BillRaikyaku[ih]++;
                                                Calcu(kn, KentikuFormX[BillKentiku[ih]]);
                                                HumanChokin[I] -= kn;
                                            }
                                        }
                                    }
                                    HumanX[I] += (short)((int)(om));
                                    HumanY[I] += (short)((int)(oz));
                                    mv = (int)(1);
                                }
                            }
                            // HumanTempAnime loops from 0 to 47 (4 * 12), and the frame is
                            // WalkAnime[HumanTempAnime / 4 % 4]. Each walk frame therefore lasts
                            // four ticks.
                            if ((int)(mv) == 1)
                            {
                                // テンポラリのアニメーションを動かす
                                HumanTempAnime[I]++;
                                int xv = (int)(4);
                                if (HumanTempAnime[I] >= (int)(xv) * 12)
                                {
                                    HumanTempAnime[I] = 0;
                                }
                                // The facing term (360 - HumanDegree + 135) % 360 / 90 * 3 gives
                                // 0, 3, 6 or 9, three frames per direction, added to a base for
                                // each vehicle. Example: bearing 0 gives 495 % 360 = 135 and 135 /
                                // 90 = 1, so 3.
                                if ((int)(HumanCarIndex[I]) > ((int)(0)))
                                {
                                    if ((int)(HumanCarIndex[I]) == 1)
                                    {
                                        HumanAnime[I] = (short)(100 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if ((int)(HumanCarIndex[I]) == 2)
                                    {
                                        HumanAnime[I] = (short)(120 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if ((int)(HumanCarIndex[I]) == 3)
                                    {
                                        HumanAnime[I] = (short)(140 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if ((int)(HumanCarIndex[I]) == 4)
                                    {
                                        HumanAnime[I] = (short)(270 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if ((int)(HumanCarIndex[I]) == 5)
                                    {
                                        HumanAnime[I] = (short)(160 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if ((int)(HumanCarIndex[I]) == 6)
                                    {
                                        // HumanCarIndex 6 uses base 290 with two frames per
                                        // direction, so its facing term steps by 2 instead of 3.
                                        HumanAnime[I] = (short)(290 + HumanTempAnime[((int)(I))] / (int)(xv) % 2 + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 2);
                                    }
                                }
                                else if ((int)(si) >= 0 && (int)(KentikuPoint[BillKentiku[si]]) == 44)
                                {
                                    // ものすごく例外的な処理だ・・
                                    HumanAnime[I] = (short)(16 + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 1);
                                }
                                else
                                {
                                    HumanAnime[I] = (short)(0 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                                }
                            }
                            else
                            {
                                // A resident that did not step shows the first frame for its
                                // facing.
                                HumanAnime[I] = (short)((360 - HumanDegree[((int)(I))] + 90 + 45) % 360 / 90 * 3);
                            }
                        }
                        DebugCode = 3;
                        // Mode 2 hands control to HumanAction every tick. HumanTime counts the
                        // ticks spent, and the partner check above reads it.
                        if ((int)(HumanMode[I]) == 2)
                        {
                            DebugCode = 30;
                            HumanAction((int)(I));
                            HumanTime[I]++;
                        }
                        DebugCode = 5;
                        // Mode 4 waits at the meet. Once everyone has arrived (MeetTime > 0) the
                        // initiator shows frame 3 and the others frame 6. Before that the frame is
                        // 6, except in ticks 86 to 129 of each 130-tick cycle, which show 3, 6 and
                        // 3 for 14, 15 and 15 ticks.
                        if ((int)(HumanMode[I]) == 4)
                        {
                            // 企画参加中の人もここへ
                            HumanTime[I]++;
                            if ((int)(MeetTime[HumanGoMeet[I]]) > 0)
                            {
                                if ((int)(HumanMeetHost[I]) == 1)
                                {
                                    HumanAnime[I] = (3);
                                    // 全員こっちむき
                                }
                                else
                                {
                                    HumanAnime[I] = (6);
                                    // 全員こっちむき
                                }
                            }
                            else if ((int)(HumanTime[I]) % 130 > 85)
                            {
                                if ((int)(HumanTime[I]) % 130 < 85)
                                {
                                    HumanAnime[I] = 6;
                                }
                                else if ((int)(HumanTime[I]) % 130 < 100)
                                {
                                    HumanAnime[I] = 3;
                                }
                                else if ((int)(HumanTime[I]) % 130 < 115)
                                {
                                    HumanAnime[I] = 6;
                                }
                                else if ((int)(HumanTime[I]) % 130 < 130)
                                {
                                    HumanAnime[I] = 3;
                                }
                            }
                            else
                            {
                                HumanAnime[I] = (6);
                            }
                            // A meet that is still incomplete after 200 ticks of waiting is marked
                            // with MeetTime 999.
                            if ((int)(MeetTime[HumanGoMeet[I]]) == 0 && (int)(HumanTime[I]) > ((int)(200)))
                            {
                                MeetTime[((int)(HumanGoMeet[((int)(I))]))] = (short)(999);
                                // キャンセル
                                Print("集合キャンセル");
                            }
                        }
                        // Mode 6 alternates frames 3 and 6 every 15 ticks. After 20 ticks, the
                        // decision block above may send the resident elsewhere.
                        if ((int)(HumanMode[I]) == 6)
                        {
                            // 車屋にいる人（アニメーションのみ）
                            HumanTime[I]++;
                            if ((int)(HumanTime[I]) % ((int)(60)) < 15)
                            {
                                HumanAnime[I] = (3);
                            }
                            else if ((int)(HumanTime[I]) % ((int)(60)) < 30)
                            {
                                HumanAnime[I] = (6);
                            }
                            else if ((int)(HumanTime[I]) % ((int)(60)) < 45)
                            {
                                HumanAnime[I] = (3);
                            }
                            else if ((int)(HumanTime[I]) % ((int)(60)) < 60)
                            {
                                HumanAnime[I] = (6);
                            }
                        }
                        // ObjecWX and ObjecWY are fixed sprite offsets that also feed the screen
                        // position computed below.
                        ObjecWX[HumanObjec[I]] = 16;
                        ObjecWY[HumanObjec[I]] = 29;
                        ObjecSY[HumanObjec[I]] = 30;
                        // 以前の値を削除
                        for (int I2 = (int)(0); I2 < (int)(HumanAverageX[0].Length) - 1; I2++)
                        {
                            // HumanAverageX and HumanAverageY form a sliding history of screen
                            // positions. Each tick the oldest entry drops out and the newest is
                            // written at the end.
                            HumanAverageX[I][I2] = HumanAverageX[I][I2 + 1];
                            HumanAverageY[I][I2] = HumanAverageY[I][I2 + 1];
                        }
                        // World coordinates are projected to the screen: X is (HumanX - HumanY)
                        // scaled by 60 / 12 / 100, and Y is their sum at half that scale, plus
                        // object offsets and TakasaY. Example: HumanX 1200 and HumanY 600 give X =
                        // 60 - 30 + 16 + 6 = 52 and Y = 30 + 15 - 29 + 1 + TakasaY.
                        HumanAverageX[I][HumanAverageX[0].Length - 1] = (short)(HumanX[I] * 60 / 12 / 100 - HumanY[I] * 60 / 12 / 100 + ObjecWX[HumanObjec[I]] + 6);
                        HumanAverageY[I][HumanAverageX[0].Length - 1] = (short)(HumanX[I] * 30 / 12 / 100 + HumanY[I] * 30 / 12 / 100 - ObjecWY[HumanObjec[I]] + 1 + TakasaY(I));
                        // A jump of more than 50 on either axis from the previous entry refills
                        // the whole history with the new value. The average then snaps to the new
                        // place instead of sliding there.
                        if (HumanAverageX[I][HumanAverageX[0].Length - 1] - 50 <= HumanAverageX[I][HumanAverageX[0].Length - 2] && HumanAverageX[I][HumanAverageX[0].Length - 1] + 50 >= HumanAverageX[I][HumanAverageX[0].Length - 2] && HumanAverageY[I][HumanAverageX[0].Length - 1] - 50 <= HumanAverageY[I][HumanAverageX[0].Length - 2] && HumanAverageY[I][HumanAverageX[0].Length - 1] + 50 >= HumanAverageY[I][HumanAverageX[0].Length - 2])
                        {
                        }
                        else
                        {
                            // システム起動直後などは、初期化する
                            for (int I2 = (int)(0); I2 < (int)(HumanAverageX[0].Length) - 1; I2++)
                            {
                                HumanAverageX[I][I2] = HumanAverageX[I][HumanAverageX[0].Length - 1];
                                HumanAverageY[I][I2] = HumanAverageY[I][HumanAverageX[0].Length - 1];
                            }
                        }
                        // The drawn position is the mean of the history, which smooths each step.
                        // HumanZX and HumanZY override it whenever either is non-zero.
                        int pt = (int)(0);
                        int sb = (int)(0);
                        for (int I2 = (int)(0); I2 < (int)(HumanAverageX[0].Length); I2++)
                        {
                            pt += HumanAverageX[I][I2];
                            sb += HumanAverageY[I][I2];
                        }
                        pt /= (int)(HumanAverageX[0].Length);
                        sb /= (int)(HumanAverageY[0].Length);
                        if ((int)(HumanZX[I]) == 0 && (int)(HumanZY[I]) == 0)
                        {
                            ObjecX[HumanObjec[I]] = (short)((int)(pt));
                            ObjecY[HumanObjec[I]] = (short)((int)(sb));
                        }
                        else
                        {
                            ObjecX[HumanObjec[I]] = HumanZX[I];
                            ObjecY[HumanObjec[I]] = HumanZY[I];
                        }
                    }
                    // A group's first member pushes its position, visibility and frame to the
                    // front of the trail arrays, shifting older entries back by one, so followers
                    // can replay them with a delay.
                    if ((int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)((int)(I)))
                    {
                        // トップ
                        if (!(((int)(HumanMode[I]) == 2 || (int)(HumanMode[I]) == 4) && ((int)(HumanHome[I]) != (int)(HumanBill[I]) && (int)(HumanBill[I]) >= 0 && (int)(KentikuLook[BillKentiku[HumanBill[I]]]) == 1) || (int)(HumanBill[I]) >= 0 && (int)(HumanNarabuIndex[I]) > KentikuInMax[BillKentiku[HumanBill[I]]] - 1))
                        {
                            for (int I2 = (int)(GyoretuX[0].Length) - 1; I2 > 0; I2--)
                            {
                                GyoretuX[HumanGyoretu[I]][I2] = GyoretuX[HumanGyoretu[I]][I2 - 1];
                                GyoretuY[HumanGyoretu[I]][I2] = GyoretuY[HumanGyoretu[I]][I2 - 1];
                                GyoretuVisible[HumanGyoretu[I]][I2] = GyoretuVisible[HumanGyoretu[I]][I2 - 1];
                            }
                            GyoretuX[HumanGyoretu[I]][0] = HumanX[I];
                            GyoretuY[HumanGyoretu[I]][0] = HumanY[I];
                            GyoretuVisible[HumanGyoretu[I]][0] = ObjecVisible[HumanObjec[I]];
                            for (int I2 = (int)(GyoretuX[0].Length) - 1; I2 > 0; I2--)
                            {
                                GyoretuAnime[HumanGyoretu[I]][I2] = GyoretuAnime[HumanGyoretu[I]][I2 - 1];
                            }
                            GyoretuAnime[HumanGyoretu[I]][0] = HumanAnime[I];
                        }
                    }
                    if ((int)(HumanGyoretu[I]) >= 0 && GyoretuHuman[HumanGyoretu[I]][0] != (short)((int)(I)))
                    {
                        // 先の人数に応じて
                        int dr = (int)(0);
                        // A follower finds its place in GyoretuHuman and reads the trail entry
                        // eight places per slot behind the leader, clamped to the trail's end.
                        // Example: slot 2 reads entry 16.
                        for (int I2 = (int)(0); I2 < (int)(GyoretuHuman[HumanGyoretu[I]].Length); I2++)
                        {
                            // 座標配列の何番目に影響があるのか
                            if ((int)(GyoretuHuman[HumanGyoretu[I]][I2]) == (int)(I))
                            {
                                dr = (int)(I2);
                            }
                        }
                        int fh = (int)(dr) * 8;
                        if ((int)(fh) >= (int)(GyoretuX[HumanGyoretu[I]].Length))
                        {
                            fh = (int)(GyoretuX[HumanGyoretu[I]].Length) - 1;
                        }
                        // Followers are put back in mode 0 every tick, so none of the mode blocks
                        // act on them.
                        HumanMode[I] = (sbyte)(0);
                        int aw = (int)(0);
                        if (GyoretuX[HumanGyoretu[I]][fh] != HumanX[I] || GyoretuY[HumanGyoretu[I]][fh] != HumanY[I])
                        {
                            aw = (int)(1);
                        }
                        HumanX[I] = GyoretuX[HumanGyoretu[I]][fh];
                        HumanY[I] = GyoretuY[HumanGyoretu[I]][fh];
                        ObjecVisible[HumanObjec[I]] = GyoretuVisible[HumanGyoretu[I]][fh];
                        // A follower that moved copies the leader's recorded frame. One standing
                        // still with a frame under 12 is rounded down to the standing frame of its
                        // facing, so 7 becomes 6.
                        if ((int)(aw) == 1)
                        {
                            HumanAnime[I] = GyoretuAnime[HumanGyoretu[I]][fh];
                        }
                        else if ((int)(HumanAnime[I]) < 12)
                        {
                            // 座標移動以外はもとに戻す
                            HumanAnime[I] = (short)((int)(HumanAnime[I]) / 3 * 3);
                        }
                        // When the leader's current frame is 90 and the follower did not move, the
                        // follower is hidden.
                        if ((int)(HumanAnime[GyoretuHuman[HumanGyoretu[I]][0]]) == 90 && (int)(aw) == 0)
                        {
                            ObjecVisible[HumanObjec[I]] = 0;
                        }
                    }
                }
                // This clamp runs for every slot, enabled or not, after the toll and any other
                // deduction made this tick.
                if ((int)(HumanChokin[I]) < 0)
                {
                    HumanChokin[I] = (0);
                    // 客金額マイナス対策
                }
            }
        }
	}
}
