/*
 * Advances the town simulation and its pointer state by one tick. Counters, queued messages,
 * bubble timers, key input and the pointer glide run first. Then the pointer is turned into a map
 * cell and a hovered or followed object or bill. Only with MainMode 0, no form, menu or panel,
 * pointer mode 0 or 2 and EventMax 0 does the clock move; that branch runs the day-fraction
 * triggers, upkeep, rollover, birds, clouds, humans, meetings, fires, construction and migration.
 * DoEvent and the research cap run on every call, and MainMode 9 runs a separate horse race. All
 * state sits in parallel slot-indexed arrays shared across GameForm.
 */
using java.lang;
using bririlin.common.cfg;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// Run process
        public void MainProcess(int frameCount)
        {
            // KeyAnimeT always counts and wraps at 10000. Because 10000 is a multiple of 10, the
            // KeyAnimeT % 10 cadence of the research timers stays even across the wrap.
            KeyAnimeT++;
            KeyAnimeT %= 10000;
            // KeyAnimeMain stops while a form or menu is open or pointer mode is 1, 2 or 3.
            // KeyAnimeBird uses the same gate but keeps running in mode 2.
            if (ModeForm == 0 && ModeMenu == 0 && PointerMode != 1 && PointerMode != 2 && PointerMode != 3)
            {
                KeyAnimeMain++;
                KeyAnimeMain %= 10000;
            }
            if (ModeForm == 0 && ModeMenu == 0 && PointerMode != 1 && PointerMode != 3)
            {
                KeyAnimeBird++;
                KeyAnimeBird %= 10000;
            }
            FormTime++;
            if (PointerTime > 0)
            {
                PointerTime--;
            }
            // MessageWaitTime counts down only while no form or menu is open, and posts the stored
            // message when it reaches exactly 0. A value of 3 posts on the third unpaused tick; 0
            // posts nothing.
            if (MessageWaitTime > 0 && ModeForm == 0 && ModeMenu == 0)
            {
                MessageWaitTime--;
                if (MessageWaitTime == 0)
                {
                    AddMessage(MessageWaitColor, MessageWaitIcon, MessageWaitText, MessageWaitNoSound, 60);
                }
            }
            // MessageTime counts down under the same gate.
            if (MessageTime > 0 && ModeForm == 0 && ModeMenu == 0)
            {
                MessageTime--;
            }
            int idx;
            int sub;
            // Each active speech bubble (timer above 0) ages one tick and is cleared on reaching
            // 40, so one started at 1 shows for 39 ticks. Only objects with ObjecEnabled exactly 1
            // are aged, and bubbles freeze while the town is paused.
            if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
            {
                // DebugCode only records the last section reached; nothing in this method reads
                // it.
                DebugCode = 1000100;
                idx = 0;
                while (idx < ObjecMax)
                {
                    if (ObjecEnabled[idx] == 1)
                    {
                        sub = 0;
                        while (sub < ObjecFukidasiTime[idx].Length)
                        {
                            if (ObjecFukidasiTime[idx][sub] > 0)
                            {
                                ObjecFukidasiTime[idx][sub]++;
                                if (ObjecFukidasiTime[idx][sub] >= 40)
                                {
                                    ObjecFukidasiTime[idx][sub] = 0;
                                }
                            }
                            sub++;
                        }
                    }
                    idx++;
                }
            }
            // Key handling runs only when frameCount is 0; everything else runs on every call.
            if (frameCount == 0)
            {
                RunKey();
            }
            // While HosokuTime runs from 1 to 10, the pointer glides from HosokuS toward HosokuG
            // in tenths; after tick 10 it resets to 0. With S 0 and G 100: tick 1 gives 100 +
            // 100*(-9)/10 = 10, tick 5 gives 50, tick 10 gives 100. In pointer mode 2 the goal is
            // recomputed each tick from the followed object's centre minus its height. This runs
            // even while a form is open.
            if (HosokuTime >= 1)
            {
                if (PointerMode == 2)
                {
                    HosokuGX = ObjecX[PointerObjec] / 1 * 1 + ObjecWX[PointerObjec] / 2;
                    HosokuGY = ObjecY[PointerObjec] / 1 * 1 + ObjecWY[PointerObjec] / 2 - ObjecTakasa[PointerObjec];
                }
                PointerX = HosokuGX + (HosokuGX - HosokuSX) * (HosokuTime - 10) / 10;
                PointerY = HosokuGY + (HosokuGY - HosokuSY) * (HosokuTime - 10) / 10;
                HosokuTime++;
                if (HosokuTime > 10)
                {
                    HosokuTime = 0;
                }
                CameraControl();
            }
            DebugCode = 10004;
            int tmp;
            if (ModeForm == 0 && ModeMenu == 0)
            {
                // Inverts the cell projection (x*30 - y*30, x*15 + y*15) to find the cell under
                // the pointer. On a 64 x 64 map, pointer (60, 105) gives PointX (960+105+30-15)/30
                // - 32 = 4 and PointY (960+105-30+15)/30 - 32 = 3.
                PointX = (MapMaxX * 15 + (PointerY + PointerX / 2) - 15) / 30 - MapMaxX / 2;
                PointY = (MapMaxY * 15 + (PointerY - PointerX / 2) + 15) / 30 - MapMaxY / 2;
                // Raised cells are drawn 15 higher for every 20 units of MapTakasa, so a first
                // estimate inside the two-cell margin is recomputed with that cell's height added.
                // The result isn't range-checked again, so each later use repeats the bounds test
                // before indexing.
                if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                {
                    PointX = (MapMaxX * 15 + (PointerY + MapTakasa[PointX][PointY] / 20 * 15 + PointerX / 2) - 15) / 30 - MapMaxX / 2;
                    PointY = (MapMaxY * 15 + (PointerY + MapTakasa[PointX][PointY] / 20 * 15 - PointerX / 2) + 15) / 30 - MapMaxY / 2;
                }
                if (PointerMode == 0)
                {
                    // Hit tests run only while PointerTime, counted down above, is still positive.
                    if (PointerTime > 0)
                    {
                        int humanHit = 0;
                        int birdHit = -1;
                        int billHit = -1;
                        // A cell whose MapIndex is 3 holds a bill slot in MapData.
                        if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2 && MapIndex[PointX][PointY] == 3)
                        {
                            billHit = MapData[PointX][PointY];
                        }
                        DebugCode = 100056;
                        tmp = 0;
                        idx = 0;
                        // The human hit box is 16 wide and 29 tall, starting at the object's
                        // position raised by ObjecTakasa. The loop has no break, so the
                        // highest-indexed match wins.
                        while (idx < HumanMax)
                        {
                            if (HumanEnabled[idx] > 0 && ObjecVisible[HumanObjec[idx]] == 1 && PointerX >= ObjecX[HumanObjec[idx]] && PointerX <= ObjecX[HumanObjec[idx]] + 16 && PointerY >= ObjecY[HumanObjec[idx]] - ObjecTakasa[HumanObjec[idx]] && PointerY <= ObjecY[HumanObjec[idx]] - ObjecTakasa[HumanObjec[idx]] + 29)
                            {
                                tmp = idx;
                                humanHit = 1;
                            }
                            idx++;
                        }
                        DebugCode = 100057;
                        idx = 0;
                        // A bird's hit box uses its object's own width and height; again the last
                        // match wins.
                        while (idx < BirdMax)
                        {
                            if (BirdEnabled[idx] == 1 && ObjecVisible[BirdObjec[idx]] == 1 && PointerX >= ObjecX[BirdObjec[idx]] && PointerX <= ObjecX[BirdObjec[idx]] + ObjecWX[BirdObjec[idx]] && PointerY >= ObjecY[BirdObjec[idx]] - ObjecTakasa[BirdObjec[idx]] && PointerY <= ObjecY[BirdObjec[idx]] - ObjecTakasa[BirdObjec[idx]] + ObjecWY[BirdObjec[idx]])
                            {
                                birdHit = idx;
                            }
                            idx++;
                        }
                        DebugCode = 100058;
                        // A human beats a bird, and a bird beats a bill; no object can be picked
                        // while a glide runs. A human walking in a procession selects the
                        // procession's first member instead.
                        if (humanHit == 1 && HosokuTime == 0)
                        {
                            DebugCode = 100059;
                            PointerTimeHuman = 0;
                            PointerObjec = HumanObjec[tmp];
                            if (HumanGyoretu[tmp] >= 0)
                            {
                                PointerObjec = HumanObjec[GyoretuHuman[HumanGyoretu[tmp]][0]];
                            }
                            PointerBill = -1;
                        }
                        else if (birdHit >= 0 && HosokuTime == 0)
                        {
                            PointerObjec = BirdObjec[birdHit];
                            PointerBill = -1;
                        }
                        else
                        {
                            // With no object hit, PointerTimeHuman counts misses. The current
                            // object is dropped only if the pointer moved since the last tick and
                            // either 8 misses have built up or the pointer is over a bill cell, so
                            // brief misses keep the selection.
                            PointerTimeHuman++;
                            if (PointerZenkaiX != PointerX || PointerZenkaiY != PointerY)
                            {
                                if (PointerTimeHuman >= 8 || billHit >= 0)
                                {
                                    PointerObjec = -1;
                                }
                            }
                        }
                        // With no object selected, the bill under the pointer becomes the target,
                        // except during a glide.
                        if (PointerObjec == -1)
                        {
                            PointerBill = -1;
                            if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2 && HosokuTime == 0 && MapIndex[PointX][PointY] == 3)
                            {
                                PointerBill = MapData[PointX][PointY];
                            }
                        }
                    }
                    DebugCode = 100060;
                    // An object with ObjecSyurui 0 must link to an enabled human; a negative
                    // ObjecHuman or a disabled human clears the selection.
                    if (PointerObjec >= 0 && ObjecSyurui[PointerObjec] == 0)
                    {
                        DebugCode = 100061;
                        if (ObjecHuman[PointerObjec] >= 0)
                        {
                            if (HumanEnabled[ObjecHuman[PointerObjec]] == 0)
                            {
                                DebugCode = 100062;
                                PointerObjec = -1;
                            }
                        }
                        else
                        {
                            PointerObjec = -1;
                        }
                        DebugCode = 100063;
                    }
                }
                else if (PointerMode == 2)
                {
                    if (PointerObjec >= 0)
                    {
                        if (HosokuTime == 0)
                        {
                            if (ObjecEnabled[PointerObjec] == 0)
                            {
                                PointerObjec = -1;
                            }
                            else
                            {
                                PointerX = ObjecX[PointerObjec] + ObjecWX[PointerObjec] / 2;
                                PointerY = ObjecY[PointerObjec] + ObjecWY[PointerObjec] / 2 - ObjecTakasa[PointerObjec];
                                CameraControl();
                            }
                        }
                    }
                    else
                    {
                        PointerMode = 0;
                    }
                }
                // Saved last so the next tick can tell whether the pointer moved.
                PointerZenkaiX = PointerX;
                PointerZenkaiY = PointerY;
            }
            DebugCode = 10006;
            // Everything inside advances only with MainMode 0, nothing open, pointer mode 0 or 2
            // and EventMax 0, so the town stands still while EventMax is non-zero.
            if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0)
            {
                if (PointerMode == 0 || PointerMode == 2)
                {
                    if (EventMax == 0)
                    {
                        // HelpTalk[0] counts up to 6. The tick that makes it 5 raises event 1, the
                        // next makes it 6, and then it stops, so the event fires only once.
                        if (HelpTalk[0] <= 5)
                        {
                            HelpTalk[0]++;
                            if (HelpTalk[0] == 5)
                            {
                                AddEvent(1, 0, 0);
                            }
                        }
                        // TimeHour advances one per simulated tick. The checks below compare it
                        // with fractions of TimeDayWidth, and the day rolls over once it reaches
                        // TimeDayWidth.
                        TimeHour++;
                        // When the TownZisinTime countdown ends, TownZisinIndex is cleared. News 1
                        // is raised only the first time, latched by NewsTalk[1].
                        if (TownZisinTime > 0)
                        {
                            TownZisinTime--;
                            if (TownZisinTime == 0)
                            {
                                TownZisinIndex = 0;
                                if (NewsTalk[1] == 0)
                                {
                                    NewsTalk[1] = 1;
                                    AddEvent(4, 1, 0);
                                }
                            }
                        }
                        DebugCode = 100060;
                        // At 20% of the day (hour 60 if TimeDayWidth were 300), EventCall[29]
                        // works as a daily countdown. Once it is 0 or less it is clamped to 0, and
                        // from then on the traveller check runs daily.
                        if (TimeHour == TimeDayWidth * 20 / 100)
                        {
                            DebugCode = 100061;
                            EventCall[29]--;
                            if (EventCall[29] <= 0)
                            {
                                EventCall[29] = 0;
                                int travellerCount = 0;
                                idx = 0;
                                // BillHomeMax is rebuilt from scratch: zeroed, then raised once
                                // for each enabled human's HumanHome bill.
                                while (idx < BillMax)
                                {
                                    BillHomeMax[idx] = 0;
                                    idx++;
                                }
                                idx = 0;
                                while (idx < HumanMax)
                                {
                                    if (HumanEnabled[idx] > 0 && HumanHome[idx] >= 0)
                                    {
                                        BillHomeMax[HumanHome[idx]]++;
                                    }
                                    idx++;
                                }
                                // Each traveller with RyokoEnabled 2 or more has its RyokoWait
                                // reduced once a day. It counts as present when an enabled human
                                // heads, at list position 0, an enabled procession tied to that
                                // traveller.
                                sub = 0;
                                while (sub < RyokoMax)
                                {
                                    if (RyokoEnabled[sub] >= 2)
                                    {
                                        if (RyokoWait[sub] > 0)
                                        {
                                            RyokoWait[sub]--;
                                        }
                                        int leader = -1;
                                        idx = 0;
                                        while (idx < HumanMax)
                                        {
                                            if (HumanEnabled[idx] > 0 && HumanGyoretu[idx] >= 0 && GyoretuEnabled[HumanGyoretu[idx]] > 0 && GyoretuHuman[HumanGyoretu[idx]][0] == idx && GyoretuRyoko[HumanGyoretu[idx]] == sub)
                                            {
                                                leader = idx;
                                            }
                                            idx++;
                                        }
                                        if (leader >= 0)
                                        {
                                            travellerCount++;
                                        }
                                    }
                                    sub++;
                                }
                                // TownRank[0] sets how many travellers may be present at once: up
                                // to 35 allows 3, up to 70 allows 2, anything higher 1. A lower
                                // rank value allows more.
                                int travellerLimit = 0;
                                if (TownRank[0] <= 35)
                                {
                                    travellerLimit = 3;
                                }
                                else if (TownRank[0] <= 70)
                                {
                                    travellerLimit = 2;
                                }
                                else
                                {
                                    travellerLimit = 1;
                                }
                                if (travellerCount < travellerLimit)
                                {
                                    // Candidate inns are enabled bills with no construction,
                                    // building mode 8 and no resident homed there. TList is a
                                    // shared scratch list, refilled from 0 each time it is used.
                                    TListMax = 0;
                                    idx = 0;
                                    while (idx < BillMax)
                                    {
                                        if (BillEnabled[idx] > 0 && BillKouzi[idx] == 0 && KentikuMode[BillKentiku[idx]] == 8 && BillHomeMax[idx] == 0)
                                        {
                                            TList[TListMax++] = idx;
                                        }
                                        idx++;
                                    }
                                    // Needs at least one inn and a one-in-three roll, taking
                                    // Rndm(n) as 0 to n-1, as its use as an array index requires.
                                    if (TListMax > 0 && Rndm(3) == 0)
                                    {
                                        Print("宿泊チェック");
                                        int innBill = TList[Rndm(TListMax)];
                                        int chosenRyoko = -1;
                                        int candidateCount = 0;
                                        // A traveller below its RyokoManzokuMax goes in four
                                        // times, any other once, so with one of each the first is
                                        // drawn 4 times in 5. That makes at most four entries per
                                        // traveller, well within RyokoMax * 8. A traveller is
                                        // skipped while RyokoWait is above 0 or while any linked
                                        // resident point maps to a resident whose ZyuminEnabled
                                        // isn't 2.
                                        int[] candidates = new int[RyokoMax * 8];
                                        sub = 0;
                                        while (sub < RyokoMax)
                                        {
                                            if (RyokoEnabled[sub] >= 2 && RyokoWait[sub] == 0)
                                            {
                                                int blocked = 0;
                                                tmp = 0;
                                                while (tmp < RyokoZyuminMax[sub])
                                                {
                                                    if (RyokoZyuminPoint[sub][tmp] > 0 && ZyuminEnabled[ZyuminPointIndex[RyokoZyuminPoint[sub][tmp]]] != 2)
                                                    {
                                                        blocked = 1;
                                                    }
                                                    tmp++;
                                                }
                                                if (blocked == 0)
                                                {
                                                    if (RyokoManzokuNow[sub] < RyokoManzokuMax[sub])
                                                    {
                                                        candidates[candidateCount++] = sub;
                                                        candidates[candidateCount++] = sub;
                                                        candidates[candidateCount++] = sub;
                                                        candidates[candidateCount++] = sub;
                                                    }
                                                    else
                                                    {
                                                        candidates[candidateCount++] = sub;
                                                    }
                                                }
                                            }
                                            sub++;
                                        }
                                        if (candidateCount > 0)
                                        {
                                            // If no traveller qualified, chosenRyoko stays -1 and
                                            // no inn call is made.
                                            chosenRyoko = candidates[Rndm(candidateCount)];
                                        }
                                        if (chosenRyoko >= 0)
                                        {
                                            sub = CallRyokoBill(chosenRyoko, innBill);
                                        }
                                    }
                                }
                            }
                        }
                        DebugCode = 100070;
                        // Also at 20% of the day, after the traveller check.
                        if (TimeHour == TimeDayWidth * 20 / 100)
                        {
                            SerchNewKentiku();
                        }
                        // At 50% of the day, both disaster counters rise by one per day from day
                        // 128 on. On day 128, SaigaiWeek[0] is then forced to 100, so the first
                        // check already falls in the 90 band.
                        if (TimeHour == TimeDayWidth * 50 / 100)
                        {
                            if (TimeDay >= 128)
                            {
                                SaigaiWeek[0]++;
                                SaigaiWeek[1]++;
                            }
                            int disaster = 0;
                            if (TimeDay == 128)
                            {
                                SaigaiWeek[0] = 100;
                            }
                            // SaigaiWeek[0] bands: 120 or more always rolls 1-6; 90 or more rolls
                            // 1-6 on nine of ten values; 64 or more rolls 1-5 on six of ten; 48 or
                            // more rolls 1-5 on three of ten.
                            if (SaigaiWeek[0] >= 120)
                            {
                                disaster = Rndm(6) + 1;
                            }
                            else if (SaigaiWeek[0] >= 90)
                            {
                                if (Rndm(10) <= 8)
                                {
                                    disaster = Rndm(6) + 1;
                                }
                            }
                            else if (SaigaiWeek[0] >= 64)
                            {
                                if (Rndm(10) <= 5)
                                {
                                    disaster = Rndm(5) + 1;
                                }
                            }
                            else if (SaigaiWeek[0] >= 48)
                            {
                                if (Rndm(10) <= 2)
                                {
                                    disaster = Rndm(5) + 1;
                                }
                            }
                            // SaigaiWeek[1] then overrides with 6-10: for certain at 200 or more,
                            // and on two of ten values at 150 or more.
                            if (SaigaiWeek[1] >= 200)
                            {
                                disaster = 5 + Rndm(5) + 1;
                            }
                            else if (SaigaiWeek[1] >= 150)
                            {
                                if (Rndm(10) <= 1)
                                {
                                    disaster = 5 + Rndm(5) + 1;
                                }
                            }
                            // Two times in ten the result is raised by 10. SaigaiWeek[0] always
                            // restarts, while SaigaiWeek[1] restarts only when the last digit is 6
                            // or more. A roll of 10 or 20 ends in 0, so that counter keeps rising.
                            if (disaster > 0)
                            {
                                if (Rndm(10) <= 1)
                                {
                                    disaster += 10;
                                }
                                SaigaiWeek[0] = 0;
                                if (disaster % 10 >= 6)
                                {
                                    SaigaiWeek[1] = 0;
                                }
                                AddEvent(3, disaster, 0);
                            }
                        }
                        // Whenever TimeHour is a multiple of 85, the first EventKokudaka threshold
                        // that TownKokudaka has reached and not yet announced is latched in
                        // EventCall[180 + index]. It is announced as an event when its second
                        // value is 1, otherwise as a message. Because of the break, each check
                        // announces one; other crossed thresholds follow on later checks.
                        if (TimeHour % 85 == 0)
                        {
                            idx = 0;
                            while (idx < EventKokudaka.Length)
                            {
                                if (TownKokudaka >= EventKokudaka[idx][0] && EventCall[180 + idx] == 0)
                                {
                                    EventCall[180 + idx] = 1;
                                    if (EventKokudaka[idx][1] == 1)
                                    {
                                        AddEvent(8, 1, idx);
                                    }
                                    else
                                    {
                                        AddMessage(0, 0, LT("総石高が <0> を突破しました!!", YEN(string.Empty, EventKokudaka[idx][0])));
                                    }
                                    break;
                                }
                                idx++;
                            }
                        }
                        if (TimeHour == TimeDayWidth * 70 / 100)
                        {
                            // At 70% of the day, low funds raise one-shot events: 17/0 the first
                            // time Shikin is 300 or less and 17/8 the first time it is 0 or less;
                            // both can come on the same day. EventCall[7] also needs EventCall[9]
                            // to have reached 2 through the job-arrival events below.
                            if (EventCall[0] == 0 && Shikin <= 300)
                            {
                                EventCall[0] = 1;
                                AddEvent(17, 0, 0);
                            }
                            if (EventCall[8] == 0 && Shikin <= 0)
                            {
                                EventCall[8] = 1;
                                AddEvent(17, 8, 0);
                            }
                            if (EventCall[7] == 0 && TownKokudaka >= 3200 && EventCall[9] == 2 && TimeDay >= 52)
                            {
                                EventCall[7] = 1;
                                AddEvent(17, 7, 0);
                            }
                        }
                        // At 60% of the day, statistics are gathered and news candidates flagged,
                        // then the fired flag lets at most one of the main events through.
                        if (TimeHour == TimeDayWidth * 60 / 100)
                        {
                            // newsFlags marks which news entries qualify on this check, and
                            // newsTarget holds the slot each one concerns.
                            int fired = 0;
                            int[] newsFlags = new int[NewsTalk.Length];
                            int[] newsTarget = new int[NewsTalk.Length];
                            // jobCount has five entries, so residents' HumanJobIndex must stay
                            // within 0-4.
                            int[] jobCount = new int[5];
                            int residentCount = 0;
                            int craftCount = 0;
                            int senmonCount = 0;
                            idx = 0;
                            // senmonCount counts entries of SenmonPointList within SenmonMax that
                            // are above 0.
                            while (idx < SenmonMax)
                            {
                                if (SenmonPointList[idx] > 0)
                                {
                                    senmonCount++;
                                }
                                idx++;
                            }
                            // kentikuCount is indexed by building point (KentikuPoint), not by
                            // building slot, so KentikuEnabled.Length must exceed every point used
                            // below, 132 included.
                            int[] kentikuCount = new int[KentikuEnabled.Length];
                            idx = 0;
                            while (idx < HumanMax)
                            {
                                // Residents are enabled humans whose home bill has building mode
                                // 1. For each parameter threshold, the last resident who meets it
                                // becomes that news entry's target.
                                if (HumanEnabled[idx] > 0 && HumanHome[idx] >= 0 && KentikuMode[BillKentiku[HumanHome[idx]]] == 1)
                                {
                                    jobCount[HumanJobIndex[idx]]++;
                                    residentCount++;
                                    if (ZyuminParaNow_(HumanZyumin[idx], 0) >= 45)
                                    {
                                        newsFlags[24] = 1;
                                        newsTarget[24] = idx;
                                    }
                                    if (ZyuminParaNow_(HumanZyumin[idx], 1) >= 55)
                                    {
                                        newsFlags[25] = 1;
                                        newsTarget[25] = idx;
                                    }
                                    if (ZyuminParaNow_(HumanZyumin[idx], 2) >= 80)
                                    {
                                        newsFlags[26] = 1;
                                        newsTarget[26] = idx;
                                    }
                                    if (ZyuminParaNow_(HumanZyumin[idx], 3) >= 63)
                                    {
                                        newsFlags[27] = 1;
                                        newsTarget[27] = idx;
                                    }
                                    // Residents with job index 3 or 4 flag news 28 or 49; the last
                                    // such resident is the target.
                                    if (HumanJobIndex[idx] == 3)
                                    {
                                        newsFlags[28] = 1;
                                        newsTarget[28] = idx;
                                    }
                                    if (HumanJobIndex[idx] == 4)
                                    {
                                        newsFlags[49] = 1;
                                        newsTarget[49] = idx;
                                    }
                                }
                                idx++;
                            }
                            idx = 0;
                            while (idx < BillMax)
                            {
                                if (BillEnabled[idx] > 0 && BillKouzi[idx] == 0)
                                {
                                    // Only finished bills, with BillKouzi 0, are counted, per
                                    // building point.
                                    kentikuCount[KentikuPoint[BillKentiku[idx]]]++;
                                }
                                idx++;
                            }
                            idx = 0;
                            while (idx < KougeiMax)
                            {
                                if (KougeiEnabled[idx] >= 3)
                                {
                                    craftCount++;
                                }
                                idx++;
                            }
                            // TimeDay is read as 48-day blocks of twelve 4-day groups:
                            // TimeDay/48+1, TimeDay/4%12+1 and TimeDay%4+1. Day 57 gives block 2,
                            // group 3, slot 2. News 0 wants group 4, slot 3; day 14 is the first
                            // such day.
                            if (NewsTalk[0] == 0 && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 3)
                            {
                                newsFlags[0] = 1;
                            }
                            // KentikuPointIndex maps a building point to its slot in the Kentiku
                            // arrays.
                            if (NewsTalk[2] == 0 && KentikuEnabled[KentikuPointIndex[63]] >= 3)
                            {
                                newsFlags[2] = 1;
                            }
                            if (NewsTalk[3] == 0 && kentikuCount[71] > 0)
                            {
                                newsFlags[3] = 1;
                            }
                            if (NewsTalk[4] == 0 && kentikuCount[40] > 0)
                            {
                                newsFlags[4] = 1;
                            }
                            if (NewsTalk[5] == 0)
                            {
                                if (kentikuCount[50] > 0 || kentikuCount[98] > 0)
                                {
                                    newsFlags[5] = 1;
                                }
                            }
                            if (NewsTalk[6] == 0 && TimeDay >= 71)
                            {
                                newsFlags[6] = 1;
                            }
                            if (NewsTalk[7] == 0 && TimeDay >= 214)
                            {
                                newsFlags[7] = 1;
                            }
                            if (NewsTalk[8] == 0 && TimeDay >= 358)
                            {
                                newsFlags[8] = 1;
                            }
                            if (NewsTalk[9] == 0 && TimeDay >= 558)
                            {
                                newsFlags[9] = 1;
                            }
                            if (NewsTalk[10] == 0 && TimeDay >= 942)
                            {
                                newsFlags[10] = 1;
                            }
                            if (NewsTalk[11] == 0 && TimeDay >= 2382)
                            {
                                newsFlags[11] = 1;
                            }
                            if (NewsTalk[12] == 0 && TimeDay >= 4734)
                            {
                                newsFlags[12] = 1;
                            }
                            if (NewsTalk[13] == 0 && craftCount > 0)
                            {
                                newsFlags[13] = 1;
                            }
                            if (NewsTalk[14] == 0 && KentikuEnabled[KentikuPointIndex[70]] >= 2)
                            {
                                newsFlags[14] = 1;
                            }
                            // News 16 targets the first finished mode-6 bill whose
                            // CallBillKokudaka reaches 80.
                            if (NewsTalk[16] == 0)
                            {
                                idx = 0;
                                while (idx < BillMax)
                                {
                                    if (BillEnabled[idx] > 0 && BillKouzi[idx] == 0 && KentikuMode[BillKentiku[idx]] == 6 && CallBillKokudaka(idx) >= 80)
                                    {
                                        newsFlags[16] = 1;
                                        newsTarget[16] = idx;
                                        break;
                                    }
                                    idx++;
                                }
                            }
                            if (NewsTalk[17] == 0 && kentikuCount[26] > 0)
                            {
                                newsFlags[17] = 1;
                            }
                            if (NewsTalk[18] == 0 && KentikuEnabled[KentikuPointIndex[125]] == 3)
                            {
                                newsFlags[18] = 1;
                            }
                            if (NewsTalk[19] == 0 && KentikuEnabled[KentikuPointIndex[41]] >= 2)
                            {
                                newsFlags[19] = 1;
                            }
                            // News 21 needs building point 50 to be available (KentikuEnabled 2 or
                            // more) from day 49 while none has been built.
                            if (NewsTalk[21] == 0 && TimeDay >= 49 && KentikuEnabled[KentikuPointIndex[50]] >= 2 && kentikuCount[50] == 0)
                            {
                                newsFlags[21] = 1;
                            }
                            if (NewsTalk[22] == 0 && TownStar <= 3 && TimeDay >= 246)
                            {
                                newsFlags[22] = 1;
                            }
                            if (NewsTalk[29] == 0 && TownKokudaka >= 100000)
                            {
                                newsFlags[29] = 1;
                            }
                            // A lower TownRank[0] is better, so each smaller threshold flags
                            // another entry. The entries aren't in rank order: 60 and 61 sit
                            // between the 80, 50, 30, 10 and 1 steps.
                            if (NewsTalk[30] == 0 && TownRank[0] <= 80)
                            {
                                newsFlags[30] = 1;
                            }
                            if (NewsTalk[31] == 0 && TownRank[0] <= 50)
                            {
                                newsFlags[31] = 1;
                            }
                            if (NewsTalk[32] == 0 && TownRank[0] <= 30)
                            {
                                newsFlags[32] = 1;
                            }
                            if (NewsTalk[33] == 0 && TownRank[0] <= 10)
                            {
                                newsFlags[33] = 1;
                            }
                            if (NewsTalk[34] == 0 && TownRank[0] <= 1)
                            {
                                newsFlags[34] = 1;
                            }
                            if (NewsTalk[60] == 0 && TownRank[0] <= 60)
                            {
                                newsFlags[60] = 1;
                            }
                            if (NewsTalk[61] == 0 && TownRank[0] <= 20)
                            {
                                newsFlags[61] = 1;
                            }
                            if (NewsTalk[40] == 0 && KentikuEnabled[KentikuPointIndex[120]] == 3)
                            {
                                newsFlags[40] = 1;
                            }
                            if (NewsTalk[41] == 0 && KentikuEnabled[KentikuPointIndex[35]] >= 2)
                            {
                                newsFlags[41] = 1;
                            }
                            if (NewsTalk[43] == 0 && jobCount[1] >= 5)
                            {
                                newsFlags[43] = 1;
                            }
                            if (NewsTalk[44] == 0 && jobCount[2] >= 5)
                            {
                                newsFlags[44] = 1;
                            }
                            if (NewsTalk[45] == 0 && jobCount[3] >= 5)
                            {
                                newsFlags[45] = 1;
                            }
                            if (NewsTalk[46] == 0 && jobCount[4] >= 5)
                            {
                                newsFlags[46] = 1;
                            }
                            // IzyuList flags are set but never cleared in this method. Migration
                            // later compares the number of set flags with the resident count, so
                            // each new flag raises the population the town is topped up to by one.
                            if (TimeDay / 48 + 1 == 1 && TimeDay / 4 % 12 + 1 == 8 && TimeDay % 4 + 1 == 2)
                            {
                                IzyuList[4] = 1;
                            }
                            if (TimeDay / 48 + 1 == 1 && TimeDay / 4 % 12 + 1 == 11 && TimeDay % 4 + 1 == 4)
                            {
                                IzyuList[5] = 1;
                            }
                            if (TimeDay / 48 + 1 == 2 && TimeDay / 4 % 12 + 1 == 9 && TimeDay % 4 + 1 == 2)
                            {
                                IzyuList[6] = 1;
                            }
                            if (TimeDay / 48 + 1 == 2 && TimeDay / 4 % 12 + 1 == 2 && TimeDay % 4 + 1 == 1)
                            {
                                IzyuList[29] = 1;
                            }
                            // As TimeDay grows, day thresholds set further flags one by one; by
                            // day 436 flags 7 to 14 are all set.
                            if (TimeDay >= 109)
                            {
                                IzyuList[7] = 1;
                            }
                            if (TimeDay >= 148)
                            {
                                IzyuList[8] = 1;
                            }
                            if (TimeDay >= 196)
                            {
                                IzyuList[9] = 1;
                            }
                            if (TimeDay >= 244)
                            {
                                IzyuList[10] = 1;
                            }
                            if (TimeDay >= 292)
                            {
                                IzyuList[11] = 1;
                            }
                            if (TimeDay >= 340)
                            {
                                IzyuList[12] = 1;
                            }
                            if (TimeDay >= 388)
                            {
                                IzyuList[13] = 1;
                            }
                            if (TimeDay >= 436)
                            {
                                IzyuList[14] = 1;
                            }
                            if (TimeDay >= 532)
                            {
                                IzyuList[15] = 1;
                            }
                            if (TimeDay >= 628)
                            {
                                IzyuList[16] = 1;
                            }
                            if (TimeDay >= 772)
                            {
                                IzyuList[17] = 1;
                            }
                            if (TimeDay >= 1060)
                            {
                                IzyuList[18] = 1;
                            }
                            if (TimeDay >= 1876)
                            {
                                IzyuList[19] = 1;
                            }
                            if (TimeDay >= 3076)
                            {
                                IzyuList[20] = 1;
                            }
                            if (TimeDay >= 4708)
                            {
                                IzyuList[21] = 1;
                            }
                            if (TimeDay >= 9508)
                            {
                                IzyuList[39] = 1;
                            }
                            // TownStar 2 to 5 set flags 22 to 25 cumulatively, so a five-star town
                            // has all four.
                            if (TownStar >= 2)
                            {
                                IzyuList[22] = 1;
                            }
                            if (TownStar >= 3)
                            {
                                IzyuList[23] = 1;
                            }
                            if (TownStar >= 4)
                            {
                                IzyuList[24] = 1;
                            }
                            if (TownStar >= 5)
                            {
                                IzyuList[25] = 1;
                            }
                            // The senmonCount >= SenmonMax flag is set only when every counted
                            // SenmonPointList entry is positive.
                            if (senmonCount >= 3)
                            {
                                IzyuList[26] = 1;
                            }
                            if (senmonCount >= 12)
                            {
                                IzyuList[27] = 1;
                            }
                            if (senmonCount >= SenmonMax)
                            {
                                IzyuList[28] = 1;
                            }
                            if (TownRank[0] <= 70)
                            {
                                IzyuList[30] = 1;
                            }
                            if (TownRank[0] <= 50)
                            {
                                IzyuList[31] = 1;
                            }
                            if (TownRank[0] <= 30)
                            {
                                IzyuList[32] = 1;
                            }
                            if (TownRank[0] <= 10)
                            {
                                IzyuList[33] = 1;
                            }
                            if (TownRank[0] <= 1)
                            {
                                IzyuList[34] = 1;
                            }
                            // At most one news entry fires per check, in index order. Every entry
                            // except 0 also waits for NewsTalk[0] to be 1, so news 0 always comes
                            // first. If flags 0 and 3 both qualify, 0 fires now and 3 at a later
                            // 60% mark.
                            idx = 0;
                            while (idx < NewsTalk.Length)
                            {
                                if (fired == 0 && newsFlags[idx] == 1)
                                {
                                    if (idx == 0 || NewsTalk[0] == 1)
                                    {
                                        if (NewsTalk[idx] == 0)
                                        {
                                            NewsTalk[idx] = 1;
                                            AddEvent(4, idx, newsTarget[idx]);
                                            fired = 1;
                                            break;
                                        }
                                    }
                                }
                                idx++;
                            }
                            // Star promotion (event 8/0) has one condition per TownStar level,
                            // combining the 48-day block count, residents, rank and senmon count.
                            // TownStar holds a single value, so at most one condition can match.
                            if (fired == 0)
                            {
                                if (TownStar == 1 && TimeDay / 48 + 1 >= 1 && residentCount >= 5)
                                {
                                    AddEvent(8, 0, 0);
                                    fired = 1;
                                }
                                if (TownStar == 2 && TimeDay / 48 + 1 >= 3 && residentCount >= 12 && TownRank[0] <= 80)
                                {
                                    AddEvent(8, 0, 0);
                                    fired = 1;
                                }
                                if (TownStar == 3 && TimeDay / 48 + 1 >= 5 && residentCount >= 16 && TownRank[0] <= 60 && senmonCount >= 3)
                                {
                                    AddEvent(8, 0, 0);
                                    fired = 1;
                                }
                                if (TownStar == 4 && TimeDay / 48 + 1 >= 9 && residentCount >= 20 && TownRank[0] <= 30 && senmonCount >= 12)
                                {
                                    AddEvent(8, 0, 0);
                                    fired = 1;
                                }
                            }
                            // If nothing fired, travellers still at RyokoEnabled 1 whose building,
                            // senmon or block requirement holds are collected. One drawn at random
                            // is raised to 2, which makes it eligible for the inn check at 20% of
                            // the day.
                            if (fired == 0)
                            {
                                int ryokoNo = 0;
                                TListMax = 0;
                                ryokoNo = 3;
                                // RyokoPointIndex maps a fixed traveller number to its slot; each
                                // number below has its own requirement.
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[62] > 0)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 4;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[65] > 0)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 5;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[27] > 0 && TimeDay / 48 + 1 >= 8)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 6;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1)
                                {
                                    if (kentikuCount[28] > 0 || kentikuCount[97] > 0)
                                    {
                                        if (TimeDay / 48 + 1 >= 10)
                                        {
                                            TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                        }
                                    }
                                }
                                ryokoNo = 7;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[26] >= 2 && TimeDay / 48 + 1 >= 12)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 8;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && SenmonPointList[15] > 0 && SenmonPointList[41] > 0)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 9;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && SenmonPointList[23] > 0 && SenmonPointList[30] > 0 && TimeDay / 48 + 1 >= 20)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 10;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[132] >= 50 && TimeDay / 48 + 1 >= 24)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 11;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && kentikuCount[102] >= 3 && TimeDay / 48 + 1 >= 28)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                ryokoNo = 12;
                                if (RyokoEnabled[RyokoPointIndex[ryokoNo]] == 1 && TimeDay / 48 + 1 >= 50 && senmonCount >= SenmonMax - 2)
                                {
                                    TList[TListMax++] = RyokoPointIndex[ryokoNo];
                                }
                                if (TListMax > 0)
                                {
                                    sub = TList[Rndm(TListMax)];
                                    if (RyokoEnabled[sub] == 1)
                                    {
                                        RyokoEnabled[sub] = 2;
                                        AddMessage(0, 0, "旅客名簿に旅人が追加されました");
                                    }
                                }
                            }
                            // Building point 35 milestones run on a one-in-three roll. The highest
                            // reached tier not yet fired wins, so a count that jumps to 20 fires
                            // the 20 tier now and the 10 and 5 tiers on later checks.
                            if (fired == 0 && Rndm(3) == 0)
                            {
                                if (kentikuCount[35] >= 20 && EventCall[21] == 0)
                                {
                                    EventCall[21] = 1;
                                    AddEvent(8, 3, 21);
                                    fired = 1;
                                }
                                else if (kentikuCount[35] >= 10 && EventCall[20] == 0)
                                {
                                    EventCall[20] = 1;
                                    AddEvent(8, 3, 20);
                                    fired = 1;
                                }
                                else if (kentikuCount[35] >= 5 && EventCall[19] == 0)
                                {
                                    EventCall[19] = 1;
                                    AddEvent(8, 3, 19);
                                    fired = 1;
                                }
                            }
                            // The same pattern for building point 49, on a one-in-two roll.
                            if (fired == 0 && Rndm(2) == 0)
                            {
                                if (kentikuCount[49] >= 30 && EventCall[24] == 0)
                                {
                                    EventCall[24] = 1;
                                    AddEvent(8, 3, 24);
                                    fired = 1;
                                }
                                else if (kentikuCount[49] >= 12 && EventCall[23] == 0)
                                {
                                    EventCall[23] = 1;
                                    AddEvent(8, 3, 23);
                                    fired = 1;
                                }
                                else if (kentikuCount[49] >= 4 && EventCall[22] == 0)
                                {
                                    EventCall[22] = 1;
                                    AddEvent(8, 3, 22);
                                    fired = 1;
                                }
                            }
                            if (fired == 0)
                            {
                                if (TimeDay >= 262 && EventCall[28] == 0)
                                {
                                    EventCall[28] = 1;
                                    fired = 1;
                                    AddEvent(17, 28, 0);
                                }
                            }
                            // EventCall[9] moves from 0 to 1 when a resident with job 2 exists,
                            // and from 1 to 2 when one with job 1 exists. The second step isn't
                            // gated by fired, so both events can be raised on the same check.
                            if (fired == 0)
                            {
                                if (EventCall[9] == 0)
                                {
                                    idx = 0;
                                    while (idx < HumanMax)
                                    {
                                        if (HumanEnabled[idx] > 0 && HumanHome[idx] >= 0 && KentikuMode[BillKentiku[HumanHome[idx]]] == 1 && HumanJobIndex[idx] == 2)
                                        {
                                            EventCall[9] = 1;
                                            AddEvent(12, 0, idx);
                                            fired = 1;
                                            break;
                                        }
                                        idx++;
                                    }
                                }
                                if (EventCall[9] == 1)
                                {
                                    idx = 0;
                                    while (idx < HumanMax)
                                    {
                                        if (HumanEnabled[idx] > 0 && HumanHome[idx] >= 0 && KentikuMode[BillKentiku[HumanHome[idx]]] == 1 && HumanJobIndex[idx] == 1)
                                        {
                                            EventCall[9] = 2;
                                            AddEvent(12, 1, idx);
                                            fired = 1;
                                            break;
                                        }
                                        idx++;
                                    }
                                }
                            }
                        }
                        // Upkeep falls on the first tick of each 4-day group from day 16 on. Each
                        // enabled bill's KentikuIzihi is taken from its BillRieki and booked
                        // through Calcu under its KentikuFormX. HelpTalk[4] is latched on the
                        // first charge even if the total was zero, so the notice appears at most
                        // once.
                        if (TimeHour == 1 && TimeDay % 4 + 1 == 1 && TimeDay >= 16)
                        {
                            sub = 0;
                            idx = 0;
                            while (idx < BillMax)
                            {
                                if (BillEnabled[idx] > 0)
                                {
                                    BillRieki[idx] -= KentikuIzihi[BillKentiku[idx]];
                                    sub += KentikuIzihi[BillKentiku[idx]];
                                    Calcu(-KentikuIzihi[BillKentiku[idx]], KentikuFormX[BillKentiku[idx]]);
                                }
                                idx++;
                            }
                            if (HelpTalk[4] == 0)
                            {
                                HelpTalk[4] = 1;
                                if (sub != 0)
                                {
                                    AddMessage(0, 0, LT("維持費が引かれました　<0>", YEN(sub)));
                                }
                            }
                        }
                        // At 80% of the day, event 14 is raised on group 11, slot 3 of each block.
                        if (TimeHour == TimeDayWidth * 80 / 100 && TimeDay / 4 % 12 + 1 == 11 && TimeDay % 4 + 1 == 3)
                        {
                            AddEvent(14, 0, 0);
                        }
                        // In trial builds, once TaikenEnd and 81% of the day are reached, key 5 is
                        // cleared and event 99 raised.
                        if (Config.TRIAL_VERSION && TimeDay >= TaikenEnd && TimeHour >= TimeDayWidth * 81 / 100)
                        {
                            KeyDown[5] = 0;
                            AddEvent(99, 0, 0);
                        }
                        // Rollover requests a GC, resets the hour and advances TimeDay. Column 2
                        // of every SyusiList row is cleared daily and column 1 at the start of
                        // each 4-day group, which also sets autoSave_ and calls SeadonChange.
                        // Column 0 isn't touched here. CheckTown runs once per day.
                        if (TimeHour >= TimeDayWidth)
                        {
                            JSystem.Gc();
                            TimeHour = 0;
                            TimeDay++;
                            idx = 0;
                            while (idx < SyusiList.Length)
                            {
                                SyusiList[idx][0][2] = 0;
                                SyusiList[idx][1][2] = 0;
                                idx++;
                            }
                            if (TimeDay % 4 + 1 == 1)
                            {
                                autoSave_ = true;
                                SeadonChange();
                                idx = 0;
                                while (idx < SyusiList.Length)
                                {
                                    SyusiList[idx][0][1] = 0;
                                    SyusiList[idx][1][1] = 0;
                                    idx++;
                                }
                            }
                            CheckTown();
                        }
                        // TimeHour is 1 on the first simulated tick of a day, so these
                        // start-of-day checks see the new TimeDay. Event 7 comes on group 4, slot
                        // 1 of every block after the first.
                        if (TimeHour == 1)
                        {
                            if (TimeDay / 48 + 1 > 1 && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 1)
                            {
                                AddEvent(7, 0, 0);
                            }
                        }
                        // On the second tick of group 4, slot 1: event 11/0 in block GameEndYear,
                        // and 11/1 in every later block while GameClear is 0.
                        if (TimeHour == 2)
                        {
                            if (TimeDay / 48 + 1 == GameEndYear && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 1)
                            {
                                AddEvent(11, 0, 0);
                            }
                            if (TimeDay / 48 + 1 >= GameEndYear + 1 && TimeDay / 4 % 12 + 1 == 4 && TimeDay % 4 + 1 == 1 && GameClear == 0)
                            {
                                AddEvent(11, 1, 0);
                            }
                        }
                        DebugCode = 101;
                        // On every tenth KeyAnimeT tick, running research timers (above 0)
                        // advance. Past KentikuMaxKenkyu a timer raises event 5 and returns to 0,
                        // so it stays idle until set above 0 again. A building with more bills
                        // than KaishaPListMax allows for its point is raised to enabled state 3.
                        if (KeyAnimeT % 10 == 0)
                        {
                            idx = 0;
                            while (idx < KentikuMax)
                            {
                                if (KentikuEnabled[idx] > 0)
                                {
                                    if (KentikuTimeKenkyu[idx] > 0)
                                    {
                                        KentikuTimeKenkyu[idx]++;
                                        if (KentikuTimeKenkyu[idx] > KentikuMaxKenkyu)
                                        {
                                            KentikuTimeKenkyu[idx] = 0;
                                            AddEvent(5, 0, idx);
                                        }
                                    }
                                    if (KentikuBillMax[idx] > KaishaPListMax[KentikuPoint[idx]] && KentikuEnabled[idx] < 3)
                                    {
                                        KentikuEnabled[idx] = 3;
                                    }
                                }
                                idx++;
                            }
                        }
                        // A craft that reaches enabled state 3 starts at level 1 if it was still
                        // at 0.
                        idx = 0;
                        while (idx < KougeiMax)
                        {
                            if (KougeiEnabled[idx] == 3 && KougeiLevel[idx] == 0)
                            {
                                KougeiLevel[idx] = 1;
                            }
                            idx++;
                        }
                        // A disabled bird claims the first object slot with ObjecEnabled 0 and
                        // extends ObjecMax if needed; with no free slot it stays disabled and
                        // retries next tick. Bird positions use 600 units per cell with cell c
                        // centred at c*600 + 300, so the start cell (0,0) is at 300.
                        idx = 0;
                        while (idx < BirdMax)
                        {
                            if (BirdEnabled[idx] == 0)
                            {
                                ObjecIndex = -1;
                                sub = 0;
                                while (sub < ObjecEnabled.Length)
                                {
                                    if (ObjecEnabled[sub] == 0)
                                    {
                                        ObjecIndex = sub;
                                        break;
                                    }
                                    sub++;
                                }
                                if (ObjecIndex >= 0)
                                {
                                    BirdEnabled[idx] = 1;
                                    int startX = 0;
                                    int startY = 0;
                                    BirdX[idx] = startX * 60 * 10 + 300;
                                    BirdY[idx] = startY * 60 * 10 + 300;
                                    BirdObjec[idx] = ObjecIndex;
                                    // BirdGraph cycles 0, 1, 2 by slot. On a bird's object,
                                    // ObjecHuman holds the bird slot, and ObjecSyurui 7 keeps it
                                    // apart from the type-0 check that expects a human.
                                    BirdGraph[idx] = idx % 3;
                                    ObjecEnabled[ObjecIndex] = 1;
                                    ObjecHuman[ObjecIndex] = (short)idx;
                                    ObjecVisible[ObjecIndex] = 1;
                                    ObjecSyurui[ObjecIndex] = 7;
                                    ObjecTakasa[ObjecIndex] = 0;
                                    if (ObjecMax <= ObjecIndex)
                                    {
                                        ObjecMax = ObjecIndex + 1;
                                    }
                                    ObjecRefresh = 1;
                                }
                            }
                            else
                            {
                                // An idle bird picks a random target cell from 4 to MapMaxX-3
                                // (Rndm(MapMaxX-6)+4), so 4 to 60 on a 64-wide map, and flies at
                                // speed 20.
                                if (BirdMode[idx] == 0)
                                {
                                    BirdMode[idx] = 1;
                                    int tileX = 4 + Rndm(MapMaxX - 6);
                                    int tileY = 4 + Rndm(MapMaxY - 6);
                                    BirdPX[idx] = tileX * 60 * 10 + 300;
                                    BirdPY[idx] = tileY * 60 * 10 + 300;
                                    BirdSpeed[idx] = 20;
                                }
                                // Birds are always drawn at height 64.
                                ObjecTakasa[BirdObjec[idx]] = 64;
                                // Within 50 units of the target, the bird snaps there and goes
                                // idle, so it draws a new target next tick.
                                if (Distan(BirdX[idx], BirdY[idx], BirdPX[idx], BirdPY[idx]) <= 50)
                                {
                                    BirdX[idx] = BirdPX[idx];
                                    BirdY[idx] = BirdPY[idx];
                                    BirdMode[idx] = 0;
                                }
                                else if (BirdSpeed[idx] > 0)
                                {
                                    // diff ends as the gap (dest - cur) mod 360, and the bird
                                    // turns the shorter way by a third of it, capped at 15
                                    // degrees. cur 10, dest 50: cur becomes 370, dest 410, diff
                                    // 40, turn +13. cur 50, dest 10: diff 320, so the turn is
                                    // -(40/3) = -13.
                                    int targetDeg = Atan2(BirdX[idx], BirdY[idx], BirdPX[idx], BirdPY[idx]);
                                    int curDeg = (BirdDegree[idx] + 360) % 360;
                                    int destDeg = (targetDeg + 360) % 360;
                                    int diff = 0;
                                    if (curDeg < destDeg)
                                    {
                                        curDeg += 360;
                                        diff = curDeg - destDeg;
                                    }
                                    if (curDeg > destDeg)
                                    {
                                        destDeg += 360;
                                        diff = destDeg - curDeg;
                                    }
                                    int step = 0;
                                    int newDeg = BirdDegree[idx];
                                    int turn = 0;
                                    int maxStep = 15;
                                    if (diff < 180)
                                    {
                                        step = diff / 3;
                                        if (step >= maxStep)
                                        {
                                            step = maxStep;
                                        }
                                        newDeg += step;
                                    }
                                    else
                                    {
                                        step = (360 - diff) / 3;
                                        if (step >= maxStep)
                                        {
                                            step = maxStep;
                                        }
                                        turn = -step;
                                    }
                                    newDeg += turn;
                                    // newDeg is wrapped into -90..269, then stored normalised to
                                    // 0..359.
                                    if (newDeg < -90)
                                    {
                                        newDeg += 360;
                                    }
                                    else if (newDeg >= 270)
                                    {
                                        newDeg -= 360;
                                    }
                                    BirdDegree[idx] = newDeg;
                                    BirdDegree[idx] = (BirdDegree[idx] + 360) % 360;
                                    // sintbl and costbl are looked up at 240 steps per turn
                                    // (degrees * 2/3), offset by 90 degrees, and scaled by
                                    // BirdSpeed/100.
                                    int moveX = sintbl[(BirdDegree[idx] + 90 + 360) * 2 / 3 % 240] * BirdSpeed[idx] / 100;
                                    int moveY = costbl[(BirdDegree[idx] + 90 + 360) * 2 / 3 % 240] * BirdSpeed[idx] / 100;
                                    BirdX[idx] += moveX;
                                    BirdY[idx] += moveY;
                                    // The sprite row is one of four rows 19 high, chosen by
                                    // quarter of heading. Heading 0 gives (360+135)%360/90 = 1,
                                    // row 19.
                                    ObjecCY[BirdObjec[idx]] = (short)((360 - BirdDegree[idx] + 90 + 45) % 360 / 90 * 19);
                                }
                                // The history of screen positions shifts left and the newest is
                                // appended. BirdAverageX[0].Length sets the history length for
                                // every bird and must be at least 2.
                                sub = 0;
                                while (sub < BirdAverageX[0].Length - 1)
                                {
                                    BirdAverageX[idx][sub] = BirdAverageX[idx][sub + 1];
                                    BirdAverageY[idx][sub] = BirdAverageY[idx][sub + 1];
                                    sub++;
                                }
                                // The position is projected to screen as (x - y) * 60 / 1200 and
                                // (x + y) * 30 / 1200, so one cell of 600 moves it 30 across and
                                // 15 down, as on the map.
                                BirdAverageX[idx][BirdAverageX[0].Length - 1] = (short)((BirdX[idx] * 60 - BirdY[idx] * 60) / 12 / 100 + ObjecWX[BirdObjec[idx]]);
                                BirdAverageY[idx][BirdAverageX[0].Length - 1] = (short)((BirdX[idx] * 30 + BirdY[idx] * 30) / 12 / 100 - ObjecWY[BirdObjec[idx]]);
                                // A jump of more than 50 on either axis from the previous entry
                                // resets the whole history to the new position, so a long jump
                                // isn't averaged out.
                                if (BirdAverageX[idx][BirdAverageX[0].Length - 1] - 50 <= BirdAverageX[idx][BirdAverageX[0].Length - 2] && BirdAverageX[idx][BirdAverageX[0].Length - 1] + 50 >= BirdAverageX[idx][BirdAverageX[0].Length - 2] && BirdAverageY[idx][BirdAverageX[0].Length - 1] - 50 <= BirdAverageY[idx][BirdAverageX[0].Length - 2] && BirdAverageY[idx][BirdAverageX[0].Length - 1] + 50 >= BirdAverageY[idx][BirdAverageX[0].Length - 2])
                                {
                                }
                                else
                                {
                                    sub = 0;
                                    while (sub < BirdAverageX[0].Length - 1)
                                    {
                                        BirdAverageX[idx][sub] = BirdAverageX[idx][BirdAverageX[0].Length - 1];
                                        BirdAverageY[idx][sub] = BirdAverageY[idx][BirdAverageX[0].Length - 1];
                                        sub++;
                                    }
                                }
                                int avgX = 0;
                                int avgY = 0;
                                sub = 0;
                                while (sub < BirdAverageX[0].Length)
                                {
                                    avgX += BirdAverageX[idx][sub];
                                    avgY += BirdAverageY[idx][sub];
                                    sub++;
                                }
                                // Dividing by the history length gives the mean, and the bird is
                                // drawn where it was on average over the last n ticks.
                                avgX /= BirdAverageX[0].Length;
                                avgY /= BirdAverageY[0].Length;
                                ObjecX[BirdObjec[idx]] = (short)avgX;
                                ObjecY[BirdObjec[idx]] = (short)avgY;
                                // The draw size is fixed at 18 x 19, and the sort value adds the
                                // height.
                                ObjecWX[BirdObjec[idx]] = 18;
                                ObjecWY[BirdObjec[idx]] = 19;
                                ObjecSY[BirdObjec[idx]] = (short)(ObjecWY[BirdObjec[idx]] + ObjecTakasa[BirdObjec[idx]]);
                            }
                            idx++;
                        }
                        // Clouds drift 12 left and 6 down per tick, in units of a tenth. Once a
                        // cloud's right edge is 300 left of the camera it respawns 240 to 1039
                        // right of the camera and between 400 above and 299 below it, as one of
                        // three sprites; only the third sets CloudRain.
                        idx = 0;
                        while (idx < CloudX.Length)
                        {
                            CloudX[idx] -= 12;
                            CloudY[idx] += 6;
                            if (-CameraX + CloudX[idx] / 10 + CloudWX[idx] < -300)
                            {
                                CloudX[idx] = (CameraX + 240 + Rndm(800)) * 10;
                                CloudY[idx] = (CameraY - 400 + Rndm(700)) * 10;
                                sub = Rndm(3);
                                if (sub == 0)
                                {
                                    CloudCX[idx] = 0;
                                    CloudCY[idx] = 0;
                                    CloudWX[idx] = 79;
                                    CloudWY[idx] = 37;
                                    CloudRain[idx] = 0;
                                    CloudTakasaY[idx] = 80 + Rndm(20);
                                }
                                else if (sub == 1)
                                {
                                    CloudCX[idx] = 79;
                                    CloudCY[idx] = 0;
                                    CloudWX[idx] = 58;
                                    CloudWY[idx] = 28;
                                    CloudRain[idx] = 0;
                                    CloudTakasaY[idx] = 70 + Rndm(20);
                                }
                                else if (sub == 2)
                                {
                                    CloudCX[idx] = 137;
                                    CloudCY[idx] = 0;
                                    CloudWX[idx] = 49;
                                    CloudWY[idx] = 29;
                                    CloudRain[idx] = 1;
                                    CloudTakasaY[idx] = 55 + Rndm(10);
                                }
                            }
                            idx++;
                        }
                        DebugCode = 109;
                        // RunHumanMove runs before the meeting pass, which counts the enabled
                        // humans heading to each meeting slot. The counts are sbyte, so each
                        // meeting is assumed to draw fewer than 128 humans.
                        RunHumanMove();
                        sbyte[] meetCount = new sbyte[MeetEnabled.Length];
                        idx = 0;
                        while (idx < HumanMax)
                        {
                            if (HumanEnabled[idx] > 0 && HumanGoMeet[idx] >= 0)
                            {
                                meetCount[HumanGoMeet[idx]]++;
                            }
                            idx++;
                        }
                        DebugCode = 71;
                        idx = 0;
                        while (idx < MeetEnabled.Length)
                        {
                            if (MeetEnabled[idx] > 0)
                            {
                                DebugCode = 72;
                                int cancel = 0;
                                // A meeting is cancelled at once if its bill is gone or if fewer
                                // humans are heading to it than MeetHumanMax.
                                if (BillEnabled[MeetBill[idx]] == 0 || MeetHumanMax[idx] > meetCount[idx])
                                {
                                    cancel = 1;
                                    Print("集合きゃんせる？");
                                }
                                // MeetFirstTime and MeetTime advance only once started, that is,
                                // above 0.
                                if (MeetFirstTime[idx] > 0)
                                {
                                    MeetFirstTime[idx]++;
                                }
                                if (MeetTime[idx] > 0)
                                {
                                    MeetTime[idx]++;
                                    DebugCode = 720;
                                    // Every 55 ticks the meeting is judged. Invited humans in
                                    // HumanMode 4 count as present and go into TList, and tmp sums
                                    // parameter 1/20 + parameter 2/10 over them.
                                    int interval = 55;
                                    if (MeetTime[idx] >= interval && MeetTime[idx] % interval == 0)
                                    {
                                        DebugCode = 721;
                                        DebugCode = 72100;
                                        TListMax = 0;
                                        sub = 0;
                                        while (sub < MeetHumanMax[idx])
                                        {
                                            if (HumanEnabled[MeetHumanMaxList[idx][sub]] > 0 && HumanMode[MeetHumanMaxList[idx][sub]] == 4)
                                            {
                                                TList[TListMax++] = MeetHumanMaxList[idx][sub];
                                            }
                                            sub++;
                                        }
                                        DebugCode = 72101;
                                        tmp = 0;
                                        sub = 0;
                                        while (sub < MeetHumanMax[idx])
                                        {
                                            if (HumanEnabled[MeetHumanMaxList[idx][sub]] > 0 && HumanMode[MeetHumanMaxList[idx][sub]] == 4)
                                            {
                                                tmp += ZyuminParaNow_(HumanZyumin[MeetHumanMaxList[idx][sub]], 1) / 20;
                                                tmp += ZyuminParaNow_(HumanZyumin[MeetHumanMaxList[idx][sub]], 2) / 10;
                                            }
                                            sub++;
                                        }
                                        DebugCode = 72102;
                                        // Stage is MeetTime/55. Stages 1-3 never cancel. Stage 4
                                        // cancels at tmp 12 or less, or up to 20 on five of ten
                                        // values. Stage 5 cancels at 17 or less, or up to 23 on
                                        // six of ten. Stage 6 and later always cancel. With tmp
                                        // 15, stage 4 is a coin flip and stage 5 is certain.
                                        switch (MeetTime[idx] / interval)
                                        {
                                            case 1:
                                                break;
                                            case 2:
                                                break;
                                            case 3:
                                                break;
                                            case 4:
                                                if (tmp <= 12 || (tmp <= 20 && Rndm(10) < 5))
                                                {
                                                    cancel = 1;
                                                }
                                                break;
                                            case 5:
                                                if (tmp <= 17 || (tmp <= 23 && Rndm(10) < 6))
                                                {
                                                    cancel = 1;
                                                }
                                                break;
                                            default:
                                                if (MeetTime[idx] / interval >= 6)
                                                {
                                                    cancel = 1;
                                                }
                                                break;
                                        }
                                        if (cancel == 0)
                                        {
                                            DebugCode = 72108;
                                            DebugCode = 725;
                                            // Research points are earned only with exactly two
                                            // present; any other non-zero count only logs. A
                                            // random speaker and one of the four kinds are chosen,
                                            // each kind equally likely.
                                            if (TListMax == 2)
                                            {
                                                sub = Rndm(TListMax);
                                                int speaker = TList[sub];
                                                int choiceCount = 0;
                                                int[] choices = new int[4];
                                                choices[choiceCount++] = 0;
                                                choices[choiceCount++] = 1;
                                                choices[choiceCount++] = 2;
                                                choices[choiceCount++] = 3;
                                                int kind = choices[Rndm(choiceCount)];
                                                // The base gain is Rndm(1 + stage + job level/2), at
                                                // least 1. Stage 2 with job level 4 draws from 0-4.
                                                int gain = Rndm(1 + MeetTime[idx] / interval * 1 + ZyuminJobLevel[HumanZyumin[speaker]][HumanJobIndex[speaker]] / 2);
                                                if (gain < 1)
                                                {
                                                    gain = 1;
                                                }
                                                // If the speaker's HumanFireNow is set, three times
                                                // in ten the gain is multiplied by 1.7 and held to
                                                // 4-12, with anything above 12 becoming 10-12.
                                                // Otherwise it is multiplied by 1.3 and held to 2-9,
                                                // with anything above 9 becoming 8-10.
                                                if (HumanFireNow[speaker] > 0)
                                                {
                                                    sub = Rndm(10);
                                                    if (sub < 3)
                                                    {
                                                        gain = gain * 170 / 100;
                                                        if (gain < 4)
                                                        {
                                                            gain = 4;
                                                        }
                                                        if (gain > 12)
                                                        {
                                                            gain = 10 + Rndm(3);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        gain = gain * 130 / 100;
                                                        if (gain < 2)
                                                        {
                                                            gain = 2;
                                                        }
                                                        if (gain > 9)
                                                        {
                                                            gain = 8 + Rndm(3);
                                                        }
                                                    }
                                                }
                                                // Gains shrink as KenkyuPoint grows: 500 or more
                                                // divides by 4 or 3, 330 or more by 2, 160 or more
                                                // by 2 half the time. At 20 or less the gain doubles
                                                // one time in three and is at least 2. A gain of 3
                                                // at 340 becomes 1; the final floor of 1 means every
                                                // counted meeting adds at least a point.
                                                if (KenkyuPoint[kind] >= 500)
                                                {
                                                    if (Rndm(2) == 0)
                                                    {
                                                        gain /= 4;
                                                    }
                                                    else
                                                    {
                                                        gain /= 3;
                                                    }
                                                }
                                                else if (KenkyuPoint[kind] >= 330)
                                                {
                                                    gain /= 2;
                                                }
                                                else if (KenkyuPoint[kind] >= 160)
                                                {
                                                    if (Rndm(2) == 0)
                                                    {
                                                        gain /= 2;
                                                    }
                                                }
                                                else if (KenkyuPoint[kind] <= 20)
                                                {
                                                    if (Rndm(3) == 0)
                                                    {
                                                        gain *= 2;
                                                    }
                                                    if (gain <= 2)
                                                    {
                                                        gain = 2;
                                                    }
                                                }
                                                if (gain < 1)
                                                {
                                                    gain = 1;
                                                }
                                                KenkyuPoint[kind] += gain;
                                                // The gain is shown as a bubble on the speaker;
                                                // KenkyuPoint is capped at 999 later in this method.
                                                CallFuki(2, kind, gain, 36, HumanObjec[speaker]);
                                            }
                                            else if (TListMax > 0)
                                            {
                                                Print("内部ｴﾗｰ 集合判定の人数がおかしいです");
                                            }
                                        }
                                    }
                                }
                                DebugCode = 72113;
                                // Cancelling frees the meeting slot and clears its bill's
                                // BillMeet. Every listed enabled human is sent back toward
                                // HumanHome with HumanMeetWait 300 and HumanGoMeet -1. Those
                                // already present get HumanStop values staggered by list position:
                                // 9, 18, 27 and so on.
                                if (cancel == 1)
                                {
                                    DebugCode = 72114;
                                    MeetIndex = idx;
                                    BillMeet[MeetBill[MeetIndex]] = 0;
                                    sub = 0;
                                    while (sub < MeetHumanMax[MeetIndex])
                                    {
                                        if (HumanEnabled[MeetHumanMaxList[MeetIndex][sub]] > 0)
                                        {
                                            if (HumanMode[MeetHumanMaxList[MeetIndex][sub]] == 4)
                                            {
                                                HumanMeetHost[MeetHumanMaxList[MeetIndex][sub]] = 0;
                                                HumanMode[MeetHumanMaxList[MeetIndex][sub]] = 0;
                                                HumanStop[MeetHumanMaxList[MeetIndex][sub]] = (short)(9 + sub * 9);
                                            }
                                            else
                                            {
                                                HumanMode[MeetHumanMaxList[MeetIndex][sub]] = 0;
                                                HumanMeetHost[MeetHumanMaxList[MeetIndex][sub]] = 0;
                                            }
                                            HumanNextBill[MeetHumanMaxList[MeetIndex][sub]] = HumanHome[MeetHumanMaxList[MeetIndex][sub]];
                                            HumanMeetWait[MeetHumanMaxList[MeetIndex][sub]] = 300;
                                            HumanTime[MeetHumanMaxList[MeetIndex][sub]] = 0;
                                            HumanGoMeet[MeetHumanMaxList[MeetIndex][sub]] = -1;
                                        }
                                        sub++;
                                    }
                                    MeetTime[idx] = 0;
                                    MeetEnabled[idx] = 0;
                                    MeetNextKigae[idx] = 0;
                                }
                            }
                            idx++;
                        }
                        DebugCode = 72116;
                        // KentikuLevel is held at 5 at most on every tick.
                        idx = 0;
                        while (idx < KentikuMax)
                        {
                            if (KentikuLevel[idx] >= 5)
                            {
                                KentikuLevel[idx] = 5;
                            }
                            idx++;
                        }
                        // A procession whose head, at position 0, is no longer an enabled human is
                        // dropped.
                        idx = 0;
                        while (idx < GyoretuEnabled.Length)
                        {
                            if (GyoretuEnabled[idx] > 0 && HumanEnabled[GyoretuHuman[idx][0]] == 0)
                            {
                                Print("行列の不自然消滅");
                                GyoretuEnabled[idx] = 0;
                            }
                            idx++;
                        }
                        // BillKaziTime counts while BillKaziMode is above 0. At exactly tick 90 of
                        // a mode-1 fire, it may spread to other bills whose cells lie in the
                        // surrounding 5 x 5 area. Bills with building mode 5, under construction
                        // or already burning are skipped. These reads stay in range only for bills
                        // at least two cells from the map edge.
                        idx = 0;
                        while (idx < BillMax)
                        {
                            if (BillEnabled[idx] == 1)
                            {
                                if (BillKaziMode[idx] > 0)
                                {
                                    BillKaziTime[idx]++;
                                    if (BillKaziMode[idx] == 1)
                                    {
                                        if (BillKaziTime[idx] == 90)
                                        {
                                            for (int offX = -2; offX <= 2; offX++)
                                            {
                                                for (int offY = -2; offY <= 2; offY++)
                                                {
                                                    if (MapIndex[BillPointX[idx] + offX][BillPointY[idx] + offY] == 3)
                                                    {
                                                        int neighbor = MapData[BillPointX[idx] + offX][BillPointY[idx] + offY];
                                                        if (KentikuMode[BillKentiku[neighbor]] != 5 && neighbor != idx && BillKouzi[neighbor] == 0 && BillKaziMode[neighbor] == 0)
                                                        {
                                                            // Offsets with either coordinate at ±1 use rate 100;
                                                            // the rest, with both coordinates in -2, 0 and 2,
                                                            // use rate 30. Fire spreads when power * rate / 100
                                                            // exceeds 30, and the new fire's power is 30 lower,
                                                            // floored at 0. Power 80 lights the near cells at 50
                                                            // but not the rate-30 ones (80 * 30 / 100 = 24).
                                                            int rate = 100;
                                                            if (offX == -1 || offY == -1 || offX == 1 || offY == 1)
                                                            {
                                                                rate = 100;
                                                            }
                                                            else
                                                            {
                                                                rate = 30;
                                                            }
                                                            int spread = 0;
                                                            if (BillKaziPower[idx] * rate / 100 > 0 && BillKaziPower[idx] * rate / 100 > 30)
                                                            {
                                                                spread = 1;
                                                            }
                                                            if (spread == 1)
                                                            {
                                                                BillKaziMode[neighbor] = 1;
                                                                BillKaziTime[neighbor] = 0;
                                                                BillKaziPower[neighbor] = (short)(BillKaziPower[idx] - 30);
                                                                if (BillKaziPower[neighbor] < 0)
                                                                {
                                                                    BillKaziPower[neighbor] = 0;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // After 180 ticks the fire ends and the bill goes back
                                        // into construction at BillKouzi 5, with its extra objects
                                        // hidden.
                                        if (BillKaziTime[idx] > 180)
                                        {
                                            BillKaziMode[idx] = 0;
                                            BillKaziTime[idx] = 0;
                                            BillKouzi[idx] = 5;
                                            BillTime[idx] = 0;
                                            sub = 0;
                                            while (sub < BillPlusObjecMax[idx])
                                            {
                                                ObjecVisible[BillPlusObjec[idx][sub]] = 0;
                                                sub++;
                                            }
                                            SetBillKouzi(idx);
                                        }
                                    }
                                }
                                // Isolation check for finished buildings outside modes 3, 5 and 6
                                // and points 54 and 36. The cells bordering the footprint are
                                // tested for MapIndex 1. With none found, BillTime counts up; past
                                // 360 a bubble appears and BillTime restarts at a random 0-29, so
                                // isolated bills don't all bubble on the same tick.
                                if (BillKouzi[idx] == 0 && KentikuMode[BillKentiku[idx]] != 3 && KentikuMode[BillKentiku[idx]] != 5 && KentikuMode[BillKentiku[idx]] != 6 && KentikuPoint[BillKentiku[idx]] != 54 && KentikuPoint[BillKentiku[idx]] != 36)
                                {
                                    int isolated = 0;
                                    // The border cells follow the footprint: shape 0 checks the
                                    // four side neighbours of its cell, shapes 1 and 2 check six
                                    // cells around a two-cell footprint, and shape 3 checks eight
                                    // cells around a 2 x 2 footprint.
                                    if (KentikuKatati[BillKentiku[idx]] == 0 && MapIndex[BillPointX[idx]][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] + 1] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx]] != 1)
                                    {
                                        isolated = 1;
                                    }
                                    if (KentikuKatati[BillKentiku[idx]] == 1 && MapIndex[BillPointX[idx] - 2][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] + 1] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx] + 1] != 1)
                                    {
                                        isolated = 1;
                                    }
                                    if (KentikuKatati[BillKentiku[idx]] == 2 && MapIndex[BillPointX[idx]][BillPointY[idx] - 2] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] + 1] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx] - 1] != 1)
                                    {
                                        isolated = 1;
                                    }
                                    if (KentikuKatati[BillKentiku[idx]] == 3 && MapIndex[BillPointX[idx] - 2][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx] - 2][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx] - 2] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] - 2] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx] - 1] != 1 && MapIndex[BillPointX[idx] + 1][BillPointY[idx]] != 1 && MapIndex[BillPointX[idx]][BillPointY[idx] + 1] != 1 && MapIndex[BillPointX[idx] - 1][BillPointY[idx] + 1] != 1)
                                    {
                                        isolated = 1;
                                    }
                                    if (isolated == 1)
                                    {
                                        BillTime[idx]++;
                                        if (BillTime[idx] > 360)
                                        {
                                            CallFuki(0, 3, 0, 80, BillObjec[idx]);
                                            BillTime[idx] = Rndm(30);
                                        }
                                    }
                                }
                                // BillKouzi counts construction stages down, each lasting
                                // KentikuKouziTime ticks of BillTime; BillKaziTime is also reset
                                // at each stage. Earlier stages call SetBillKouzi, and reaching
                                // stage 3 shows a bubble.
                                if (BillKouzi[idx] > 0)
                                {
                                    BillTime[idx]++;
                                    BillKaziTime[idx]++;
                                    if (BillTime[idx] > KentikuKouziTime[BillKentiku[idx]])
                                    {
                                        BillTime[idx] = 0;
                                        BillKouzi[idx]--;
                                        BillKaziTime[idx] = 0;
                                        int billX = BillPointX[idx];
                                        int billY = BillPointY[idx];
                                        // When the last stage ends, the building is finished.
                                        // SenmonMode 1 asks for SerchSenmon2 later in this tick if
                                        // the pointer is in mode 0. BillTime 999 puts the
                                        // isolation counter past its 360 threshold at once.
                                        if (BillKouzi[idx] == 0)
                                        {
                                            SenmonMode = 1;
                                            ObjecRefresh = 1;
                                            BillTime[idx] = 999;
                                            ObjecSyurui[BillObjec[idx]] = 1;
                                            // The sprite is placed with the cell projection: x*30
                                            // - y*30 + 30 centres it on the cell, minus half its
                                            // width. Cell (5,3) with width 60 and ZX 0 gives 150 -
                                            // 90 + 30 - 30 = 60. The y value puts its bottom on
                                            // the cell, allowing for MapTakasa.
                                            ObjecX[BillObjec[idx]] = (short)(billX * 30 - billY * 30 + 30 - KentikuHX[BillKentiku[idx]] / 2 + KentikuZX[BillKentiku[idx]]);
                                            ObjecY[BillObjec[idx]] = (short)(billX * 15 + billY * 15 - (KentikuHY[BillKentiku[idx]] - 29) - MapTakasa[billX][billY] / 20 * 15 + KentikuZY[BillKentiku[idx]]);
                                            ObjecCX[BillObjec[idx]] = 0;
                                            ObjecCY[BillObjec[idx]] = 0;
                                            ObjecSY[BillObjec[idx]] = (short)KentikuSY[BillKentiku[idx]];
                                            ObjecWX[BillObjec[idx]] = (short)KentikuHX[BillKentiku[idx]];
                                            ObjecWY[BillObjec[idx]] = (short)KentikuHY[BillKentiku[idx]];
                                            if (KentikuMode[BillKentiku[idx]] == 4)
                                            {
                                                AddEvent(8, 2, idx);
                                            }
                                            // The listed points, and any mode other than 2, 7 or
                                            // 8, show bubble 2; modes 2, 7 and 8 otherwise show
                                            // bubble 27.
                                            if (KentikuPoint[BillKentiku[idx]] == 35 || KentikuPoint[BillKentiku[idx]] == 81 || KentikuPoint[BillKentiku[idx]] == 33 || KentikuPoint[BillKentiku[idx]] == 34 || KentikuPoint[BillKentiku[idx]] == 55 || KentikuPoint[BillKentiku[idx]] == 79 || KentikuPoint[BillKentiku[idx]] == 103 || KentikuPoint[BillKentiku[idx]] == 26 || KentikuPoint[BillKentiku[idx]] == 31 || KentikuPoint[BillKentiku[idx]] == 27 || KentikuPoint[BillKentiku[idx]] == 36 || KentikuPoint[BillKentiku[idx]] == 45 || KentikuPoint[BillKentiku[idx]] == 28 || KentikuPoint[BillKentiku[idx]] == 92 || KentikuPoint[BillKentiku[idx]] == 32 || KentikuPoint[BillKentiku[idx]] == 67 || KentikuPoint[BillKentiku[idx]] == 46)
                                            {
                                                CallFuki(0, 2, 1, 50, BillObjec[idx]);
                                            }
                                            else if (KentikuMode[BillKentiku[idx]] == 2 || KentikuMode[BillKentiku[idx]] == 7 || KentikuMode[BillKentiku[idx]] == 8)
                                            {
                                                CallFuki(0, 27, 1, 50, BillObjec[idx]);
                                            }
                                            else
                                            {
                                                CallFuki(0, 2, 1, 50, BillObjec[idx]);
                                            }
                                            // Shapes 1 and 2 are drawn in two parts split 60
                                            // pixels in. The main object keeps the left 60 and the
                                            // first extra object draws the rest, with ObjecSY
                                            // offset +2 for shape 1 and -2 for shape 2.
                                            BillPlusObjecMax[idx] = 0;
                                            if (KentikuKatati[BillKentiku[idx]] == 1)
                                            {
                                                ObjecWX[BillObjec[idx]] = 60;
                                                ObjecSyurui[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                ObjecVisible[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                ObjecTakasa[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 0;
                                                ObjecX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(ObjecX[BillObjec[idx]] + 60);
                                                ObjecY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = ObjecY[BillObjec[idx]];
                                                ObjecCX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 60;
                                                ObjecCY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 0;
                                                ObjecWX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(KentikuHX[BillKentiku[idx]] - 60);
                                                ObjecWY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)KentikuHY[BillKentiku[idx]];
                                                ObjecSY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(KentikuSY[BillKentiku[idx]] + 2);
                                                BillPlusObjecMax[idx]++;
                                            }
                                            else if (KentikuKatati[BillKentiku[idx]] == 2)
                                            {
                                                ObjecWX[BillObjec[idx]] = 60;
                                                ObjecSyurui[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                ObjecVisible[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                ObjecTakasa[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 0;
                                                ObjecX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(ObjecX[BillObjec[idx]] + 60);
                                                ObjecY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = ObjecY[BillObjec[idx]];
                                                ObjecCX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 60;
                                                ObjecCY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 0;
                                                ObjecWX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(KentikuHX[BillKentiku[idx]] - 60);
                                                ObjecWY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)KentikuHY[BillKentiku[idx]];
                                                ObjecSY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(KentikuSY[BillKentiku[idx]] - 2);
                                                BillPlusObjecMax[idx]++;
                                            }
                                            // Each KenPlus entry for this building point adds one
                                            // more extra object at its offset from the main
                                            // sprite, so BillPlusObjec must already hold enough
                                            // object ids for all of them.
                                            sub = 0;
                                            while (sub < KenPlusMax)
                                            {
                                                if (KenPlusPoint[sub] == KentikuPoint[BillKentiku[idx]])
                                                {
                                                    ObjecBill[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)idx;
                                                    ObjecEnabled[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                    ObjecVisible[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                    ObjecTakasa[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 0;
                                                    ObjecSyurui[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = 1;
                                                    ObjecX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(ObjecX[BillObjec[idx]] + KenPlusX[sub]);
                                                    ObjecY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = (short)(ObjecY[BillObjec[idx]] + KenPlusY[sub]);
                                                    ObjecCX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = KenPlusCX[sub];
                                                    ObjecCY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = KenPlusCY[sub];
                                                    ObjecWX[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = KenPlusWX[sub];
                                                    ObjecWY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = KenPlusWY[sub];
                                                    ObjecSY[BillPlusObjec[idx][BillPlusObjecMax[idx]]] = KenPlusSY[sub];
                                                    BillPlusObjecMax[idx]++;
                                                }
                                                sub++;
                                            }
                                        }
                                        else if (BillKouzi[idx] >= 1)
                                        {
                                            SetBillKouzi(idx);
                                            if (BillKouzi[idx] == 3)
                                            {
                                                CallFuki(0, 7, 1, 50, BillObjec[idx]);
                                            }
                                        }
                                    }
                                }
                            }
                            idx++;
                        }
                        // IzyuTime counts every simulated tick and triggers past TimeDayWidth*4
                        // plus a random part rerolled each tick. It then restarts at a negative
                        // random value of up to TimeDayWidth, spreading the intervals.
                        IzyuTime++;
                        if (IzyuTime >= TimeDayWidth * 4 + Rndm(TimeDayWidth))
                        {
                            IzyuTime = -Rndm(TimeDayWidth);
                            int izyuCount = 0;
                            idx = 0;
                            while (idx < IzyuList.Length)
                            {
                                if (IzyuList[idx] > 0)
                                {
                                    izyuCount++;
                                }
                                idx++;
                            }
                            int residentTotal = 0;
                            idx = 0;
                            while (idx < HumanMax)
                            {
                                if (HumanEnabled[idx] > 0 && HumanHome[idx] >= 0 && KentikuMode[BillKentiku[HumanHome[idx]]] == 1)
                                {
                                    residentTotal++;
                                }
                                idx++;
                            }
                            // This runs only when fewer residents live in mode-1 homes than
                            // IzyuList flags are set. EventCall[12] counts such shortfalls. With
                            // no KaishaPListMax[47], the second shortfall raises event 12/2 and
                            // sets the counter to -2, so the next event needs four more.
                            if (residentTotal < izyuCount)
                            {
                                EventCall[12]++;
                                if (KaishaPListMax[47] == 0 && EventCall[12] >= 2)
                                {
                                    EventCall[12] = -2;
                                    AddEvent(12, 2, 0);
                                }
                                idx = 0;
                                while (idx < BillMax)
                                {
                                    // Each enabled bill of building point 47 is tried in turn.
                                    // Resident 0 arrives while its ZyuminEnabled isn't 3; failing
                                    // that, the last of points 80-85 whose NewsTalk[50-55] is 2.
                                    // With neither, a job index follows from the day and
                                    // EventCall[9]. If EventCall[9] is 1 and KaishaPListMax[50] is
                                    // 0, the loop stops with no arrival. If it is 2 and the day is
                                    // 45 or later, IzyuJobIndex stays -1.
                                    if (BillEnabled[idx] == 1 && KentikuPoint[BillKentiku[idx]] == 47)
                                    {
                                        IzyuJobIndex = -1;
                                        IzyuZyuminIndex = -1;
                                        if (ZyuminEnabled[0] != 3)
                                        {
                                            IzyuZyuminIndex = 0;
                                        }
                                        if (IzyuZyuminIndex == -1)
                                        {
                                            if (ZyuminEnabled[ZyuminPointIndex[80]] != 3 && NewsTalk[50] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[80];
                                            }
                                            if (ZyuminEnabled[ZyuminPointIndex[81]] != 3 && NewsTalk[51] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[81];
                                            }
                                            if (ZyuminEnabled[ZyuminPointIndex[82]] != 3 && NewsTalk[52] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[82];
                                            }
                                            if (ZyuminEnabled[ZyuminPointIndex[83]] != 3 && NewsTalk[53] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[83];
                                            }
                                            if (ZyuminEnabled[ZyuminPointIndex[84]] != 3 && NewsTalk[54] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[84];
                                            }
                                            if (ZyuminEnabled[ZyuminPointIndex[85]] != 3 && NewsTalk[55] == 2)
                                            {
                                                IzyuZyuminIndex = ZyuminPointIndex[85];
                                            }
                                        }
                                        if (IzyuZyuminIndex >= 0)
                                        {
                                            Print("特別住民転入 " + ZyuminName[IzyuZyuminIndex]);
                                        }
                                        else if (TimeDay >= 45)
                                        {
                                            if (EventCall[9] == 0)
                                            {
                                                IzyuJobIndex = 2;
                                            }
                                            else if (EventCall[9] == 1)
                                            {
                                                if (KaishaPListMax[50] > 0)
                                                {
                                                    IzyuJobIndex = 1;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            IzyuJobIndex = 0;
                                        }
                                        // SimKentiku is called for building 38 on this bill's cell
                                        // with 2 as its fourth argument. If that returns 0 or
                                        // more, the old bill and its object are disabled,
                                        // SimKentiku is called again with 0, IzyuJobIndex is reset
                                        // and the loop ends, so at most one bill is replaced per
                                        // trigger.
                                        if (SimKentiku(38, BillPointX[idx], BillPointY[idx], 2, 0, ObjecHanten[BillObjec[idx]]) >= 0)
                                        {
                                            BillEnabled[idx] = 0;
                                            ObjecEnabled[BillObjec[idx]] = 0;
                                            SimKentiku(38, BillPointX[idx], BillPointY[idx], 0, 0, ObjecHanten[BillObjec[idx]]);
                                            IzyuJobIndex = -1;
                                            break;
                                        }
                                    }
                                    idx++;
                                }
                            }
                        }
                        // SenmonMode, set when a building is finished, runs SerchSenmon2 once the
                        // pointer is in mode 0.
                        if (SenmonMode == 1 && PointerMode == 0)
                        {
                            SenmonMode = 0;
                            DebugCode = 801;
                            SerchSenmon2(0);
                        }
                        // TownStart becomes 1 after the first simulated tick.
                        TownStart = 1;
                    }
                }
            }
            // DoEvent runs on every call, including when the simulation above was skipped.
            DoEvent();
            idx = 0;
            // Only KenkyuPoint 0-3, the kinds that meetings raise, are capped at 999; there is no
            // lower bound here.
            while (idx < 4)
            {
                if (KenkyuPoint[idx] > 999)
                {
                    KenkyuPoint[idx] = 999;
                }
                idx++;
            }
            // In race mode, RaceMode 0 places six horses at RaceStart - 80, in lanes 880 to 1480
            // in steps of 120, with speeds 45-50.
            if (MainMode == 9)
            {
                RaceTime++;
                if (RaceMode == 0)
                {
                    RaceMode = 1;
                    RaceTime = 0;
                    RaceCameraMode = 0;
                    RaceStart = 10000;
                    RaceGoal = 40000;
                    UmaMax = 0;
                    idx = 0;
                    while (idx < 6)
                    {
                        UmaX[UmaMax] = RaceStart - 80;
                        UmaY[UmaMax] = (88 + 12 * idx) * 10;
                        UmaRunMode[UmaMax] = 0;
                        UmaRunSpeed[UmaMax] = 45 + Rndm(6);
                        UmaMax++;
                        idx++;
                    }
                    idx = 0;
                    while (idx < UmaMax)
                    {
                        UmaTempAnime[idx] = 0;
                        UmaGoalIndex[idx] = 0;
                        idx++;
                    }
                }
                // Every 125 ticks speeds are rerolled: a horse 600 or more behind the leader gets
                // 53-55, the others 45-50, each with a new UmaRunMode of 0-2. RaceTime is 0 on the
                // set-up tick, so this also runs then.
                if (RaceTime % 125 == 0)
                {
                    int leadX = 0;
                    idx = 0;
                    while (idx < UmaMax)
                    {
                        if (leadX < UmaX[idx])
                        {
                            leadX = UmaX[idx];
                        }
                        idx++;
                    }
                    idx = 0;
                    while (idx < UmaMax)
                    {
                        if (UmaX[idx] <= leadX - 600)
                        {
                            UmaRunSpeed[idx] = 53 + Rndm(3);
                        }
                        else
                        {
                            UmaRunSpeed[idx] = 45 + Rndm(6);
                        }
                        UmaRunMode[idx] = Rndm(3);
                        idx++;
                    }
                }
                // After 50 ticks of waiting the race starts at RaceMode 10, with random animation
                // phases.
                if (RaceMode == 1 && RaceTime >= 50)
                {
                    RaceMode = 10;
                    RaceTime = 0;
                    idx = 0;
                    while (idx < UmaMax)
                    {
                        UmaTempAnime[idx] = Rndm(12);
                        UmaGoalIndex[idx] = 0;
                        idx++;
                    }
                }
                if (RaceMode >= 10)
                {
                    idx = 0;
                    while (idx < UmaMax)
                    {
                        // Horses stop at RaceGoal + 1500, and the animation frame cycles 0-9.
                        UmaX[idx] += UmaRunSpeed[idx];
                        if (UmaX[idx] > RaceGoal + 1500)
                        {
                            UmaX[idx] = RaceGoal + 1500;
                        }
                        UmaTempAnime[idx]++;
                        if (UmaTempAnime[idx] > 9)
                        {
                            UmaTempAnime[idx] = 0;
                        }
                        idx++;
                    }
                }
                int frontX = 0;
                idx = 0;
                while (idx < UmaMax)
                {
                    if (frontX < UmaX[idx])
                    {
                        frontX = UmaX[idx];
                    }
                    idx++;
                }
                // RaceEnd is latched once the leader passes RaceGoal + 500.
                if (frontX > RaceGoal + 500 && RaceEnd == 0)
                {
                    RaceEnd = 1;
                }
                // The camera stays 1350 behind the leader, held between RaceStart - 720 and
                // RaceGoal - 1120: 9280 to 38880 with the values set up here. A leader at 20000
                // puts it at 18650.
                RaceCameraX = frontX - 1350;
                if (RaceCameraX < RaceStart - 720)
                {
                    RaceCameraX = RaceStart - 720;
                }
                if (RaceCameraX > RaceGoal - 1120)
                {
                    RaceCameraX = RaceGoal - 1120;
                }
            }
        }
    }
}
