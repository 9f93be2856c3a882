/*
 * Scores how much a placed building yields, counts the open tiles around a tile that sit at its
 * height band or higher, and prices clearing a tile. CallBillKokudaka makes one pass over a window
 * of tiles around the building and fills local tallies: terrain counts, per-tile affinity-group
 * counts, rough-height and MapIndex 2 counts, and one count per distinct neighbouring building. It
 * then scores those tallies in fixed stages and adds each stage to a running total. That total is
 * scaled by the building's specialities and held to a minimum of 1. HakaiCost calls
 * CallBillKokudaka for mode-1 buildings, and every method here reads the shared map and building
 * arrays without writing to them.
 */

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Returns the yield of building TIndex. It starts from the base value for the building's
        /// kind plus the building's own BillUpKokudaka. It then adds these stages in order:
        /// affinity, the Asay pairing table, terrain (CMichi), and a BTakasa block that holds the
        /// CKi sum, CGake, CMizu and CKouho. Last it applies the percentage from the building's
        /// specialities and clamps the result to at least 1. Every tally is a local, so repeated
        /// calls for the same map state give the same result.
        /// </summary>
        public static int CallBillKokudaka(int TIndex)
        {
            // Running total that each scoring stage adds to; it is also the returned value.
            int i = 0;
            int j = 0;
            int x, y;
            int point = 0;
            int mode = 0;
            // Counts, by SenmonPoint, the specialities held by buildings inside the window. The
            // count is taken once per covered tile, not once per building.
            int[] Motisenmon = new int[SenmonMax];
            // Serves two purposes. Slots indexed by a neighbour's KentikuPoint count distinct
            // neighbouring buildings, and slots 120 to 125 count terrain tiles. Slots up to 140
            // are read later, so KentikuEnabled.Length must be greater than 140.
            int[] Circle = new int[KentikuEnabled.Length];
            // Counts distinct neighbouring buildings by KentikuMode. Slot 1 also takes buildings
            // whose point is 47.
            int[] ConKentiku = new int[KentikuEnabled.Length];
            // Marks each building index that has already been counted, so a building covering
            // several tiles adds to Circle and ConKentiku only once. MapData values on building
            // tiles must therefore be below BillMax.
            int[] count_kentiku = new int[BillMax];
            // Counts neighbour tiles, not buildings, per affinity group. A building covering four
            // tiles of the window adds 4 to its group. Only groups 0 to 5 are scored below.
            int[] cnt_aisyo = new int[7];
            int Aisyo = 0;
            // Collects the CKi, CGake, CMizu and CKouho stages before they join the total
            // together.
            int BTakasa = 0;
            int BMap = 0;
            // Number of window tiles whose MapTakasa is not a multiple of 20. Only point-26
            // buildings score it.
            int BHutokei = 0;
            int tKatati = 0;
            // Number of window tiles with MapIndex 2. It feeds CMizu.
            int count_isi = 0;

            // 基礎
            i = KentikuKokudaka[BillKentiku[TIndex]];
            // 工芸ランク分足す
            i += BillUpKokudaka[TIndex];
            // point picks the pairing rules, mode picks the terrain weights and bonus groups, and
            // Aisyo picks the affinity row. All three come from the building's kind.
            point = KentikuPoint[BillKentiku[TIndex]];
            mode = KentikuMode[BillKentiku[TIndex]];
            Aisyo = KentikuAisyo[BillKentiku[TIndex]];
            // Debug output runs only when ModeForm is 10 or 11 and DebugMode[2] is 1. The same
            // gate guards every Print in this method.
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("------------");
                    Print("基礎 =" + KentikuKokudaka[BillKentiku[TIndex]] + " P=" + point + " M=" + mode);
                    Print("工芸+=" + BillUpKokudaka[TIndex]);
                }
            }
            // The window is Xr by Yr tiles, starting at (Xx, Yx). Its offset from the building's
            // stored point depends on KentikuKatati, and any other Katati keeps a 3 by 3 window
            // starting at the point itself.
            int Xx = BillPointX[TIndex];
            int Yx = BillPointY[TIndex];
            int Xr = 3;
            int Yr = 3;
            // For Katati 0, a building at (10, 10) gets a 5 by 5 window covering x and y from 8 to
            // 12, centred on the point.
            if (KentikuKatati[BillKentiku[TIndex]] == 0)
            {
                Xx -= 2;
                Yx -= 2;
                Xr = 5;
                Yr = 5;
            }
            else if (KentikuKatati[BillKentiku[TIndex]] == 1)
            {
                Xx -= 3;
                Yx -= 2;
                Xr = 6;
                Yr = 5;
            }
            else if (KentikuKatati[BillKentiku[TIndex]] == 2)
            {
                Xx -= 3;
                Yx -= 5;
                Xr = 5;
                Yr = 6;
            }
            else if (KentikuKatati[BillKentiku[TIndex]] == 3)
            {
                Xx -= 3;
                Yx -= 3;
                Xr = 6;
                Yr = 6;
            }
            // Point 26 moves the start one more tile toward low x and y and sets the size to 8 by
            // 8. With Katati 3 at (10, 10), this covers 6 to 13 on both axes.
            if (KentikuPoint[BillKentiku[TIndex]] == 26)
            {
                Xx--;
                Yx--;
                Xr = 8;
                Yr = 8;
            }
            
            
            // 相性・周辺
            for (x = Xx + 1; x < Xx + 1 + Xr - 2; x++)
            {
                for (y = Yx + 1; y < Yx + 1 + Yr - 2; y++)
                {
                    // Tiles within two of any map edge are skipped. This keeps every array read in
                    // range, and near an edge the window simply scores fewer tiles.
                    if (x >= 2 && y >= 2 && x < MapMaxX - 2 && y < MapMaxY - 2)
                    {
                        // Only tiles with MapIndex 1 are read as terrain. MapData then holds a
                        // terrain code rather than a building index.
                        if (MapIndex[x][ y] == 1)
                        {
                            BMap++;
                            // 仙境
                            if (MapData[x][ y] >= 60 && MapData[x][ y] < 80)
                            {
                                Circle[121]++;
                            }
                            // 特異点
                            if (MapData[x][ y] >= 140 && MapData[x][ y] < 160)
                            {
                                Circle[125]++;
                            }
                            // 物質
                            if (MapData[x][ y] >= 100 && MapData[x][ y] < 120)
                            {
                                Circle[123]++;
                            }
                            // 外縁
                            if (MapData[x][ y] >= 40 && MapData[x][ y] < 60)
                            {
                                Circle[120]++;
                            }
                            if (MapData[x][ y] >= 120 && MapData[x][ y] < 140)
                            {
                                Circle[124]++;
                            }
                        }
                    }
                }
            }
            
            // 相性
            for (x = Xx; x < Xx + Xr; x++)
            {
                for (y = Yx; y < Yx + Yr; y++)
                {
                    if (x >= 2 && y >= 2 && x < MapMaxX - 2 && y < MapMaxY - 2)
                    {
                        // 高さ
                        if (MapTakasa[x][ y] % 20 != 0)
                        {
                            BHutokei++;
                        }
                        
                        // 建物
                        if (MapIndex[x][ y] == 2)
                        {
                            count_isi++;
                        }
                        else
                            if (MapIndex[x][ y] == 3)
                        {
                            
                            
                            // On building tiles, MapData holds the building's index, which all the
                            // Bill arrays are keyed by.
                            int data = MapData[x][ y];
                            
                            // 相性
                            if (data != TIndex)
                            {
                                cnt_aisyo[KentikuAisyo[BillKentiku[data]]]++;
                            }
                            if (KentikuMode[BillKentiku[data]] == 5 && data != TIndex)
                            {
                                tKatati++;
                            }
                            // 専門
                            if (BillKouzi[data] == 0)
                            {
                                for (j = 0; j < SenmonMax; j++)
                                {
                                    if (BillSenmon[data][j] > 0)
                                    {
                                        Motisenmon[ SenmonPoint[j]]++;
                                    }
                                }
                            }
                            
                            // 周辺に何種類の建築物があるか
                            if (count_kentiku[data] == 0 && data != TIndex)
                            {
                                count_kentiku[data] = 1;
                                Circle [KentikuPoint[BillKentiku[data]]]++;
                                // A point-47 neighbour is grouped with mode-1 buildings in
                                // ConKentiku, whatever its own mode is.
                                if (KentikuPoint[BillKentiku[data]] == 47)
                                {
                                    ConKentiku [1]++;
                                }
                                else
                                {
                                    ConKentiku [KentikuMode[BillKentiku[data]]]++;
                                }
                            }
                        }

                    }
                }
            }
            
            
            // 相性判定
            int CAisyo = 0;
            int CKoudo = 0;
            // 相性集計
            if (Aisyo == 0)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 2;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 6;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 1;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 16;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 1;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 0;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 0;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 6;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 1;
                }
                // Besides the per-group scores, some rows add a flat amount when at least one
                // building of a given point is nearby. Aisyo 0 adds 4 for point 86.
                if (Circle [86] > 0)
                {
                    CAisyo += 4;
                }
            }
            if (Aisyo == 1)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 6;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 1;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 2;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 0;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 2;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 0;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 6;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 1;
                }
                // For Aisyo 1, any point-80 neighbour adds 6.
                if (Circle [80] > 0)
                {
                    CAisyo += 6;
                }
            }
            if (Aisyo == 2)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 0;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 0;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 16;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 3;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 2;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 0;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 0;
                }
            }
            if (Aisyo == 3)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 0;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 6;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 1;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 16;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 1;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 2;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 0;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 0;
                }
            }
            if (Aisyo == 4)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 2;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 0;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 0;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 0;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 16;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 3;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 0;
                }
                // For Aisyo 4, point-23 and point-36 neighbours each add 5. Both can apply
                // together.
                if (Circle [23] > 0)
                {
                    CAisyo += 5;
                }
                if (Circle [36] > 0)
                {
                    CAisyo += 5;
                }
            }
            if (Aisyo == 5)
            {
                if (cnt_aisyo [0] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [0] >= 1)
                {
                    CAisyo += cnt_aisyo [0] * 0;
                }
                if (cnt_aisyo [1] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [1] >= 1)
                {
                    CAisyo += cnt_aisyo [1] * 0;
                }
                if (cnt_aisyo [2] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [2] >= 1)
                {
                    CAisyo += cnt_aisyo [2] * 0;
                }
                if (cnt_aisyo [3] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [3] >= 1)
                {
                    CAisyo += cnt_aisyo [3] * 0;
                }
                if (cnt_aisyo [4] >= 4)
                {
                    CAisyo += 1;
                }
                else if (cnt_aisyo [4] >= 1)
                {
                    CAisyo += cnt_aisyo [4] * 0;
                }
                if (cnt_aisyo [5] >= 4)
                {
                    CAisyo += 11;
                }
                else if (cnt_aisyo [5] >= 1)
                {
                    CAisyo += cnt_aisyo [5] * 2;
                }
            }
            // The affinity sum is scaled to 250% with integer division. For example, 11 becomes 27
            // and 20 becomes 50.
            CAisyo = CAisyo * 250 / 100;
            // This bonus is added after the scaling and applies to every Aisyo row. For Aisyo 0
            // with two group-0 tiles and four group-2 tiles, the sum is 4 + 16 = 20, which scales
            // to 50 and then becomes 55.
            if (cnt_aisyo [0] >= 2)
            {
                CAisyo += 5;
            }
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("相性 " + CAisyo);
                }
            }
            i += CAisyo;
            
            // 相法判定
            int CSoho = 0;
            
            // Each row holds two building points and an amount. The amount is added when this
            // building has one of the points and a distinct neighbour has the other. Some amounts
            // are negative, which is why the final clamp to 1 is needed.
            int[][] Asay = new int[][] {
		new int[]{37, 79, 10},
		new int[]{37, 9, 10},
		new int[]{51, 52, 5},
		new int[]{57, 61, 10},
		new int[]{57, 57, 10},
		new int[]{57, 53, 10},
		new int[]{70, 85, 10},
		new int[]{70, 44, 15},
		new int[]{70, 28, 15},
		new int[]{39, 68, 10},
		new int[]{58, 65, -12},
		new int[]{58, 63, -12},
		new int[]{58, 94, 10},
		new int[]{44, 85, 15},
		new int[]{62, 93, 12},
		new int[]{73, 74, 10},
		new int[]{63, 93, 10},
		new int[]{63, 64, 12},
		new int[]{63, 72, 10},
		new int[]{63, 27, 15},
		new int[]{43, 91, -10},
		new int[]{43, 59, 10},
		new int[]{43, 41, 10},
		new int[]{43, 32, 5},
		new int[]{31, 27, 15},
		new int[]{31, 7, 10},
		new int[]{31, 62, 10},
		new int[]{31, 81, 10},
		new int[]{79, 69, 15},
		new int[]{79, 63, 15},
		new int[]{79, 31, 25},
		new int[]{79, 27, 15},
		new int[]{79, 81, 15},
		new int[]{79, 71, 15},
		new int[]{34, 79, 12},
		new int[]{71, 102, 12},
		new int[]{71, 28, 15},
		new int[]{71, 58, -50},
		new int[]{71, 60, 15},
		new int[]{71, 51, 15},
		new int[]{97, 66, 10},
		new int[]{97, 61, 10},
		new int[]{97, 57, 10},
		new int[]{97, 62, 10},
		new int[]{42, 54, 5},
		new int[]{42, 36, 10},
		new int[]{42, 28, 10},
		new int[]{42, 89, 20},
		new int[]{42, 93, 13},
		new int[]{56, 60, 10},
		new int[]{56, 68, 10},
		new int[]{56, 66, 12},
		new int[]{56, 91, 12},
		new int[]{56, 39, 10},
		new int[]{80, 57, 10},
		new int[]{80, 61, 10},
		new int[]{80, 31, 20},
		new int[]{65, 69, 10},
		new int[]{65, 62, 10},
		new int[]{65, 86, 15},
		new int[]{65, 32, 8},
		new int[]{27, 28, 10},
		new int[]{27, 71, 10},
		new int[]{26, 20, 20},
		new int[]{26, 61, 30},
		new int[]{26, 66, 40},
		new int[]{26, 51, 20},
		new int[]{26, 52, 20},
		new int[]{26, 53, 30},
		new int[]{26, 56, 40},
		new int[]{26, 57, 50},
		new int[]{26, 39, 20},
		new int[]{26, 40, 20},
		new int[]{26, 59, 30},
		new int[]{26, 60, 40},
		new int[]{26, 68, 30},
		new int[]{26, 69, 40},
		new int[]{26, 70, 10},
		new int[]{26, 85, 20},
		new int[]{26, 89, 50},
		new int[]{26, 37, 20},
		new int[]{26, 62, 50},
		new int[]{26, 93, 30},
		new int[]{26, 94, 10},
		new int[]{26, 73, 20},
		new int[]{26, 74, 30},
		new int[]{26, 81, 20},
		new int[]{26, 41, 30},
		new int[]{26, 72, 25},
		new int[]{26, 42, 50},
		new int[]{26, 83, 50},
		new int[]{26, 58, 10},
		new int[]{26, 63, 30},
		new int[]{26, 64, 40},
		new int[]{26, 65, 50},
		new int[]{26, 86, 40},
		new int[]{26, 87, 30},
		new int[]{26, 43, 40},
		new int[]{26, 95, 30},
		new int[]{26, 96, 50},
		new int[]{26, 97, 60},
		new int[]{26, 91, 60},
		new int[]{26, 54, 20},
		new int[]{26, 102, 30},
		new int[]{26, 71, 50},
		new int[]{26, 80, 60},
		new int[]{26, 55, 30},
		new int[]{26, 79, 40},
		new int[]{26, 103, 60},
		new int[]{26, 31, 50},
		new int[]{26, 27, 50},
		new int[]{26, 36, 20},
		new int[]{26, 45, 30},
		new int[]{26, 44, 30},
		new int[]{26, 28, 30},
		new int[]{26, 34, 20},
		new int[]{26, 32, 20},
	};

            for (x = 0; x < Asay.Length; x++)
            {
                // The test runs both ways, so it does not matter which point a row lists first.
                // Each matching row adds its amount once, however many matching neighbours there
                // are. A point-71 building next to any point-58 building gets -50.
                if (point == Asay [x] [0] && Circle [Asay [x] [1]] > 0 || point == Asay [x] [1] && Circle [Asay [x] [0]] > 0)
                {
                    CSoho += Asay [x] [2];
                }
            }
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("そうほう " + CSoho);
                }
            }
            i += CSoho;
            //	---------------道ボーナス
            int CMichi = 0;
            // Terrain counts from the inner pass are multiplied by weights that depend on mode.
            // Mode 1 and point 6 share one set, modes 4 and 8 share another, modes 2 and 7 share a
            // third, and every other mode uses the last. For mode 4, two tiles in slot 120 and one
            // in slot 123 give 2×7 + 1×6 = 20.
            if (mode == 1 || point == 6)
            {
                if (Circle [121] > 0)
                {
                    CMichi += Circle [121] * 3;
                }
                if (Circle [125] > 0)
                {
                    CMichi += Circle [125] * 3;
                }
                if (Circle [123] > 0)
                {
                    CMichi += Circle [123] * 3;
                }
                if (Circle [120] > 0)
                {
                    CMichi += Circle [120] * 7;
                }
                if (Circle [124] > 0)
                {
                    CMichi += Circle [124] * 6;
                }
            }
            else
                if (mode == 4 || mode == 8)
            {
                if (Circle [121] > 0)
                {
                    CMichi += Circle [121] * 3;
                }
                if (Circle [125] > 0)
                {
                    CMichi += Circle [125] * 5;
                }
                if (Circle [123] > 0)
                {
                    CMichi += Circle [123] * 6;
                }
                if (Circle [120] > 0)
                {
                    CMichi += Circle [120] * 7;
                }
                if (Circle [124] > 0)
                {
                    CMichi += Circle [124] * 6;
                }
            }
            else
                if (mode == 2 || mode == 7)
            {
                if (Circle [121] > 0)
                {
                    CMichi += Circle [121] * 3;
                }
                if (Circle [125] > 0)
                {
                    CMichi += Circle [125] * 6;
                }
                if (Circle [123] > 0)
                {
                    CMichi += Circle [123] * 4;
                }
                if (Circle [120] > 0)
                {
                    CMichi += Circle [120] * 5;
                }
                if (Circle [124] > 0)
                {
                    CMichi += Circle [124] * 4;
                }
            }
            else
            {
                if (Circle [121] > 0)
                {
                    CMichi += Circle [121] * 3;
                }
                if (Circle [125] > 0)
                {
                    CMichi += Circle [125] * 3;
                }
                if (Circle [123] > 0)
                {
                    CMichi += Circle [123] * 5;
                }
                if (Circle [120] > 0)
                {
                    CMichi += Circle [120] * 3;
                }
                if (Circle [124] > 0)
                {
                    CMichi += Circle [124] * 3;
                }
            }
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("道 " + CMichi);
                }
            }
            i += CMichi;
            // Weighted sum over fixed Circle slots, where each distinct nearby building of those
            // points adds its own weight. For example, one point-9 and two point-7 neighbours give
            // 14 + 8 = 22.
            int CKi = 0;
            if (Circle [6] > 0)
            {
                CKi += Circle [6] * 2;
            }
            if (Circle [18] > 0)
            {
                CKi += Circle [18] * 2;
            }
            if (Circle [130] > 0)
            {
                CKi += Circle [130] * 3;
            }
            if (Circle [139] > 0)
            {
                CKi += Circle [139] * 3;
            }
            if (Circle [140] > 0)
            {
                CKi += Circle [140] * 3;
            }
            if (Circle [7] > 0)
            {
                CKi += Circle [7] * 4;
            }
            if (Circle [137] > 0)
            {
                CKi += Circle [137] * 4;
            }
            if (Circle [132] > 0)
            {
                CKi += Circle [132] * 4;
            }
            if (Circle [135] > 0)
            {
                CKi += Circle [135] * 6;
            }
            if (Circle [131] > 0)
            {
                CKi += Circle [131] * 6;
            }
            if (Circle [138] > 0)
            {
                CKi += Circle [138] * 10;
            }
            if (Circle [136] > 0)
            {
                CKi += Circle [136] * 10;
            }
            if (Circle [133] > 0)
            {
                CKi += Circle [133] * 11;
            }
            if (Circle [9] > 0)
            {
                CKi += Circle [9] * 14;
            }
            if (Circle [134] > 0)
            {
                CKi += Circle [134] * 18;
            }
            if (Circle [83] > 0)
            {
                CKi += Circle [83] * 2;
            }
            if (Circle [79] > 0)
            {
                CKi += Circle [79] * 12;
            }
            if (Circle [103] > 0)
            {
                CKi += Circle [103] * 50;
            }
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("木 " + CKi);
                }
            }
            // Mode-5 buildings do not get this sum through BTakasa. Point-26 buildings get it
            // again through CKouho further down.
            if (mode != 5)
            {
                BTakasa += CKi;
            }
            int CKouho = 0;
            int CGake = 0;
            int CMizu = 0;
            // 工芸
            if (mode == 2 || mode == 3)
            {
                if (Circle [35] <= 3)
                {
                    CKouho += Circle [35] * 12;
                }
                else
                {
                    CKouho += 66;
                }
            }
            // Mode-1 and point-47 buildings score nearby kinds. A few neighbour counts have caps,
            // a few kinds give a flat amount once present, and the last part repeats the CKi
            // weights.
            if (mode == 1 || point == 47)
            {
                // ConKentiku[1] counts distinct mode-1 or point-47 neighbours. One or two give 3
                // each, and three or more give 11.
                if (ConKentiku [1] > 0)
                {
                    if (ConKentiku [1] <= 2)
                    {
                        CKouho += ConKentiku [1] * 3;
                    }
                    else
                    {
                        CKouho += 11;
                    }
                }
                if (Circle [33] > 0)
                {
                    CKouho += 10;
                }
                if (Circle [23] > 0)
                {
                    if (Circle [23] <= 2)
                    {
                        CKouho += Circle [23] * 10;
                    }
                    else
                    {
                        CKouho += 36;
                    }
                }
                if (Circle [34] > 0)
                {
                    if (Circle [34] <= 2)
                    {
                        CKouho += Circle [34] * 8;
                    }
                    else
                    {
                        CKouho += 26;
                    }
                }
                if (Circle [86] > 0)
                {
                    if (Circle [86] <= 2)
                    {
                        CKouho += Circle [86] * 12;
                    }
                    else
                    {
                        CKouho += 12 * 5;
                    }
                }
                if (Circle [20] > 0)
                {
                    CKouho += 12;
                }
                if (Circle [61] > 0)
                {
                    CKouho += 20;
                }
                if (Circle [70] > 0)
                {
                    CKouho += 6;
                }
                if (Circle [93] > 0)
                {
                    CKouho += 8;
                }
                // These weights match the CKi block exactly. Because mode 1 is not 5, a mode-1
                // building receives this weighted sum twice: once here and once through CKi.
                if (Circle [6] > 0)
                {
                    CKouho += Circle [6] * 2;
                }
                if (Circle [18] > 0)
                {
                    CKouho += Circle [18] * 2;
                }
                if (Circle [130] > 0)
                {
                    CKouho += Circle [130] * 3;
                }
                if (Circle [139] > 0)
                {
                    CKouho += Circle [139] * 3;
                }
                if (Circle [140] > 0)
                {
                    CKouho += Circle [140] * 3;
                }
                if (Circle [7] > 0)
                {
                    CKouho += Circle [7] * 4;
                }
                if (Circle [137] > 0)
                {
                    CKouho += Circle [137] * 4;
                }
                if (Circle [132] > 0)
                {
                    CKouho += Circle [132] * 4;
                }
                if (Circle [135] > 0)
                {
                    CKouho += Circle [135] * 6;
                }
                if (Circle [131] > 0)
                {
                    CKouho += Circle [131] * 6;
                }
                if (Circle [138] > 0)
                {
                    CKouho += Circle [138] * 10;
                }
                if (Circle [136] > 0)
                {
                    CKouho += Circle [136] * 10;
                }
                if (Circle [133] > 0)
                {
                    CKouho += Circle [133] * 11;
                }
                if (Circle [9] > 0)
                {
                    CKouho += Circle [9] * 14;
                }
                if (Circle [134] > 0)
                {
                    CKouho += Circle [134] * 18;
                }
            }
            // Each remaining point has its own pairing rules. Up to a limit, each matching
            // neighbour adds a set amount, and above the limit a fixed cap applies. The cap is not
            // always the limit plus one times the amount, so check each rule when changing it.
            if (point == 49)
            {
                if (Circle [49] > 0)
                {
                    if (Circle [49] <= 2)
                    {
                        CKouho += Circle [49] * 8;
                    }
                    else
                    {
                        CKouho += 30;
                    }
                }
                if (Circle [33] > 0)
                {
                    if (Circle [33] <= 1)
                    {
                        CKouho += Circle [33] * 8;
                    }
                    else
                    {
                        CKouho += 18;
                    }
                }
                if (Circle [34] > 0)
                {
                    if (Circle [34] <= 1)
                    {
                        CKouho += Circle [34] * 8;
                    }
                    else
                    {
                        CKouho += 18;
                    }
                }
                if (Circle [82] > 0)
                {
                    if (Circle [82] <= 1)
                    {
                        CKouho += Circle [82] * 10;
                    }
                    else
                    {
                        CKouho += 10 * 2;
                    }
                }
                if (Circle [56] > 0)
                {
                    if (Circle [56] <= 1)
                    {
                        CKouho += Circle [56] * 15;
                    }
                    else
                    {
                        CKouho += 25;
                    }
                }
                if (Circle [59] > 0)
                {
                    if (Circle [59] <= 1)
                    {
                        CKouho += Circle [59] * 10;
                    }
                    else
                    {
                        CKouho += 25;
                    }
                }
                if (Circle [134] > 0)
                {
                    if (Circle [134] <= 2)
                    {
                        CKouho += Circle [134] * 20;
                    }
                    else
                    {
                        CKouho += 20 * 6;
                    }
                }
            }
            if (point == 66)
            {
                if (Circle [68] > 0)
                {
                    CKouho += 5;
                }
            }
            // A point-79 building with point-79 neighbours gets 80 for one, 160 for two, and a
            // flat 260 for three or more.
            if (point == 79)
            {
                if (Circle [79] > 0)
                {
                    if (Circle [79] <= 2)
                    {
                        CKouho += Circle [79] * 80;
                    }
                    else
                    {
                        CKouho += 260;
                    }
                }
            }
            // Point 68 adds a flat 5 for any point-66 neighbour. Point-97 neighbours give 16 each
            // up to two and 52 for three or more.
            if (point == 68)
            {
                if (Circle [66] > 0)
                {
                    CKouho += 5;
                }
                if (Circle [97] > 0)
                {
                    if (Circle [97] <= 2)
                    {
                        CKouho += Circle [97] * 16;
                    }
                    else
                    {
                        CKouho += 52;
                    }
                }
            }
            if (point == 97)
            {
                if (Circle [68] > 0)
                {
                    if (Circle [68] <= 2)
                    {
                        CKouho += Circle [68] * 16;
                    }
                    else
                    {
                        CKouho += 52;
                    }
                }
                if (Circle [66] > 0)
                {
                    if (Circle [66] <= 2)
                    {
                        CKouho += Circle [66] * 10;
                    }
                    else
                    {
                        CKouho += 35;
                    }
                }
            }
            // Point 87 scores point-102 neighbours at 20 each up to two, with a cap of 80.
            // Point-89 neighbours score 6 each up to two and 28 for three or more.
            if (point == 87)
            {
                if (Circle [102] > 0)
                {
                    if (Circle [102] <= 2)
                    {
                        CKouho += Circle [102] * 20;
                    }
                    else
                    {
                        CKouho += 4 * 20;
                    }
                }
                if (Circle [89] > 0)
                {
                    if (Circle [89] <= 2)
                    {
                        CKouho += Circle [89] * 6;
                    }
                    else
                    {
                        CKouho += 4 * 7;
                    }
                }
            }
            if (point == 39 || point == 39)
            {
                if (Circle [49] > 0)
                {
                    if (Circle [49] <= 2)
                    {
                        CKouho += Circle [49] * 6;
                    }
                    else
                    {
                        CKouho += 20;
                    }
                }
            }
            // Points 51 and 52 reward each other the same way: one neighbour of the other kind
            // gives 10, and two or more give 22.
            if (point == 51)
            {
                if (Circle [52] > 0)
                {
                    if (Circle [52] <= 1)
                    {
                        CKouho += Circle [52] * 10;
                    }
                    else
                    {
                        CKouho += 11 * 2;
                    }
                }
            }
            if (point == 52)
            {
                if (Circle [51] > 0)
                {
                    if (Circle [51] <= 1)
                    {
                        CKouho += Circle [51] * 10;
                    }
                    else
                    {
                        CKouho += 11 * 2;
                    }
                }
            }
            // For point 56, point-9 neighbours give 8 each up to two and 26 beyond, and point-137
            // neighbours give 6 each up to two and 22 beyond.
            if (point == 56)
            {
                if (Circle [9] > 0)
                {
                    if (Circle [9] <= 2)
                    {
                        CKouho += Circle [9] * 8;
                    }
                    else
                    {
                        CKouho += 26;
                    }
                }
                if (Circle [137] > 0)
                {
                    if (Circle [137] <= 2)
                    {
                        CKouho += Circle [137] * 6;
                    }
                    else
                    {
                        CKouho += 22;
                    }
                }
                // Having both kinds present adds a further 10. One of each gives 8 + 6 + 10 = 24.
                if (Circle [9] > 0 && Circle [137] > 0)
                {
                    CKouho += 10;
                }
            }
            // Point 63 scores point-9 neighbours at 12 each up to two and 44 for three or more.
            if (point == 63)
            {
                if (Circle [9] > 0)
                {
                    if (Circle [9] <= 2)
                    {
                        CKouho += Circle [9] * 12;
                    }
                    else
                    {
                        CKouho += 44;
                    }
                }
            }
            if (point == 34)
            {
                if (Circle [136] > 0)
                {
                    if (Circle [136] <= 1)
                    {
                        CKouho += Circle [136] * 20;
                    }
                    else
                    {
                        CKouho += 30;
                    }
                }
            }
            // ------------------------   ガケ
            if (mode == 5)
            {
                CMizu += count_isi * 1;
            }
            else
            {
                CMizu += count_isi * 3;
            }
            // The cap is reached at 27 tiles for non-mode-5 buildings, since 27 × 3 = 81. For mode
            // 5 it needs 80 tiles, more than the 64 tiles an 8 by 8 window holds, so those
            // buildings never reach it.
            if (CMizu >= 80)
            {
                CMizu = 80;
            }
            // Only point-26 buildings use this block, which covers the largest window. Up to two
            // other point-26 buildings add 1000 each, and more than two add a flat 1000.
            if (point == 26)
            {
                if (Circle [26] > 0)
                {
                    if (Circle [26] <= 2)
                    {
                        CKouho += Circle [26] * 1000;
                    }
                    else
                    {
                        CKouho += 1000;
                    }
                }
                // Uneven tiles are worth 80 each up to ten, with a cap of 800. Six uneven tiles
                // give 480.
                if (BHutokei > 0)
                {
                    if (BHutokei <= 10)
                    {
                        CGake += BHutokei * 80;
                    }
                    else
                    {
                        CGake += 800;
                    }
                }
                if (Circle [36] > 0)
                {
                    if (Circle [36] <= 2)
                    {
                        CKouho += Circle [36] * 30;
                    }
                    else
                    {
                        CKouho += 80;
                    }
                }
                if (Circle [42] > 0)
                {
                    if (Circle [42] <= 2)
                    {
                        CKouho += Circle [42] * 15;
                    }
                    else
                    {
                        CKouho += 15 * 4;
                    }
                    // A point-54 neighbour adds 25 here on top of its own point-54 rule below, but
                    // only when a point-42 neighbour is also present.
                    if (Circle [54] > 0)
                    {
                        CKouho += 25;
                    }
                }
                if (Circle [54] > 0)
                {
                    if (Circle [54] <= 3)
                    {
                        CKouho += Circle [54] * 12;
                    }
                    else
                    {
                        CKouho += 80;
                    }
                }
                if (Circle [62] > 0)
                {
                    if (Circle [62] <= 2)
                    {
                        CKouho += Circle [62] * 15;
                    }
                    else
                    {
                        CKouho += 50;
                    }
                }
                if (Circle [91] > 0)
                {
                    if (Circle [91] <= 2)
                    {
                        CKouho += Circle [91] * 40;
                    }
                    else
                    {
                        CKouho += 40 * 3;
                    }
                }
                if (Circle [65] > 0)
                {
                    if (Circle [65] <= 2)
                    {
                        CKouho += Circle [65] * 20;
                    }
                    else
                    {
                        CKouho += 70;
                    }
                }
                if (Circle [57] > 0)
                {
                    if (Circle [57] <= 2)
                    {
                        CKouho += Circle [57] * 15;
                    }
                    else
                    {
                        CKouho += 60;
                    }
                }
                // A point-26 building adds the CKi sum a second time. If its mode is not 5, it has
                // already received the sum once through BTakasa.
                CKouho += CKi;
            }
            
            if (ModeForm == 10 || ModeForm == 11)
            {
                
                if (DebugMode [2] == 1)
                {
                    Print("ガケ+=" + CGake);
                    Print("ミズ+=" + CMizu);
                    Print("相性+=" + CKouho);
                }
            }
            
            // CGake, CMizu and CKouho join the CKi sum that BTakasa may already hold, and the
            // whole block is added to the total in one step.
            BTakasa += CGake;
            BTakasa += CMizu;
            BTakasa += CKouho;
            i += BTakasa;
            
            
            int Kaso = i;
            
            
            // 専門
            
            int count_senmon = 0;
            // Adds the first SenmonUpPara value of every speciality this building has, giving a
            // percentage change.
            for (j = 0; j < SenmonMax; j++)
            {
                if (BillSenmon[TIndex][j] > 0)
                {
                    count_senmon += SenmonUpPara[j][0];
                }
            }
            
            // Integer scaling happens after every other stage. A total of 150 with a count of 20
            // becomes 180, and a total of 7 with a count of 10 stays 7, because 77 / 100 = 0.
            i = i * (100 + count_senmon) / 100;
            
            
            if (ModeForm == 10 || ModeForm == 11)
            {
                if (DebugMode [2] == 1)
                {
                    Print("合計" + Kaso + "から 横丁" + count_senmon + "%ｱｯﾌﾟで=" + i);
                }
            }
            
            
            // Negative pairing amounts or a negative speciality percentage can push the total to
            // zero or below. The clamp means callers always get at least 1.
            if (i < 1)
            {
                i = 1;
            }
            
            return i;
        }

        /// <summary>
        /// Returns a value from 0 to 9. It adds 1 if the tile itself has MapIndex 0, and 1 for each
        /// of its eight neighbours that has MapIndex 0 and whose TTakasa band of 20 is at or above
        /// this tile's band. There is no bounds check, so TX and TY must be at least 1 and at most
        /// one less than the last index.
        /// </summary>
        public int TakasaSyuui(int TX, int TY)
        {
            int i = 0;
            // The centre tile counts whatever its height, as long as its MapIndex is 0.
            if (MapIndex[TX][TY] == 0)
            {
                i++;
            }
            // Heights are compared by integer band. With this tile at 45 (band 2), a neighbour at
            // 40 (band 2) or 60 (band 3) counts, but one at 39 (band 1) does not.
            if (MapIndex[TX + 1][TY] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY] / 20)
            {
                i++;
            }
            if (MapIndex[TX + 1][TY + 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY + 1] / 20)
            {
                i++;
            }
            if (MapIndex[TX][TY + 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX][TY + 1] / 20)
            {
                i++;
            }
            if (MapIndex[TX - 1][TY + 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY + 1] / 20)
            {
                i++;
            }
            if (MapIndex[TX - 1][TY] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY] / 20)
            {
                i++;
            }
            if (MapIndex[TX - 1][TY - 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY - 1] / 20)
            {
                i++;
            }
            if (MapIndex[TX][TY - 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX][TY - 1] / 20)
            {
                i++;
            }
            if (MapIndex[TX + 1][TY - 1] == 0 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY - 1] / 20)
            {
                i++;
            }
            return i;
        }

        /// <summary>
        /// Returns the cost of clearing the tile at (TX, TY). A MapIndex 1 tile costs 5 and a
        /// MapIndex 2 tile costs 400. A building tile costs 20, unless the building's kind has mode
        /// 1, in which case it costs three times the building's current yield. Any other MapIndex
        /// value costs 0.
        /// </summary>
        public static int HakaiCost(int TX, int TY)
        {
            int i = 0;
            if (MapIndex[TX][ TY] == 1)
            {
                i = 5;
            }
            else
                if (MapIndex[TX][ TY] == 2)
            {
                i = 400;
            }
            else
                if (MapIndex[TX][ TY] == 3)
            {
                i = 20;
                // The yield is computed again from the current map on every call, so a mode-1
                // building's cost changes with its surroundings. Because the yield is at least 1,
                // the cost is at least 3; a yield of 40 gives 120.
                if (KentikuMode[BillKentiku[MapData[TX][ TY]]] == 1)
                {
                    i = CallBillKokudaka(MapData[TX][ TY]) * 3;
                }
                else
                    if (KentikuMode[BillKentiku[MapData[TX][ TY]]] == 1)
                {
                    i = 5;
                }
            }
            return i;
        }
    }
}
