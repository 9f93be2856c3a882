/*
 * What a resident does inside a shop or workplace. RunHumanMove calls HumanAction once at the
 * door (still mode 1) and then every tick of mode 2. The first mode 2 tick pays HumanTanka to the
 * shop as the toll does; HumanActionTime then counts to the building's KentikuActionMax, and the
 * end of the stay writes what the visit earns before the resident drops back to mode 0. The queue
 * fields (HumanBill, HumanLastPX/PY, HumanBillMax, HumanNarabuIndex, BillInNow, BillWaitMax) are
 * left alone: CallHumanNarabuUp clears them when the next route starts.
 */


namespace form
{
	public partial class GameForm : MyFormBase
    {
        public void HumanAction(int t)
        {
            // 入口ではまだ何もしない
            if (HumanMode[t] != 2 || HumanBill[t] < 0)
            {
                return;
            }
            int b = HumanBill[t];
            int k = BillKentiku[b];
            int z = HumanZyumin[t];
            if (HumanActionMode[t] == 0)
            {
                // First tick: the price fixed when the trip was chosen is paid to the shop, and
                // the visitor counts towards the building type's level.
                HumanActionMode[t] = 1;
                int kn = HumanTanka[t];
                if (kn > 0)
                {
                    CallFuki(4, 0, kn, 0, BillObjec[b]);
                    BillRieki[b] += kn;
                    BillRaikyaku[b]++;
                    Calcu(kn, KentikuFormX[k]);
                    HumanChokin[t] -= kn;
                    KentikuRaikyaku[k]++;
                    if (KentikuLevel[k] < 5 && KentikuLvUpRaikyaku[k][KentikuLevel[k] - 1] > 0 && KentikuRaikyaku[k] >= KentikuLvUpRaikyaku[k][KentikuLevel[k] - 1])
                    {
                        KentikuLevel[k]++;
                        AddEvent(6, k, 0);
                    }
                }
            }
            HumanActionTime[t]++;
            if (HumanActionTime[t] < KentikuActionMax[k])
            {
                return;
            }
            if (KentikuMode[k] == 2)
            {
                // お店: each of the visitor's values grows (or drops) by the shop's power, as its
                // info screen shows it
                for (int i = 0; i < 4; i++)
                {
                    int pw = CallSeikakuPower(SubKentikuPara(0, b, i));
                    if (pw != 0)
                    {
                        ZyuminParaNow[z][i] += (short)(pw);
                        CallFuki(1, i, pw, 36, HumanObjec[t]);
                    }
                }
                // お店: research points of one kind the shop holds, found more often by talent
                int kind = Rndm(4);
                int kp = SubKentikuKenkyu(0, b, kind);
                if (kp > 0 && Rndm(100) < ZyuminParaNow_(z, 3))
                {
                    kp = 1 + Rndm(kp);
                    KenkyuPoint[kind] += kp;
                    CallFuki(2, kind, kp, 36, HumanObjec[t]);
                }
                if (HumanGyoretu[t] >= 0)
                {
                    // A travel group's leader: satisfaction grows by what each member bought,
                    // and reaching RyokoManzokuMax ends the journey (event 10, second kind).
                    int r = GyoretuRyoko[HumanGyoretu[t]];
                    if (RyokoManzokuNow[r] < RyokoManzokuMax[r])
                    {
                        RyokoManzokuNow[r] += (short)(HumanTanka[t] / RyokoZyuminMax[r]);
                        if (RyokoManzokuNow[r] >= RyokoManzokuMax[r])
                        {
                            RyokoManzokuNow[r] = RyokoManzokuMax[r];
                            AddEvent(10, t, 1);
                        }
                    }
                }
                else if (KentikuPoint[k] == 43)
                {
                    // 馬小屋: a horse first; a white horse now and then for samurai and above;
                    // a car once the stable is at its top level.
                    int nw = -1;
                    if (HumanHaveCar[t][1] == 0)
                    {
                        HumanHaveCar[t][1] = 1;
                        nw = 20;
                    }
                    else if (HumanHaveCar[t][2] == 0 && HumanJobIndex[t] >= 3 && Rndm(3) == 0)
                    {
                        HumanHaveCar[t][2] = 1;
                        nw = 47;
                    }
                    else if (HumanHaveCar[t][3] == 0 && KentikuLevel[k] >= 5)
                    {
                        HumanHaveCar[t][3] = 1;
                        nw = 48;
                    }
                    if (nw >= 0 && NewsTalk[nw] == 0)
                    {
                        NewsTalk[nw] = 1;
                        AddEvent(4, nw, t);
                    }
                }
            }
            else
            {
                // 職場: farmers and samurai earn in the field, craftsmen and merchants at a
                // wholesaler, every job at the castle. Pay rises with the job level, loyalty
                // and the workplace's kokudaka above its base; the work also gives experience,
                // more often with wisdom.
                int jb = HumanJobIndex[t];
                int km = KentikuMode[k];
                if (km == 4 || km == 6 && (jb == 0 || jb == 3) || km == 7 && (jb == 1 || jb == 2))
                {
                    int kn = ZyuminJobLevel[z][jb] * 5 + ZyuminParaNow_(z, 1) / 5 + (CallBillKokudaka(b) - KentikuKokudaka[k]) / 5;
                    if (kn < 1)
                    {
                        kn = 1;
                    }
                    HumanChokin[t] += kn;
                    CallFuki(4, 1, kn, 0, HumanObjec[t]);
                    HumanJobKeiken[t] += (short)(Rndm(100) < ZyuminParaNow_(z, 0) ? 2 : 1);
                    int lv = ZyuminJobLevel[z][jb];
                    if (lv < 5 && HumanJobKeiken[t] >= JobLevelKeiken[jb][lv - 1])
                    {
                        ZyuminJobLevel[z][jb]++;
                        HumanJobKeiken[t] = 0;
                        if (lv == 4 && NewsTalk[23] == 0)
                        {
                            NewsTalk[23] = 1;
                            AddEvent(4, 23, t);
                        }
                    }
                    // 職人が問屋で一仕事終えると工芸品をひらめくことがある
                    if (km == 7 && jb == 1)
                    {
                        SerchNewKougei(t);
                    }
                }
            }
            HumanMode[t] = 0;
        }
    }
}
