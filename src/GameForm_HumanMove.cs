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
            for (int I = 0; I < HumanMax; I++)
            {
                DebugCode = 710;
                // Disabled slots skip everything below except the final HumanChokin clamp, which
                // sits outside this check and so runs for every slot.
                if (HumanEnabled[I] > 0)
                {
                    DebugCode = 719;
                    DebugSubCode = I;
                    
                    // HumanStop is a countdown in ticks. While it is positive the resident neither
                    // decides nor moves, because the main block further down needs it to be
                    // exactly zero. It is set to 50 after a failed route search or on reaching
                    // home, and to 25 after arriving with no building.
                    if (HumanStop[I] > 0)
                    {
                        HumanStop[I]--;
                        
                    }
                    else if (HumanStop[I] < 0)
                    {
                        // A negative value is only logged and left as it is. The movement block
                        // below still requires exactly zero.
                        Print("施設から出る人のカウントがおかしい!!");
                    }
                    // HumanMeetWait is the cool-down before this resident may try to arrange
                    // another meet-up. It is set to 150 or 200 when an attempt fails, and only the
                    // initiator's check reads it.
                    if (HumanMeetWait[I] > 0)
                    {
                        HumanMeetWait[I]--;
                    }
                    // HumanHeartTime only advances once something else has set it above zero. It
                    // then counts up each tick and, after passing 50, returns to 0 and stays there
                    // until set again. Example: set to 1, it reaches 51 on the fiftieth tick and
                    // is reset to 0.
                    if (HumanHeartTime[I] > 0)
                    {
                        HumanHeartTime[I]++;
                        if (HumanHeartTime[I] > 50)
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
                    if (HumanMode[I] != 0 && HumanMode[I] != 6 && HumanBill[I] >= 0)
                    {
                        if ((BillEnabled[HumanBill[I]]) == 0 || (BillKouzi[HumanBill[I]]) != 0 || (BillKaziMode[HumanBill[I]]) != 0)
                        {
                            HumanMode[I] = 0;
                        }
                    }
                    // EventCall[10] is a one-shot flag. It is raised the first time a resident
                    // with HumanJobIndex 1 lives in a home whose KentikuMode is 1, and it is never
                    // lowered here.
                    if (HumanHome[I] >= 0 && (KentikuMode[BillKentiku[HumanHome[I]]]) == 1 && HumanJobIndex[I] == 1 && EventCall[10] == 0)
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
                        if (HumanHome[I] >= 0)
                        {
                            // Only free residents, or the first member of a Gyoretu group, make
                            // decisions. The other members just replay the leader's trail further
                            // down.
                            if (HumanGyoretu[I] == -1 || HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)(I))
                            {
                                // A resident decides only when idle in mode 0, or after more than
                                // 20 ticks in mode 6. Because && binds tighter than ||, the
                                // HumanTime test applies to mode 6 only.
                                if (HumanMode[I] == 0 || HumanMode[I] == 6 && HumanTime[I] > 20)
                                {
                                    DebugCode = 720;
                                    // The choice runs when the resident is anywhere other than
                                    // home, or at home while the home has BillKouzi 0. A resident
                                    // inside its home while BillKouzi is set waits.
                                    if (si != HumanHome[I] || HumanHome[I] >= 0 && si == HumanHome[I] && (BillKouzi[HumanHome[I]]) == 0)
                                    {
                                        // 自宅以外なら、次の行き先
                                        DebugCode = 723;
                                        // rh and fv become the target map cell, and both must end
                                        // non-negative for a route search to happen. ti marks that
                                        // a meet-up was arranged this tick, which skips the
                                        // ordinary destination choice.
                                        int rh = (-1), fv = -1;
                                        int ti = 0;
                                        int zw = 0;
                                        // Only residents not already tied to a meet (HumanGoMeet
                                        // -1) roll for a meet-up, and only a zero from Rndm(60)
                                        // qualifies.
                                        if (HumanGoMeet[I] == -1 && Rndm(60) == 0)
                                        {
                                            zw = 1;
                                        }
                                        DebugCode = 724;
                                        // The first member of a Gyoretu group cannot start a
                                        // meet-up here. It can still be picked as a partner by
                                        // another resident's attempt below.
                                        if (HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)(I) && zw == 1)
                                        {
                                            zw = 0;
                                        }
                                        // Besides winning the roll, the initiator must be off its
                                        // cool-down, have a home and have no HumanNextBill already
                                        // set.
                                        if (zw == 1 && HumanMeetWait[I] == 0 && HumanHome[I] >= 0 && HumanNextBill[I] == -1)
                                        {
                                            // たまに知り合いを誘いに行く
                                            DebugCode = 725;
                                            ii = -1;
                                            int io = 0;
                                            // bm collects candidate halls: enabled, BillKouzi 0,
                                            // not already hosting a meet (BillMeet 0) and of
                                            // KentikuMode 10. io counts them, and one is drawn at
                                            // random just below.
                                            int[] bm = new int[BillEnabled.Length];
                                            for (int I2 = 0; I2 < BillMax; I2++)
                                            {
                                                if (BillEnabled[I2] > 0 && BillKouzi[I2] == 0 && BillMeet[I2] == 0 && (KentikuMode[BillKentiku[I2]]) == 10)
                                                {
                                                    // 集会所のみ
                                                    bm[io++] = I2;
                                                }
                                            }
                                            int rx = 0;
                                            int sm = 0;
                                            if (io > 0)
                                            {
                                                ii = bm[(Rndm(io))];
                                            }
                                            // MeetIndex is a shared field. It takes the first free
                                            // slot (MeetEnabled 0), or stays -1 when every slot is
                                            // busy.
                                            MeetIndex = -1;
                                            for (int I2 = 0; I2 < MeetEnabled.Length; I2++)
                                            {
                                                if (MeetEnabled[I2] == 0)
                                                {
                                                    MeetIndex = I2;
                                                    break;
                                                }
                                            }
                                            DebugCode = 726;
                                            // Both a hall and a free slot are needed. Otherwise
                                            // the attempt ends with a 150-tick cool-down and ii
                                            // back at -1.
                                            if (MeetIndex >= 0 && ii >= 0)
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
                                                if (pm < 0 && (HumanRoadMode(I)) == 1)
                                                {
                                                    // 変則で像が通れるところ
                                                    pm = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[I]], BillPointY[HumanHome[I]], 0, 0, 1);
                                                }
                                                if (wu < 0 && (HumanRoadMode(I)) == 1)
                                                {
                                                    wu = SerchRoad(I, HumanX[I] / 600, HumanY[I] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 1);
                                                }
                                                // A result larger than every one of the four
                                                // SubHumanWalk limits for this resident is treated
                                                // as no route. Example: limits 8, 12, 20 and 30
                                                // reject 31 but accept 25.
                                                if (pm >= 0 && pm > SubHumanWalk(I, 0) && pm > SubHumanWalk(I, 1) && pm > SubHumanWalk(I, 2) && pm > SubHumanWalk(I, 3))
                                                {
                                                    pm = -1;
                                                }
                                                if (wu >= 0 && wu > SubHumanWalk(I, 0) && wu > SubHumanWalk(I, 1) && wu > SubHumanWalk(I, 2) && wu > SubHumanWalk(I, 3))
                                                {
                                                    wu = -1;
                                                }
                                                // ue is the number of participants wanted, the
                                                // initiator included. The partner loop therefore
                                                // runs ue - 1 = 1 time, and a meet forms only when
                                                // exactly two people are listed.
                                                int ue = 2;
                                                if (wu >= 0 && pm >= 0)
                                                {
                                                    // The slot's arrival list and participant list are
                                                    // wiped before reuse, so entries left from an
                                                    // earlier meet in this slot cannot carry over.
                                                    MeetHumanNow[MeetIndex] = (short)(0);
                                                    for (int I2 = 0; I2 < MeetHumanNowList[MeetIndex].Length; I2++)
                                                    {
                                                        MeetHumanNowList[MeetIndex][I2] = (short)(0);
                                                    }
                                                    MeetHumanMax[MeetIndex] = (short)(0);
                                                    for (int I2 = 0; I2 < MeetHumanMaxList[MeetIndex].Length; I2++)
                                                    {
                                                        MeetHumanMaxList[MeetIndex][I2] = (short)(0);
                                                    }
                                                    // 次の集合場所へ
                                                    MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]++] = (short)(I);
                                                    // lw is a snapshot of every enabled resident's
                                                    // HumanGoMeet. A drawn partner is marked in lw
                                                    // rather than in HumanGoMeet, which is only written
                                                    // once the meet is confirmed. That keeps the same
                                                    // partner from being drawn twice while nothing has
                                                    // been committed.
                                                    sbyte[] lw = new sbyte[HumanEnabled.Length];
                                                    for (int I2 = 0; I2 < HumanMax; I2++)
                                                    {
                                                        if (HumanEnabled[I2] > 0)
                                                        {
                                                            lw[I2] = (sbyte)(HumanGoMeet[I2]);
                                                        }
                                                    }
                                                    for (c = 0; c < ue - 1; c++)
                                                    {
                                                        // MeetList is rebuilt on each pass. Every qualifying
                                                        // resident is appended ten times, so all candidates
                                                        // carry the same weight in the draw.
                                                        MeetListMax = 0;
                                                        for (int I2 = 0; I2 < HumanMax; I2++)
                                                        {
                                                            if (HumanEnabled[I2] > 0 && HumanGoMeet[I2] == -1)
                                                            {
                                                                // A partner qualifies when it is idle with no
                                                                // HumanNextBill, or past 20 ticks in mode 6, or in
                                                                // mode 2 at its own home. It must also have a home
                                                                // and be either free or the first member of its
                                                                // group.
                                                                if (HumanMode[I2] == 0 && HumanNextBill[I2] == -1 || (HumanMode[I2] == 6 && HumanTime[I2] > 20 || HumanMode[I2] == 2 && HumanHome[I2] == HumanBill[I2]))
                                                                {
                                                                    if (HumanHome[I2] >= 0)
                                                                    {
                                                                        if (HumanGyoretu[I2] == -1 || HumanGyoretu[I2] >= 0 && GyoretuHuman[HumanGyoretu[I2]][0] == (short)(I2))
                                                                        {
                                                                            int zo = 0;
                                                                            // The initiator itself is left out, and so is anyone
                                                                            // already marked in lw, whether by an earlier meet
                                                                            // or by this one.
                                                                            if (I2 != I && lw[I2] == -1)
                                                                            {
                                                                                // まだ集合中でない
                                                                                zo = 10;
                                                                                for (int qw = 0; qw < zo; qw++)
                                                                                {
                                                                                    MeetList[MeetListMax++] = (short)(I2);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (MeetListMax > 0)
                                                        {
                                                            // One candidate is drawn and checked the same way as
                                                            // the initiator. It needs a route from the hall to
                                                            // its home and from its position to the hall, both
                                                            // within its SubHumanWalk limits, with the
                                                            // HumanRoadMode fallback.
                                                            int ye = MeetList[(Rndm(MeetListMax))];
                                                            int sd = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[ye]], BillPointY[HumanHome[ye]], 0, 0, 0);
                                                            int sr = SerchRoad(I, HumanX[ye] / 600, HumanY[ye] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 0);
                                                            if (sd < 0 && (HumanRoadMode(ye)) == 1)
                                                            {
                                                                // 変則で像が通れるところ
                                                                sd = SerchRoad(I, BillPointX[ii], BillPointY[ii], BillPointX[HumanHome[ye]], BillPointY[HumanHome[ye]], 0, 0, 1);
                                                            }
                                                            if (sr < 0 && (HumanRoadMode(ye)) == 1)
                                                            {
                                                                // 変則で像が通れるところ
                                                                sr = SerchRoad(I, HumanX[ye] / 600, HumanY[ye] / 600, BillPointX[ii], BillPointY[ii], 0, 0, 1);
                                                            }
                                                            if (sd >= 0 && sd > SubHumanWalk(ye, 0) && sd > SubHumanWalk(ye, 1) && sd > SubHumanWalk(ye, 2) && sd > SubHumanWalk(ye, 3))
                                                            {
                                                                sd = -1;
                                                            }
                                                            if (sr >= 0 && sr > SubHumanWalk(ye, 0) && sr > SubHumanWalk(ye, 1) && sr > SubHumanWalk(ye, 2) && sr > SubHumanWalk(ye, 3))
                                                            {
                                                                sr = -1;
                                                            }
                                                            // A reachable partner is marked in lw and appended
                                                            // to the participant list. An unreachable one ends
                                                            // the loop, leaving the list short, so the meet is
                                                            // abandoned below.
                                                            if (sr >= 0 && sd >= 0)
                                                            {
                                                                lw[ye] = (sbyte)(MeetIndex);
                                                                MeetHumanMaxList[MeetIndex][MeetHumanMax[MeetIndex]] = (short)(ye);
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
                                                    if (MeetHumanMax[MeetIndex] == ue)
                                                    {
                                                        MeetEnabled[MeetIndex] = (sbyte)(1);
                                                        MeetMode[MeetIndex] = (short)(0);
                                                        MeetTime[MeetIndex] = (short)(0);
                                                        MeetFirstTime[MeetIndex] = (short)(0);
                                                        for (int I2 = 0; I2 < MeetHumanMax[MeetIndex]; I2++)
                                                        {
                                                            HumanGoMeet[MeetHumanMaxList[MeetIndex][I2]] = (short)(MeetIndex);
                                                            HumanMeetHost[MeetHumanMaxList[MeetIndex][I2]] = (sbyte)(I2 + 1);
                                                        }
                                                        MeetBill[MeetIndex] = ii;
                                                        BillMeet[ii] = (short)(1);
                                                        MeetNextKigae[MeetIndex] = (sbyte)(0);
                                                        rh = rx;
                                                        fv = sm;
                                                        // ti = 1 makes the initiator skip the random
                                                        // destination choice. ii still holds the hall, so
                                                        // the route search below leads there.
                                                        ti = 1;
                                                    }
                                                    else
                                                    {
                                                        // A failed partner search costs a 200-tick
                                                        // cool-down, longer than the 150 used when no hall,
                                                        // no free slot or no route for the initiator exists.
                                                        HumanMeetWait[I] = (short)(200);
                                                        ii = -1;
                                                    }
                                                }
                                                else
                                                {
                                                    ii = -1;
                                                    HumanMeetWait[I] = (short)(150);
                                                }
                                            }
                                            else
                                            {
                                                ii = -1;
                                                HumanMeetWait[I] = (short)(150);
                                            }
                                        }
                                        DebugCode = 727;
                                        int iu = 0;
                                        // The ordinary destination choice runs only when no meet
                                        // was just arranged and the resident is not tied to one.
                                        if (ti == 0 && HumanGoMeet[I] == -1)
                                        {
                                            DebugCode = 730;
                                            // ra sets the odds of leaving: 55, lowered by a
                                            // seventh of each of ZyuminParaNow_ values 2 and 3,
                                            // and never below 35. Example: values 70 and 35 give
                                            // 55 - 10 - 5 = 40, so the trip starts when Rndm(40)
                                            // returns 0.
                                            int ra = 55;
                                            ra -= (ZyuminParaNow_(HumanZyumin[I], 2)) / 7;
                                            ra -= (ZyuminParaNow_(HumanZyumin[I], 3)) / 7;
                                            if (ra < 35)
                                            {
                                                ra = 35;
                                            }
                                            // A HumanNextBill that is already set always forces a
                                            // trip. iu picks the kind of destination: 1 for the
                                            // ordinary list, or 2 for the job list when
                                            // HumanChokin is below 10 plus a third of
                                            // ZyuminParaNow_ value 1 and Rndm(3) gives 0 or 1.
                                            // Example: value 1 at 30 sets the threshold at 20.
                                            if ((Rndm(ra)) == 0 || HumanNextBill[I] >= 0)
                                            {
                                                iu = 1;
                                                if (HumanChokin[I] < 10 + (ZyuminParaNow_(HumanZyumin[I], 1)) / 3 && Rndm(3) <= 1)
                                                {
                                                    iu = 2;
                                                }
                                            }
                                            // A group's first member never uses the iu 2 list. It
                                            // raises event 10 through AddEvent while its
                                            // HumanChokin is 10 or less, or once six or more days
                                            // have passed since the group's RyokoDay.
                                            if (HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)(I))
                                            {
                                                if (iu == 2)
                                                {
                                                    iu = 1;
                                                }
                                                if (HumanChokin[I] <= 10 || TimeDay - RyokoDay[GyoretuRyoko[HumanGyoretu[I]]] >= 6)
                                                {
                                                    AddEvent(10, I, 0);
                                                }
                                            }
                                            // Being anywhere but home overrides the roll with iu
                                            // 3, so the choice after any outing is home. Outside a
                                            // building si is -2, which also counts as away.
                                            if (HumanHome[I] != si)
                                            {
                                                iu = 3;
                                                // 家じゃないなら家に帰る
                                            }
                                            DebugCode = 731;
                                            if (iu >= 1)
                                            {
                                                DebugCode = 732;
                                                // TList is a shared scratch list that is reused
                                                // further down for seat numbers. Here it collects
                                                // candidate building indices and can hold
                                                // duplicates.
                                                TListMax = 0;
                                                for (int I2 = 0; I2 < BillEnabled.Length; I2++)
                                                {
                                                    // 建物をチェック
                                                    if (BillEnabled[I2] == 1 && BillKouzi[I2] == 0 && si != I2 && (KentikuNukemiti[BillKentiku[I2]]) == 0 && BillKaziMode[I2] == 0)
                                                    {
                                                        // A set HumanNextBill replaces the whole list and is
                                                        // consumed. It is only reached once some building
                                                        // has passed the eligibility test above; if none
                                                        // passes, HumanNextBill stays set.
                                                        if (HumanNextBill[I] >= 0)
                                                        {
                                                            TListMax = 0;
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
                                                        if (BillMast[I2] > 0)
                                                        {
                                                            BillMast[I2]--;
                                                            if ((KentikuMode[BillKentiku[I2]]) == 2)
                                                            {
                                                                TListMax = 0;
                                                                TList[TListMax++] = I2;
                                                                break;
                                                            }
                                                        }
                                                        else if (iu == 1)
                                                        {
                                                            // With iu 1 the list holds every eligible
                                                            // KentikuMode 2 building plus the resident's own
                                                            // home.
                                                            if ((KentikuMode[BillKentiku[I2]]) == 2 || HumanHome[I] == I2)
                                                            {
                                                                TList[TListMax++] = I2;
                                                            }
                                                        }
                                                        else if (iu == 2)
                                                        {
                                                            // 街角で遊ぶだけ
                                                            if (HumanJobIndex[I] == 0)
                                                            {
                                                                // With iu 2 the buildings appended depend on
                                                                // HumanJobIndex. Repeated appends weight the draw:
                                                                // for job 0 a KentikuMode 6 building goes in twice,
                                                                // so it is twice as likely as a mode 4 one.
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            // Jobs 1 and 2 append KentikuMode 4 and mode 7
                                                            // buildings once each, so both kinds carry equal
                                                            // weight.
                                                            if (HumanJobIndex[I] == 1)
                                                            {
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if (HumanJobIndex[I] == 2)
                                                            {
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if (HumanJobIndex[I] == 3)
                                                            {
                                                                // Job 3 gives a KentikuMode 4 building three entries
                                                                // and a mode 6 building one, so the first is three
                                                                // times as likely as the second.
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 6)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                            if (HumanJobIndex[I] == 4)
                                                            {
                                                                // Job 4 gives a KentikuMode 4 building three entries
                                                                // and a mode 7 building one.
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 4)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                                if ((KentikuMode[BillKentiku[I2]]) == 7)
                                                                {
                                                                    TList[TListMax++] = I2;
                                                                }
                                                            }
                                                        }
                                                        else if (iu == 3)
                                                        {
                                                            // 家に帰る
                                                            TListMax = 0;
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
                                                if (TListMax > 0)
                                                {
                                                    ii = TList[(Rndm(TListMax))];
                                                }
                                                // Five or more failed route searches in a row hand
                                                // the resident to BackToHome. The counter is cleared
                                                // when a route is accepted below.
                                                if (HumanRoadCancel[I] >= 5)
                                                {
                                                    BackToHome(I);
                                                }
                                            }
                                            // HumanGoTime counts trips to places other than home
                                            // and is cleared when a route home is accepted. The
                                            // third outing in a row therefore forces the
                                            // destination to home, overriding the list.
                                            if (HumanGoTime[I] >= 3)
                                            {
                                                ii = HumanHome[I];
                                                Print(I + " " + ZyuminName[HumanZyumin[I]] + " 3回制限でおうちに返す");
                                            }
                                        }
                                        DebugCode = 734;
                                        // Meet participants after the first (HumanMeetHost 2 or
                                        // more) are sent to the meet's hall whenever they are idle
                                        // or standing in a building. The initiator already holds
                                        // the hall in ii.
                                        if (HumanGoMeet[I] >= 0 && HumanMeetHost[I] >= 2)
                                        {
                                            if (HumanMode[I] == 0 || si >= 0)
                                            {
                                                ii = MeetBill[HumanGoMeet[I]];
                                            }
                                        }
                                        // HumanTanka is reset on every decision and set only for
                                        // buildings whose KentikuHanbai base is positive. It is
                                        // the amount checked against HumanChokin before the trip
                                        // is allowed.
                                        HumanTanka[I] = 0;
                                        if (ii >= 0 && (KentikuHanbai[BillKentiku[ii]][0]) > 0)
                                        {
                                            // mn is drawn from the KentikuHanbai base up to the
                                            // CallHanbai value. Example: base 4 and CallHanbai 9
                                            // give 4 + Rndm(6).
                                            int mn = KentikuHanbai[BillKentiku[ii]][0] + Rndm(CallHanbai(0, ii) - KentikuHanbai[BillKentiku[ii]][0] + 1);
                                            if (HumanGyoretu[I] >= 0)
                                            {
                                                // A group is charged for everyone: the drawn amount
                                                // times the RyokoZyuminMax of its Ryoko, with no job
                                                // additions.
                                                HumanTanka[I] = mn * (RyokoZyuminMax[GyoretuRyoko[HumanGyoretu[I]]]);
                                            }
                                            else
                                            {
                                                // A resident with HumanJobIndex 2 passes through all
                                                // three blocks, so the additions stack. Example: mn
                                                // 6 becomes 8 in the first (6 <= 7), 11 in the
                                                // second (8 > 7) and 15 in the third (11 > 7).
                                                if (HumanJobIndex[I] == 2)
                                                {
                                                    if (mn <= 7)
                                                    {
                                                        mn += 2;
                                                    }
                                                    else
                                                    {
                                                        mn += 3;
                                                    }
                                                }
                                                if (HumanJobIndex[I] == 2)
                                                {
                                                    if (mn <= 7)
                                                    {
                                                        mn += 2;
                                                    }
                                                    else
                                                    {
                                                        mn += 3;
                                                    }
                                                }
                                                if (HumanJobIndex[I] == 2)
                                                {
                                                    if (mn <= 7)
                                                    {
                                                        mn += 3;
                                                    }
                                                    else
                                                    {
                                                        mn += 4;
                                                    }
                                                }
                                                HumanTanka[I] = mn;
                                            }
                                            // When the amount exceeds HumanChokin but HumanChokin
                                            // still covers the base, the amount is lowered to
                                            // HumanChokin. Example: base 4, amount 12 and
                                            // HumanChokin 9 give 9.
                                            if (HumanTanka[I] > HumanChokin[I] && HumanChokin[I] >= (KentikuHanbai[BillKentiku[ii]][0]))
                                            {
                                                HumanTanka[I] = HumanChokin[I];
                                                // 持ちきれない場合、考える
                                            }
                                            // An amount still above HumanChokin means HumanChokin
                                            // is below the base, so the destination is dropped. At
                                            // 2 or less a Rndm(4) roll of 0 shows a bubble and
                                            // counts it in EventCall[27], which stops at 800 and
                                            // raises event 12 at 15, 70, 200 and 600.
                                            if (HumanTanka[I] > HumanChokin[I])
                                            {
                                                if (HumanChokin[I] <= 2 && Rndm(4) == 0)
                                                {
                                                    CallFuki(0, 24, 0, 36, HumanObjec[I]);
                                                    if (EventCall[27] < 800)
                                                    {
                                                        EventCall[27]++;
                                                        if (EventCall[27] == 15 || EventCall[27] == 70 || EventCall[27] == 200 || EventCall[27] == 600)
                                                        {
                                                            AddEvent(12, 3, I);
                                                        }
                                                    }
                                                }
                                                ii = -1;
                                            }
                                        }
                                        // Home upgrades run only for a resident that is not a meet
                                        // participant and is standing in its own home. Every
                                        // branch calls SimChange and clears ii, so no trip starts
                                        // on that decision.
                                        if (HumanMeetHost[I] == 0 && HumanHome[I] >= 0 && si == HumanHome[I])
                                        {
                                            // ef and ed record whether any of the four cells next
                                            // to the home's BillPoint is a MapIndex 1 cell with
                                            // MapData in [40, 60) or [140, 160)
                                            // respectively. They gate the last two upgrade steps.
                                            int ef = 0;
                                            int ed = 0;
                                            int ss = BillPointX[HumanHome[I]];
                                            int sw = BillPointY[HumanHome[I]];
                                            if (MapIndex[ss][sw - 1] == 1 && MapData[ss][sw - 1] >= 40 && MapData[ss][sw - 1] < 60)
                                            {
                                                ef = 1;
                                            }
                                            if (MapIndex[ss + 1][sw] == 1 && MapData[ss + 1][sw] >= 40 && MapData[ss + 1][sw] < 60)
                                            {
                                                ef = 1;
                                            }
                                            if (MapIndex[ss][sw + 1] == 1 && MapData[ss][sw + 1] >= 40 && MapData[ss][sw + 1] < 60)
                                            {
                                                ef = 1;
                                            }
                                            if (MapIndex[ss - 1][sw] == 1 && MapData[ss - 1][sw] >= 40 && MapData[ss - 1][sw] < 60)
                                            {
                                                ef = 1;
                                            }
                                            if (MapIndex[ss][sw - 1] == 1 && MapData[ss][sw - 1] >= 140 && MapData[ss][sw - 1] < 160)
                                            {
                                                ed = 1;
                                            }
                                            if (MapIndex[ss + 1][sw] == 1 && MapData[ss + 1][sw] >= 140 && MapData[ss + 1][sw] < 160)
                                            {
                                                ed = 1;
                                            }
                                            if (MapIndex[ss][sw + 1] == 1 && MapData[ss][sw + 1] >= 140 && MapData[ss][sw + 1] < 160)
                                            {
                                                ed = 1;
                                            }
                                            if (MapIndex[ss - 1][sw] == 1 && MapData[ss - 1][sw] >= 140 && MapData[ss - 1][sw] < 160)
                                            {
                                                ed = 1;
                                            }
                                            // ge is the sum of the resident's first five
                                            // ZyuminJobLevel entries, used as a combined threshold
                                            // below.
                                            int ge = 0;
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
                                            if (HumanChokin[I] >= 25 && (KentikuPoint[BillKentiku[HumanHome[I]]]) == 38)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[24]);
                                                ii = -1;
                                            }
                                            else if (HumanChokin[I] >= 35 && KentikuPoint[BillKentiku[HumanHome[I]]] == 24 && ZyuminJobLevel[HumanZyumin[I]][HumanJobIndex[I]] >= 3)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[99]);
                                                ii = -1;
                                                // NewsTalk[62] makes this news item fire at most
                                                // once across all residents.
                                                if (NewsTalk[62] == 0)
                                                {
                                                    NewsTalk[62] = 1;
                                                    AddEvent(4, 62, I);
                                                }
                                            }
                                            else if (HumanChokin[I] >= 50 && KentikuPoint[BillKentiku[HumanHome[I]]] == 99 && ge >= 6 && ZyuminJobLevel[HumanZyumin[I]][HumanJobIndex[I]] >= 4)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[100]);
                                                ii = -1;
                                            }
                                            else if (HumanChokin[I] >= 54 && KentikuPoint[BillKentiku[HumanHome[I]]] == 100 && ef >= 1 && ge >= 13)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[75]);
                                                ii = -1;
                                            }
                                            else if (HumanChokin[I] >= 70 && KentikuPoint[BillKentiku[HumanHome[I]]] == 75 && ge >= 25 && ed >= 1)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[77]);
                                                ii = -1;
                                            }
                                            // These checks are independent of the chain and of
                                            // each other. A resident whose ZyuminPoint is 81 to 85
                                            // has its home switched to a fixed KentikuPoint
                                            // whenever it differs, even on a decision where a
                                            // chain step already ran.
                                            if (HumanChokin[I] >= 0 && (ZyuminPoint[HumanZyumin[I]]) == 81 && (KentikuPoint[BillKentiku[HumanHome[I]]]) != 90)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[90]);
                                                ii = -1;
                                            }
                                            if (HumanChokin[I] >= 0 && (ZyuminPoint[HumanZyumin[I]]) == 82 && (KentikuPoint[BillKentiku[HumanHome[I]]]) != 76)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[76]);
                                                ii = -1;
                                            }
                                            if (HumanChokin[I] >= 0 && (ZyuminPoint[HumanZyumin[I]]) == 83 && (KentikuPoint[BillKentiku[HumanHome[I]]]) != 90)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[90]);
                                                ii = -1;
                                            }
                                            if (HumanChokin[I] >= 0 && (ZyuminPoint[HumanZyumin[I]]) == 84 && (KentikuPoint[BillKentiku[HumanHome[I]]]) != 84)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[84]);
                                                ii = -1;
                                            }
                                            if (HumanChokin[I] >= 0 && (ZyuminPoint[HumanZyumin[I]]) == 85 && (KentikuPoint[BillKentiku[HumanHome[I]]]) != 101)
                                            {
                                                SimChange(HumanHome[I], KentikuPointIndex[101]);
                                                ii = -1;
                                            }
                                        }
                                        // A chosen building supplies the target cell through
                                        // BillPointX and BillPointY.
                                        if (ii >= 0)
                                        {
                                            rh = BillPointX[ii];
                                            fv = BillPointY[ii];
                                        }
                                        DebugCode = 735;
                                        DebugCode = 73500;
                                        DebugCode = 736;
                                        // Nothing more happens unless a target cell is set. With
                                        // ii at -1 and no meet, rh and fv stay at -1.
                                        if (rh >= 0 && fv >= 0)
                                        {
                                            DebugCode = 737;
                                            // HumanLastPX and HumanLastPY at (0, 0) mean unset,
                                            // and unset is replaced by the current position. A
                                            // resident that entered a building routes from the
                                            // final waypoint recorded on entry. Both values are
                                            // zeroed again once the route is accepted.
                                            if (HumanLastPX[I] == 0 && HumanLastPY[I] == 0)
                                            {
                                                HumanLastPX[I] = HumanX[I];
                                                HumanLastPY[I] = HumanY[I];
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
                                                if (!(ii >= 0 && (HumanHome[I] == ii || (KentikuMode[BillKentiku[ii]]) == 10)))
                                                {
                                                    lp = -2;
                                                    // 大回りすぎ
                                                }
                                            }
                                            DebugCode = 745;
                                            // On success the per-trip state is reset and mode 1
                                            // starts the walk. On failure the attempt counts
                                            // towards the five-failure fallback and pauses the
                                            // resident for 50 ticks.
                                            if (lp >= 0)
                                            {
                                                DebugCode = 740;
                                                if (si >= 0)
                                                {
                                                    // 行く場所は施設前
                                                    if (HumanHome[I] == si && BillKaziMode[si] > 0)
                                                    {
                                                        // Leaving a home that has BillKaziMode set shows one
                                                        // of two bubbles, chosen by Rndm(2).
                                                        if ((Rndm(2)) == 0)
                                                        {
                                                            // 家の前で商売してる場合
                                                            CallFuki(0, 5, 0, 50, HumanObjec[I]);
                                                        }
                                                        else
                                                        {
                                                            // 家の前で商売してる場合
                                                            CallFuki(0, 6, 0, 50, HumanObjec[I]);
                                                        }
                                                    }
                                                }
                                                // CallHumanNarabuUp runs before the new route fields
                                                // are written, while HumanBill and the queue fields
                                                // still describe the previous trip.
                                                CallHumanNarabuUp(I);
                                                HumanRoadCancel[I] = 0;
                                                HumanBackTime[I] = 0;
                                                HumanWalkLong[I] = 0;
                                                HumanGoalLong[I] = (short)(lp);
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
                                                if (HumanPMax[I] >= 3 && HumanGoalLong[I] >= 6 && HumanCarIndex[I] == 0)
                                                {
                                                    // 自転車か
                                                    if (HumanHaveCar[I][1] == 1 || HumanHaveCar[I][2] == 1)
                                                    {
                                                        if (lp >= (SubHumanWalk(I, 0)) || Rndm(3) <= 0)
                                                        {
                                                            HumanCarYoyaku[I] = (sbyte)(1);
                                                            if (HumanHaveCar[I][2] == 1)
                                                            {
                                                                HumanCarYoyaku[I] = (sbyte)(5);
                                                            }
                                                        }
                                                    }
                                                    if (HumanHaveCar[I][3] == 1)
                                                    {
                                                        if (lp >= (SubHumanWalk(I, 1)) || Rndm(4) <= 0)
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
                                                if (ii >= 0)
                                                {
                                                    if ((KentikuPoint[BillKentiku[ii]]) == 50)
                                                    {
                                                        // レース場
                                                        HumanCarIndex[I] = (sbyte)(4);
                                                        HumanCarYoyaku[I] = (sbyte)(0);
                                                    }
                                                    if ((KentikuMode[BillKentiku[ii]]) == 4)
                                                    {
                                                        // 店なら車で
                                                        HumanCarIndex[I] = (sbyte)(3);
                                                        HumanCarYoyaku[I] = (sbyte)(0);
                                                    }
                                                }
                                                // This feeds the three-outing limit above.
                                                if (ii == HumanHome[I])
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
                                                HumanBill[I] = (short)(ii);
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
                        if (HumanMode[I] == 1)
                        {
                            DebugCode = 20;
                            // ap is 1 on both branches, so the stepping code further down runs on
                            // every mode 1 tick.
                            int ap = 1;
                            // oi is the arrival radius: HumanWidthDistan normally, and
                            // HumanCarDistan for HumanCarIndex 5 and 6, whose steps are longer.
                            int oi = HumanWidthDistan;
                            if (HumanCarIndex[I] == 5)
                            {
                                oi = HumanCarDistan;
                            }
                            if (HumanCarIndex[I] == 6)
                            {
                                oi = HumanCarDistan;
                            }
                            // Within the radius the resident snaps exactly onto the waypoint, and
                            // any animation progress restarts from 0.
                            if ((Distan(HumanX[I], HumanY[I], HumanPX[I][HumanPNow[I]], HumanPY[I][HumanPNow[I]])) <= oi)
                            {
                                HumanX[I] = (short)HumanPX[I][HumanPNow[I]];
                                HumanY[I] = (short)HumanPY[I][HumanPNow[I]];
                                HumanTempAnime[I] = 0;
                                int gu = 0;
                                // ここで自転車乗り捨て
                                if (HumanPNow[I] == 0 && HumanCarYoyaku[I] > 0)
                                {
                                    // Reaching the first waypoint with a vehicle reserved sets
                                    // HumanChangeTime to 1. That halts decisions and movement
                                    // while it is non-zero.
                                    HumanChangeTime[I] = (sbyte)(1);
                                }
                                // At the second-to-last waypoint the resident leaves any vehicle
                                // other than 2, 3 and 4 unless the cell is MapIndex 2, then joins
                                // the building's line.
                                if (gu == 0 && HumanPNow[I] == HumanPMax[I] - 2)
                                {
                                    if (HumanCarIndex[I] > 0 && MapIndex[HumanX[I] / 600][HumanY[I] / 600] != 2 && HumanCarIndex[I] != 2 && HumanCarIndex[I] != 3 && HumanCarIndex[I] != 4)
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
                                    if (HumanBill[I] >= 0 && HumanNarabuNon[I] == 0)
                                    {
                                        // 企画が早く始まる可能性を残す/店員は列を作らない
                                        if (HumanNarabuLock[I] == 0)
                                        {
                                            HumanNarabuIndex[I] = (sbyte)(BillWaitMax[HumanBill[I]]);
                                            BillWaitMax[HumanBill[I]]++;
                                            HumanBillWaitCount[I] = (sbyte)(1);
                                        }
                                        HumanPNow[I] = (sbyte)(HumanPMax[I] - 2);
                                        HumanNarabuLock[I] = (sbyte)(1);
                                    }
                                    else
                                    {
                                        HumanNarabuIndex[I] = (sbyte)(0);
                                        HumanPNow[I] = (sbyte)(HumanPMax[I] - 2);
                                        HumanNarabuLock[I] = (sbyte)(2);
                                    }
                                }
                                // Lock 1 keeps HumanPNow still, while locks 0 and 2 advance it,
                                // never past HumanPMax.
                                if (gu == 0)
                                {
                                    // 企画実行中はストップ
                                    if (HumanNarabuLock[I] == 0 || HumanNarabuLock[I] == 2)
                                    {
                                        if (HumanPNow[I] < HumanPMax[I])
                                        {
                                            HumanPNow[I]++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ap = 1;
                            }
                            DebugCode = 22;
                            // A queued resident enters once its ticket is below the building's
                            // BillInMax, or when BillInMax is 0. It then heads for the last
                            // waypoint with lock 2.
                            if (HumanBill[I] >= 0 && HumanNarabuLock[I] == 1)
                            {
                                int sq = 1;
                                if (HumanBill[I] >= 0)
                                {
                                    sq = BillInMax[HumanBill[I]];
                                }
                                if (HumanNarabuIndex[I] < sq || (BillInMax[HumanBill[I]]) == 0)
                                {
                                    // 店員は列待ちなし
                                    HumanNarabuLock[I] = (sbyte)(2);
                                    HumanPNow[I] = (sbyte)(HumanPMax[I] - 1);
                                }
                                else
                                {
                                    // 列の途中の座標に移動
                                    sbyte[] lr = new sbyte[]{0, 9, 9, 0, -9, -9, 0, 9};
                                    // Otherwise it stands at an offset from the last waypoint. lr
                                    // and lm give the sideways and outward steps for each place
                                    // behind the BillInMax entrants.
                                    sbyte[] lm = new sbyte[]{21, 21, 27, 27, 27, 33, 33, 33};
                                    sbyte sideStep = (sbyte)(0);
                                    sbyte outStep = (sbyte)(0);
                                    // A ticket more than the table length past the start shares
                                    // the last spot.
                                    if (HumanNarabuIndex[I] > lr.Length)
                                    {
                                        sideStep = (lr[(lr.Length - 1)]);
                                        outStep = (lm[(lm.Length - 1)]);
                                    }
                                    else
                                    {
                                        sideStep = (lr[(HumanNarabuIndex[I] - sq)]);
                                        outStep = (lm[(HumanNarabuIndex[I] - sq)]);
                                    }
                                    sbyte ak = 0;
                                    sbyte mr = 0;
                                    // HumanNarabuDirec 1 to 4 turns the (sideways, outward) pair
                                    // by quarter turns. Any other value leaves both at 0, which
                                    // places the resident on the last waypoint.
                                    if (HumanNarabuDirec[I] == 1)
                                    {
                                        ak = (sbyte)(sideStep);
                                        mr = (sbyte)(-outStep);
                                    }
                                    if (HumanNarabuDirec[I] == 2)
                                    {
                                        ak = (sbyte)(outStep);
                                        mr = (sbyte)(-sideStep);
                                    }
                                    if (HumanNarabuDirec[I] == 3)
                                    {
                                        ak = (sbyte)(sideStep);
                                        mr = (sbyte)(outStep);
                                    }
                                    if (HumanNarabuDirec[I] == 4)
                                    {
                                        ak = (sbyte)(-outStep);
                                        mr = (sbyte)(-sideStep);
                                    }
                                    sideStep = (sbyte)(ak);
                                    outStep = (sbyte)(mr);
                                    // The spot replaces the current waypoint, so the ordinary
                                    // stepping walks the resident there. Example: BillInMax 2,
                                    // ticket 3 and direction 1 read entry 1, (9, 21), turned into
                                    // (9, -21). The spot is therefore the last waypoint plus (180,
                                    // -420).
                                    HumanPX[I][HumanPNow[I]] = (short)(HumanPX[I][HumanPMax[I] - 1] + sideStep * 20);
                                    HumanPY[I][HumanPNow[I]] = (short)(HumanPY[I][HumanPMax[I] - 1] + outStep * 20);
                                    // If no other enabled resident of the same building holds the
                                    // ticket just ahead, this resident moves up one place. Only
                                    // one place is gained per tick, so a gap of several closes
                                    // over several ticks.
                                    int hc = 0;
                                    for (int I2 = 0; I2 < HumanMax; I2++)
                                    {
                                        if (HumanBill[I2] == HumanBill[I] && HumanNarabuIndex[I] - 1 == HumanNarabuIndex[I2] && I != I2 && HumanEnabled[I2] == 1)
                                        {
                                            hc = 1;
                                        }
                                    }
                                    if (hc == 0)
                                    {
                                        HumanNarabuIndex[I]--;
                                        Print("前に人がいなかったので削除 " + HumanNarabuIndex[I]);
                                    }
                                }
                            }
                            DebugCode = 23;
                            // Lock 2 means the resident is heading for, or standing at, the final
                            // waypoint inside the building.
                            if (HumanNarabuLock[I] == 2)
                            {
                                DebugCode = 230;
                                // The first tick in this state, while HumanLastPX and HumanLastPY
                                // are still unset, registers the resident. BillInNow rises unless
                                // HumanNarabuNon is set, a seat is taken, and HumanAction runs
                                // once.
                                if (HumanPMax[I] > 0 && HumanLastPX[I] == 0 && HumanLastPY[I] == 0)
                                {
                                    HumanLastPX[I] = (short)HumanPX[I][HumanPMax[I] - 1];
                                    HumanLastPY[I] = (short)HumanPY[I][HumanPMax[I] - 1];
                                    if (HumanBill[I] >= 0)
                                    {
                                        if (HumanNarabuNon[I] == 0)
                                        {
                                            BillInNow[HumanBill[I]]++;
                                        }
                                        // Seats are found with TList as a marker table. Entry 0 is
                                        // always taken, every other registered resident of this
                                        // building marks its HumanBillMax, and the first unmarked
                                        // index becomes this resident's seat. Example: seats 1 and
                                        // 3 taken give seat 2.
                                        for (int I2 = 0; I2 < 32; I2++)
                                        {
                                            TList[I2] = 0;
                                        }
                                        TList[0] = 1;
                                        // 配列０は無効
                                        for (int I2 = 0; I2 < HumanMax; I2++)
                                        {
                                            if (HumanEnabled[I2] > 0 && HumanBill[I] == HumanBill[I2] && I != I2)
                                            {
                                                if (HumanLastPX[I2] != 0 || HumanLastPY[I2] != 0)
                                                {
                                                    TList[HumanBillMax[I2]] = 1;
                                                }
                                            }
                                        }
                                        for (int I2 = 0; I2 < TList.Length; I2++)
                                        {
                                            if (TList[I2] == 0)
                                            {
                                                HumanBillMax[I] = (short)(I2);
                                                break;
                                            }
                                        }
                                        HumanAction(I);
                                        // Meet participants end at offsets from the door point:
                                        // the initiator is shifted by (0, 100) and later
                                        // participants by (200, -100), so they do not stand on one
                                        // spot.
                                        if (HumanMeetHost[I] == 1)
                                        {
                                            HumanPX[I][HumanPMax[I] - 1] = HumanPX[I][HumanPMax[I] - 1] - 50 + 50;
                                            HumanPY[I][HumanPMax[I] - 1] = HumanPY[I][HumanPMax[I] - 1] + 50 + 50;
                                        }
                                        else if (HumanMeetHost[I] >= 2)
                                        {
                                            HumanPX[I][HumanPMax[I] - 1] = HumanPX[I][HumanPMax[I] - 1] + 150 + 50;
                                            HumanPY[I][HumanPMax[I] - 1] = HumanPY[I][HumanPMax[I] - 1] - 150 + 50;
                                        }
                                    }
                                }
                                DebugCode = 234;
                                // At the end of the path the resident is placed on the final
                                // waypoint, and its next mode is chosen by where it has arrived.
                                if (HumanPNow[I] >= HumanPMax[I])
                                {
                                    HumanTempAnime[I] = 0;
                                    if (HumanPMax[I] > 0)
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
                                    if (HumanGoMeet[I] >= 0)
                                    {
                                        if ((MeetFirstTime[HumanGoMeet[I]]) == 0)
                                        {
                                            MeetFirstTime[HumanGoMeet[I]] = (short)(1);
                                        }
                                        MeetHumanNowList[HumanGoMeet[I]][MeetHumanNow[HumanGoMeet[I]]++] = (short)(I);
                                        if ((MeetHumanNow[HumanGoMeet[I]]) == (MeetHumanMax[HumanGoMeet[I]]))
                                        {
                                            MeetTime[HumanGoMeet[I]] = (short)(1);
                                            int ok = 0;
                                            int pp = Rndm(20);
                                            if (pp <= 0)
                                            {
                                                ok = 4;
                                            }
                                            else if (pp <= 6)
                                            {
                                                ok = 46;
                                            }
                                            else if (pp <= 12)
                                            {
                                                ok = 47;
                                            }
                                            else
                                            {
                                                ok = 1;
                                            }
                                            CallFuki(0, ok, 0, 50, HumanObjec[I]);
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
                                    if (HumanBill[I] >= 0)
                                    {
                                        if (HumanMeetHost[I] >= 1)
                                        {
                                            HumanMode[I] = (sbyte)(4);
                                        }
                                        else if (HumanHome[I] == HumanBill[I])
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
                            CheckGetOff(I);
                            if (ap == 1)
                            {
                                // A step is taken only while the resident is off the current
                                // waypoint. HumanWalkLong counts the steps taken since the route
                                // was accepted.
                                if (HumanX[I] != HumanPX[I][HumanPNow[I]] || HumanY[I] != HumanPY[I][HumanPNow[I]])
                                {
                                    int md = Atan2(HumanX[I], HumanY[I], HumanPX[I][HumanPNow[I]], HumanPY[I][HumanPNow[I]]);
                                    HumanWalkLong[I]++;
                                    if (HumanWalkLong[I] == 1)
                                    {
                                        HumanDegree[I] = (short)(md);
                                    }
                                    // 次座標の延長線上を回転
                                    int jb = (HumanDegree[I] + 360) % 360;
                                    int dh = (md + 360) % 360;
                                    int jc = 0;
                                    if (jb < dh)
                                    {
                                        jb += 360;
                                        jc = jb - dh;
                                    }
                                    if (jb > dh)
                                    {
                                        dh += 360;
                                        jc = dh - jb;
                                    }
                                    int js = 0;
                                    int hr = HumanDegree[I];
                                    int wx = 0;
                                    if (jc < 180)
                                    {
                                        js = jc / 3;
                                        if (js >= HumanRange)
                                        {
                                            js = HumanRange;
                                        }
                                        hr = hr + js;
                                    }
                                    else
                                    {
                                        js = (360 - jc) / 3;
                                        if (js >= HumanRange)
                                        {
                                            js = HumanRange;
                                        }
                                        wx = 0 - js;
                                    }
                                    hr = hr + wx;
                                    if (hr < 0 - 90)
                                    {
                                        hr += 360;
                                    }
                                    else if (hr >= 270)
                                    {
                                        hr -= 360;
                                    }
                                    // HumanDegree ends as the exact bearing md from Atan2. That
                                    // value sets both the step direction and the facing frame.
                                    HumanDegree[I] = (short)(md);
                                    // on is the step length as a percentage of the trig table
                                    // values: 15 on foot, 20 for a group member that is not first,
                                    // 23 for HumanCarIndex 5 and 30 for 6.
                                    int on = (15);
                                    if (HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] != (short)(I))
                                    {
                                        on = (20);
                                    }
                                    // HumanCarCount counts moving ticks and is capped at 20.
                                    HumanCarCount[I]++;
                                    if (HumanCarCount[I] > 20)
                                    {
                                        HumanCarCount[I] = (sbyte)(20);
                                    }
                                    if (HumanCarIndex[I] == 5)
                                    {
                                        // 自転車
                                        on = (23);
                                    }
                                    if (HumanCarIndex[I] == 6)
                                    {
                                        // バイク
                                        on = (30);
                                    }
                                    // sintbl and costbl cover a full turn in 240 entries of 1.5
                                    // degrees each. The index adds 90 to the bearing and 360 to
                                    // keep it positive. Example: bearing 0 gives (0 + 90 + 360) *
                                    // 2 / 3 = 300, and 300 % 240 = 60.
                                    int om = sintbl[((HumanDegree[I] + 90 + 360) * 2 / 3 % 240)] * on / 100;
                                    int oz = costbl[((HumanDegree[I] + 90 + 360) * 2 / 3 % 240)] * on / 100;
                                    // Exact step values of 38, -38, 51 and -51 are replaced. The
                                    // position is first truncated to a multiple of
                                    // 40 or 50, then 38 becomes
                                    // 40, -38 becomes -40 and ±51 becomes ±50.
                                    if (om == 38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        om = 40;
                                    }
                                    if (om == -38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        om = -40;
                                    }
                                    if (oz == 38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        oz = 40;
                                    }
                                    if (oz == -38)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / 40 * 40);
                                        HumanY[I] = (short)(HumanY[I] / 40 * 40);
                                        oz = -40;
                                    }
                                    if (om == 51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        om = 50;
                                    }
                                    if (om == -51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        om = (-50);
                                    }
                                    if (oz == 51)
                                    {
                                        HumanX[I] = (short)(HumanX[I] / (50) * 50);
                                        HumanY[I] = (short)(HumanY[I] / (50) * 50);
                                        oz = 50;
                                    }
                                    if (oz == -51)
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
                                            if ((KentikuPoint[BillKentiku[ih]]) == 21)
                                            {
                                                // 交馬所
                                                int kn = 2;
                                                CallFuki(4, 0, kn, 0, BillObjec[ih]);
                                                BillRieki[ih] += kn;
                                                BillRaikyaku[ih]++;
                                                Calcu(kn, KentikuFormX[BillKentiku[ih]]);
                                                HumanChokin[I] -= kn;
                                            }
                                        }
                                    }
                                    HumanX[I] += (short)(om);
                                    HumanY[I] += (short)(oz);
                                    mv = 1;
                                }
                            }
                            // HumanTempAnime loops from 0 to 47 (4 * 12), and the frame is
                            // WalkAnime[HumanTempAnime / 4 % 4]. Each walk frame therefore lasts
                            // four ticks.
                            if (mv == 1)
                            {
                                // テンポラリのアニメーションを動かす
                                HumanTempAnime[I]++;
                                int xv = 4;
                                if (HumanTempAnime[I] >= xv * 12)
                                {
                                    HumanTempAnime[I] = 0;
                                }
                                // The facing term (360 - HumanDegree + 135) % 360 / 90 * 3 gives
                                // 0, 3, 6 or 9, three frames per direction, added to a base for
                                // each vehicle. Example: bearing 0 gives 495 % 360 = 135 and 135 /
                                // 90 = 1, so 3.
                                if (HumanCarIndex[I] > 0)
                                {
                                    if (HumanCarIndex[I] == 1)
                                    {
                                        HumanAnime[I] = (short)(100 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if (HumanCarIndex[I] == 2)
                                    {
                                        HumanAnime[I] = (short)(120 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if (HumanCarIndex[I] == 3)
                                    {
                                        HumanAnime[I] = (short)(140 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if (HumanCarIndex[I] == 4)
                                    {
                                        HumanAnime[I] = (short)(270 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if (HumanCarIndex[I] == 5)
                                    {
                                        HumanAnime[I] = (short)(160 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                    }
                                    else if (HumanCarIndex[I] == 6)
                                    {
                                        // HumanCarIndex 6 uses base 290 with two frames per
                                        // direction, so its facing term steps by 2 instead of 3.
                                        HumanAnime[I] = (short)(290 + HumanTempAnime[I] / xv % 2 + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 2);
                                    }
                                }
                                else if (si >= 0 && (KentikuPoint[BillKentiku[si]]) == 44)
                                {
                                    // ものすごく例外的な処理だ・・
                                    HumanAnime[I] = (short)(16 + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 1);
                                }
                                else
                                {
                                    HumanAnime[I] = (short)(0 + WalkAnime[HumanTempAnime[I] / xv % 4] + (360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                                }
                            }
                            else
                            {
                                // A resident that did not step shows the first frame for its
                                // facing.
                                HumanAnime[I] = (short)((360 - HumanDegree[I] + 90 + 45) % 360 / 90 * 3);
                            }
                        }
                        DebugCode = 3;
                        // Mode 2 hands control to HumanAction every tick. HumanTime counts the
                        // ticks spent, and the partner check above reads it.
                        if (HumanMode[I] == 2)
                        {
                            DebugCode = 30;
                            HumanAction(I);
                            HumanTime[I]++;
                        }
                        DebugCode = 5;
                        // Mode 4 waits at the meet. Once everyone has arrived (MeetTime > 0) the
                        // initiator shows frame 3 and the others frame 6. Before that the frame is
                        // 6, except in ticks 86 to 129 of each 130-tick cycle, which show 3, 6 and
                        // 3 for 14, 15 and 15 ticks.
                        if (HumanMode[I] == 4)
                        {
                            // 企画参加中の人もここへ
                            HumanTime[I]++;
                            if ((MeetTime[HumanGoMeet[I]]) > 0)
                            {
                                if (HumanMeetHost[I] == 1)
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
                            else if (HumanTime[I] % 130 > 85)
                            {
                                if (HumanTime[I] % 130 < 85)
                                {
                                    HumanAnime[I] = 6;
                                }
                                else if (HumanTime[I] % 130 < 100)
                                {
                                    HumanAnime[I] = 3;
                                }
                                else if (HumanTime[I] % 130 < 115)
                                {
                                    HumanAnime[I] = 6;
                                }
                                else if (HumanTime[I] % 130 < 130)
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
                            if ((MeetTime[HumanGoMeet[I]]) == 0 && HumanTime[I] > 200)
                            {
                                MeetTime[HumanGoMeet[I]] = (short)(999);
                                // キャンセル
                                Print("集合キャンセル");
                            }
                        }
                        // Mode 6 alternates frames 3 and 6 every 15 ticks. After 20 ticks, the
                        // decision block above may send the resident elsewhere.
                        if (HumanMode[I] == 6)
                        {
                            // 車屋にいる人（アニメーションのみ）
                            HumanTime[I]++;
                            if (HumanTime[I] % 60 < 15)
                            {
                                HumanAnime[I] = (3);
                            }
                            else if (HumanTime[I] % 60 < 30)
                            {
                                HumanAnime[I] = (6);
                            }
                            else if (HumanTime[I] % 60 < 45)
                            {
                                HumanAnime[I] = (3);
                            }
                            else if (HumanTime[I] % 60 < 60)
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
                        for (int I2 = 0; I2 < (HumanAverageX[0].Length) - 1; I2++)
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
                            for (int I2 = 0; I2 < (HumanAverageX[0].Length) - 1; I2++)
                            {
                                HumanAverageX[I][I2] = HumanAverageX[I][HumanAverageX[0].Length - 1];
                                HumanAverageY[I][I2] = HumanAverageY[I][HumanAverageX[0].Length - 1];
                            }
                        }
                        // The drawn position is the mean of the history, which smooths each step.
                        // HumanZX and HumanZY override it whenever either is non-zero.
                        int pt = 0;
                        int sb = 0;
                        for (int I2 = 0; I2 < (HumanAverageX[0].Length); I2++)
                        {
                            pt += HumanAverageX[I][I2];
                            sb += HumanAverageY[I][I2];
                        }
                        pt /= HumanAverageX[0].Length;
                        sb /= HumanAverageY[0].Length;
                        if (HumanZX[I] == 0 && HumanZY[I] == 0)
                        {
                            ObjecX[HumanObjec[I]] = (short)(pt);
                            ObjecY[HumanObjec[I]] = (short)(sb);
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
                    if (HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] == (short)(I))
                    {
                        // トップ
                        if (!((HumanMode[I] == 2 || HumanMode[I] == 4) && (HumanHome[I] != HumanBill[I] && HumanBill[I] >= 0 && (KentikuLook[BillKentiku[HumanBill[I]]]) == 1) || HumanBill[I] >= 0 && HumanNarabuIndex[I] > KentikuInMax[BillKentiku[HumanBill[I]]] - 1))
                        {
                            for (int I2 = (GyoretuX[0].Length) - 1; I2 > 0; I2--)
                            {
                                GyoretuX[HumanGyoretu[I]][I2] = GyoretuX[HumanGyoretu[I]][I2 - 1];
                                GyoretuY[HumanGyoretu[I]][I2] = GyoretuY[HumanGyoretu[I]][I2 - 1];
                                GyoretuVisible[HumanGyoretu[I]][I2] = GyoretuVisible[HumanGyoretu[I]][I2 - 1];
                            }
                            GyoretuX[HumanGyoretu[I]][0] = HumanX[I];
                            GyoretuY[HumanGyoretu[I]][0] = HumanY[I];
                            GyoretuVisible[HumanGyoretu[I]][0] = ObjecVisible[HumanObjec[I]];
                            for (int I2 = (GyoretuX[0].Length) - 1; I2 > 0; I2--)
                            {
                                GyoretuAnime[HumanGyoretu[I]][I2] = GyoretuAnime[HumanGyoretu[I]][I2 - 1];
                            }
                            GyoretuAnime[HumanGyoretu[I]][0] = HumanAnime[I];
                        }
                    }
                    if (HumanGyoretu[I] >= 0 && GyoretuHuman[HumanGyoretu[I]][0] != (short)(I))
                    {
                        // 先の人数に応じて
                        int dr = 0;
                        // A follower finds its place in GyoretuHuman and reads the trail entry
                        // eight places per slot behind the leader, clamped to the trail's end.
                        // Example: slot 2 reads entry 16.
                        for (int I2 = 0; I2 < (GyoretuHuman[HumanGyoretu[I]].Length); I2++)
                        {
                            // 座標配列の何番目に影響があるのか
                            if ((GyoretuHuman[HumanGyoretu[I]][I2]) == I)
                            {
                                dr = I2;
                            }
                        }
                        int fh = dr * 8;
                        if (fh >= (GyoretuX[HumanGyoretu[I]].Length))
                        {
                            fh = (GyoretuX[HumanGyoretu[I]].Length) - 1;
                        }
                        // Followers are put back in mode 0 every tick, so none of the mode blocks
                        // act on them.
                        HumanMode[I] = (sbyte)(0);
                        int aw = 0;
                        if (GyoretuX[HumanGyoretu[I]][fh] != HumanX[I] || GyoretuY[HumanGyoretu[I]][fh] != HumanY[I])
                        {
                            aw = 1;
                        }
                        HumanX[I] = GyoretuX[HumanGyoretu[I]][fh];
                        HumanY[I] = GyoretuY[HumanGyoretu[I]][fh];
                        ObjecVisible[HumanObjec[I]] = GyoretuVisible[HumanGyoretu[I]][fh];
                        // A follower that moved copies the leader's recorded frame. One standing
                        // still with a frame under 12 is rounded down to the standing frame of its
                        // facing, so 7 becomes 6.
                        if (aw == 1)
                        {
                            HumanAnime[I] = GyoretuAnime[HumanGyoretu[I]][fh];
                        }
                        else if (HumanAnime[I] < 12)
                        {
                            // 座標移動以外はもとに戻す
                            HumanAnime[I] = (short)(HumanAnime[I] / 3 * 3);
                        }
                        // When the leader's current frame is 90 and the follower did not move, the
                        // follower is hidden.
                        if ((HumanAnime[GyoretuHuman[HumanGyoretu[I]][0]]) == 90 && aw == 0)
                        {
                            ObjecVisible[HumanObjec[I]] = 0;
                        }
                    }
                }
                // This clamp runs for every slot, enabled or not, after the toll and any other
                // deduction made this tick.
                if (HumanChokin[I] < 0)
                {
                    HumanChokin[I] = (0);
                    // 客金額マイナス対策
                }
            }
        }
	}
}
