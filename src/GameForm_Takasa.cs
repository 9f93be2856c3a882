/*
 * Edits the map's height grid and classifies single tiles for fence and hillside placement.
 * SimTakasa copies MapTakasa into the scratch grid TTakasa and lowers or raises one tile there. A
 * raise also gives the lower neighbours slope codes and raises, through recursion, the tiles that
 * leave a gap. Each spot that cannot be resolved adds to TTakaOK, and only the outermost call
 * copies the scratch grid back, and only when that count is zero. The static helpers read MapIndex
 * and MapData of one tile and return small codes, which SerchFence combines with the slope
 * remainder in MapTakasa to give per-direction fence flags.
 */
namespace form
{
    public partial class GameForm : MyFormBase
    {
        // 地形シミュレーション
        public void SimTakasa(int TX, int TY, int TMode, int TSaiki)
        {

            //通常シミュ
            if (TSaiki == 0)
            {
                // Only the outermost call (TSaiki 0) copies MapTakasa into TTakasa, so a rejected
                // edit leaves the real map untouched; recursive calls pass TSaiki 1 and keep
                // editing the same copy.
                for (int yy = 0; yy < MapMaxY; yy++)
                {
                    for (int xx = 0; xx < MapMaxX; xx++)
                    {
                        TTakasa[xx][yy] = MapTakasa[xx][yy];
                    }
                }
                // TTakaOK counts failures. Every recursive call of one edit shares it, and it
                // alone decides whether the edit is committed at the end.
                TTakaOK = 0;
            }
            //シミュレーション実施？
            int SimFlag = 0;
            // Lowering drops the tile one step of 20 and keeps its slope remainder, so 47 becomes
            // 27, while a tile below 20, such as 15, goes flat to 0. Lowering never reshapes
            // neighbours or recurses, and it adds nothing to TTakaOK.
            if (TMode == 1)
            {
                if (TTakasa[TX][TY] / 20 * 20 >= 20)
                {
                    TTakasa[TX][TY] = (sbyte)(TTakasa[TX][TY] - 20);
                }
                else
                {
                    TTakasa[TX][TY] = 0;
                }
            }
            // Raising needs TakasaSyuui of 9 or more and a step (value/20) of at most 2, so step 3
            // (values 60 to 79) is the highest reachable. The checks below read up to two tiles
            // away in every direction, so TX and TY must lie at least two tiles inside the grid.
            if (TMode == 0 && (this.TakasaSyuui(TX, TY) >= 9 && TTakasa[TX][TY] / 20 <= 2))
            {
                // The tile becomes the flat top of the next step: 45 (step 2) becomes 60, and any
                // slope remainder is dropped.
                TTakasa[TX][TY] = (sbyte)((TTakasa[TX][TY] / 20 + 1) * 20);
                //上
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20)
                {
                    // Each lower neighbour keeps its step and takes a slope code as its remainder.
                    // Because every assignment starts again from value/20*20, a later and more
                    // specific test overwrites an earlier code: a step-1 tile of 25 becomes 21
                    // here and 26 if the next test also matches. Only remainders change, so the
                    // step comparisons in later tests see the same values.
                    TTakasa[TX][TY + 1] = (sbyte)(TTakasa[TX][TY + 1] / 20 * 20 + 1);
                }
                // Code 6 replaces 1 when the tiles to the right of and below this neighbour are
                // also lower but the tile to its left is not; the next test gives 10 in the
                // mirrored case.
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 2] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY + 1] / 20)
                { TTakasa[TX][TY + 1] = (sbyte)(TTakasa[TX][TY + 1] / 20 * 20 + 6); }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 2] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY + 1] / 20)
                { TTakasa[TX][TY + 1] = (sbyte)(TTakasa[TX][TY + 1] / 20 * 20 + 10); }
                //右
                if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20)
                {
                    // The right neighbour follows the same pattern with codes 2, then 6 or 9,
                    // chosen by the tiles above and below it.
                    TTakasa[TX + 1][TY] = (sbyte)(TTakasa[TX + 1][TY] / 20 * 20 + 2);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 2][TY] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY - 1] / 20)
                { TTakasa[TX + 1][TY] = (sbyte)(TTakasa[TX + 1][TY] / 20 * 20 + 6); }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 2][TY] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY + 1] / 20)
                { TTakasa[TX + 1][TY] = (sbyte)(TTakasa[TX + 1][TY] / 20 * 20 + 9); }
                //下
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20)
                {
                    // Unlike the neighbour at TY+1, the neighbour at TY-1 gets code 3 only when
                    // all three tiles of row TY-1 next to the raised tile are lower.
                    TTakasa[TX][TY - 1] = (sbyte)(TTakasa[TX][TY - 1] / 20 * 20 + 3);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 2] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY - 1] / 20)
                { TTakasa[TX][TY - 1] = (sbyte)(TTakasa[TX][TY - 1] / 20 * 20 + 11); }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 2] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY - 1] / 20)
                { TTakasa[TX][TY - 1] = (sbyte)(TTakasa[TX][TY - 1] / 20 * 20 + 9); }
                //左
                if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20)
                {
                    // The left neighbour likewise needs all three tiles of column TX-1 lower
                    // before it gets code 4.
                    TTakasa[TX - 1][TY] = (sbyte)(TTakasa[TX - 1][TY] / 20 * 20 + 4);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 2][TY] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY + 1] / 20)
                { TTakasa[TX - 1][TY] = (sbyte)(TTakasa[TX - 1][TY] / 20 * 20 + 11); }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 2][TY] / 20 && TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY - 1] / 20)
                { TTakasa[TX - 1][TY] = (sbyte)(TTakasa[TX - 1][TY] / 20 * 20 + 10); }
                //ナナメ
                if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20)
                {
                    // A diagonal neighbour gets a corner code only when both orthogonal tiles
                    // between it and the raised tile are lower as well.
                    TTakasa[TX + 1][TY + 1] = (sbyte)(TTakasa[TX + 1][TY + 1] / 20 * 20 + 5);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20)
                {
                    TTakasa[TX + 1][TY - 1] = (sbyte)(TTakasa[TX + 1][TY - 1] / 20 * 20 + 7);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20)
                {
                    TTakasa[TX - 1][TY + 1] = (sbyte)(TTakasa[TX - 1][TY + 1] / 20 * 20 + 8);
                }
                if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20)
                {
                    TTakasa[TX - 1][TY - 1] = (sbyte)(TTakasa[TX - 1][TY - 1] / 20 * 20 + 12);
                }
                //以降のシミュレーション
                SimFlag = 1;
            }
            else if (TMode == 0)
            {
                // A raise refused by the TakasaSyuui or step test counts one failure; when this
                // happens in a recursive call, the whole outer edit is rejected.
                SimFlag = 2;
                TTakaOK++;
            }

            // Only a successful raise spreads. Recursive calls pass TMode 0 and TSaiki 1, so they
            // raise tiles in the same scratch grid without copying it again, and each refused
            // raise still adds to TTakaOK.
            if (SimFlag == 1)
            {
                //近くの高数高めチップを集める
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 2][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20) { SimTakasa(TX + 1, TY, 0, 1); }
                // This test and the three around it fill a straight one-tile gap: when the tile
                // two steps away is at least as high as this one and the tile between is lower,
                // the middle tile is raised. With steps 3, 1, 3 in a row, the 1 is raised; the
                // recursive call applies the TakasaSyuui test itself.
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 2][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20) { SimTakasa(TX - 1, TY, 0, 1); }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX][TY + 2] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20) { SimTakasa(TX, TY + 1, 0, 1); }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX][TY - 2] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20) { SimTakasa(TX, TY - 1, 0, 1); }

                // Eight knight-move checks follow, here toward (TX-2,TY-1). If that tile is at
                // least as high and neither tile between, (TX-1,TY) and (TX-1,TY-1), is on this
                // tile's step, the first lower one whose TakasaSyuui is 9 or more is raised. If
                // neither can be raised, a failure is counted.
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 2][TY - 1] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY - 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && this.TakasaSyuui(TX - 1, TY) >= 9) { SimTakasa(TX - 1, TY, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && this.TakasaSyuui(TX - 1, TY - 1) >= 9) { SimTakasa(TX - 1, TY - 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                // Same check toward (TX-1,TY-2), with (TX,TY-1) and (TX-1,TY-1) between.
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY - 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY - 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && this.TakasaSyuui(TX, TY - 1) >= 9) { SimTakasa(TX, TY - 1, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && this.TakasaSyuui(TX - 1, TY - 1) >= 9) { SimTakasa(TX - 1, TY - 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                // Toward (TX-1,TY+2), with (TX,TY+1) tried before (TX-1,TY+1).
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 1][TY + 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY + 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && this.TakasaSyuui(TX, TY + 1) >= 9) { SimTakasa(TX, TY + 1, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && this.TakasaSyuui(TX - 1, TY + 1) >= 9) { SimTakasa(TX - 1, TY + 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY + 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX][TY + 1] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY + 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY + 1] / 20 && this.TakasaSyuui(TX, TY + 1) >= 9) { SimTakasa(TX, TY + 1, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20 && this.TakasaSyuui(TX + 1, TY + 1) >= 9) { SimTakasa(TX + 1, TY + 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                // Toward (TX+2,TY+1), with (TX+1,TY) tried before (TX+1,TY+1).
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 2][TY + 1] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY + 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && this.TakasaSyuui(TX + 1, TY) >= 9) { SimTakasa(TX + 1, TY, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20 && this.TakasaSyuui(TX + 1, TY + 1) >= 9) { SimTakasa(TX + 1, TY + 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 2][TY - 1] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY - 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY] / 20 && this.TakasaSyuui(TX + 1, TY) >= 9) { SimTakasa(TX + 1, TY, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && this.TakasaSyuui(TX + 1, TY - 1) >= 9) { SimTakasa(TX + 1, TY - 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 1][TY - 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX][TY - 1] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY - 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX][TY - 1] / 20 && this.TakasaSyuui(TX, TY - 1) >= 9) { SimTakasa(TX, TY - 1, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && this.TakasaSyuui(TX + 1, TY - 1) >= 9) { SimTakasa(TX + 1, TY - 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                // The last knight-move check, toward (TX-2,TY+1), with (TX-1,TY) tried before
                // (TX-1,TY+1).
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 2][TY + 1] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY] / 20 && TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY + 1] / 20)
                    {
                        if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY] / 20 && this.TakasaSyuui(TX - 1, TY) >= 9) { SimTakasa(TX - 1, TY, 0, 1); }
                        else if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && this.TakasaSyuui(TX - 1, TY + 1) >= 9) { SimTakasa(TX - 1, TY + 1, 0, 1); }
                        else { TTakaOK++; }
                    }
                }
                // The four two-step diagonal checks only ever raise the diagonal tile between,
                // here (TX+1,TY-1). They act only when neither L-shaped path to (TX+2,TY-2) lies
                // fully on this tile's step, one path through (TX,TY-1),(TX+1,TY-2) and the other
                // through (TX+1,TY),(TX+2,TY-1), and when the diagonal tile is lower. It is raised
                // if its TakasaSyuui is 9 or more; otherwise a failure is counted.
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 2][TY - 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX][TY - 1] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY - 2] / 20)
                    {
                        if ((TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX + 2][TY - 1] / 20) && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20)
                        {
                            if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY - 1] / 20 && this.TakasaSyuui(TX + 1, TY - 1) >= 9) { SimTakasa(TX + 1, TY - 1, 0, 1); }
                            else { TTakaOK++; }
                        }
                    }
                }
                // Mirror of the previous check toward (TX-2,TY+2), acting on (TX-1,TY+1).
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 2][TY + 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX - 2][TY + 1] / 20)
                    {
                        if ((TTakasa[TX][TY] / 20 != TTakasa[TX][TY + 1] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY + 2] / 20) && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20)
                        {
                            if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY + 1] / 20 && this.TakasaSyuui(TX - 1, TY + 1) >= 9) { SimTakasa(TX - 1, TY + 1, 0, 1); }
                            else { TTakaOK++; }
                        }
                    }
                }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX + 2][TY + 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX + 2][TY + 1] / 20)
                    {
                        if ((TTakasa[TX][TY] / 20 != TTakasa[TX][TY + 1] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX + 1][TY + 2] / 20) && TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20)
                        {
                            if (TTakasa[TX][TY] / 20 > TTakasa[TX + 1][TY + 1] / 20 && this.TakasaSyuui(TX + 1, TY + 1) >= 9) { SimTakasa(TX + 1, TY + 1, 0, 1); }
                            else { TTakaOK++; }
                        }
                    }
                }
                if (TTakasa[TX][TY] / 20 <= TTakasa[TX - 2][TY - 2] / 20)
                {
                    if (TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX - 2][TY - 1] / 20)
                    {
                        if ((TTakasa[TX][TY] / 20 != TTakasa[TX][TY - 1] / 20 || TTakasa[TX][TY] / 20 != TTakasa[TX - 1][TY - 2] / 20) && TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20)
                        {
                            if (TTakasa[TX][TY] / 20 > TTakasa[TX - 1][TY - 1] / 20 && this.TakasaSyuui(TX - 1, TY - 1) >= 9) { SimTakasa(TX - 1, TY - 1, 0, 1); }
                            else { TTakaOK++; }
                        }
                    }
                }
            }
            //修正終了>>> 通常シミュ時に矛盾がなければ高さ情報を更新
            if (TSaiki == 0 && TTakaOK == 0)
            {
                // The scratch grid is committed only from the outermost call with zero failures. A
                // single knight-move gap that cannot be filled makes TTakaOK 1 and drops the whole
                // edit.
                for (int yy = 0; yy < MapMaxY; yy++)
                {
                    for (int xx = 0; xx < MapMaxX; xx++)
                    {
                        MapTakasa[xx][yy] = TTakasa[xx][yy];
                    }
                }
            }

            //フェンス処理
            for (int ix = -2; ix <= 2; ix++)
            {
                // This loop runs in every call, recursive ones included, and whether or not the
                // edit was committed. It calls SimFence for each tile of the 5x5 square centred on
                // TX, TY.
                for (int iy = -2; iy <= 2; iy++)
                {
                    SimFence(TX + ix, TY + iy, 0, 0);
                }
            }
        }
        // フェンスがチップに入るかどうか調べます
        public static int FenceOn(int TX, int TY)
        {
            // Returns a nonzero code when the tile can take a fence and 0 otherwise. Each tile has
            // one MapIndex and one MapData value, so at most one test matches and their order does
            // not matter.
            int SimFlag = 0;
            // For MapIndex 1 the band MapData/20 decides the code: band 2 gives 3, band 3 gives 2,
            // band 5 gives 9, band 6 gives 10, band 7 gives 8, and any other band gives 0.
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] / 20 == 2) { SimFlag = 3; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] / 20 == 3) { SimFlag = 2; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] / 20 == 5) { SimFlag = 9; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] / 20 == 6) { SimFlag = 10; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] / 20 == 7) { SimFlag = 8; }

            if (MapIndex[TX][TY] == 2) { SimFlag = 1; }

            // For MapIndex 3 the building is looked up through BillKentiku and KentikuPoint, and
            // only the value 22 yields a code, 6.
            if (MapIndex[TX][TY] == 3
            && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 22)
            { SimFlag = 6; }
            if (MapIndex[TX][TY] == 3
            && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 45)
            { }
            return SimFlag;
        }
        /// <summary>
        /// Returns 1 for MapIndex-1 tiles whose MapData is from 40 up to 59. It
        /// returns 2 for MapData 60 to 79 or 120 to 139, and 0 for everything else, including every
        /// other MapIndex.
        /// </summary>
        public static int MountRoad(int TX, int TY)
        {
            int SimFlag = 0;
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 40 && MapData[TX][TY] < 60)
            { SimFlag = 1; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 60 && MapData[TX][TY] < 80)
            { SimFlag = 2; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 120 && MapData[TX][TY] < 140)
            { SimFlag = 2; }
            return SimFlag;
        }
        /// <summary>
        /// The first two tests set the same value as the default, so the result is 1 for MapIndex-1
        /// tiles with MapData from 140 to 159, 3 for MapIndex-2 tiles and 2 for everything else.
        /// </summary>
        public static int MountFence(int TX, int TY)
        {
            int SimFlag = 2;
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 40 && MapData[TX][TY] < 60)
            { SimFlag = 2; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 60 && MapData[TX][TY] < 80)
            { SimFlag = 2; }
            if (MapIndex[TX][TY] == 1
            && MapData[TX][TY] >= 140 && MapData[TX][TY] < 160)
            { SimFlag = 1; }

            if (MapIndex[TX][TY] == 2) { SimFlag = 3; }
            return SimFlag;
        }

        /// <summary>
        /// Returns 1 only for MapIndex-3 tiles whose building, looked up through BillKentiku, has
        /// KentikuMode 5. SerchFence treats such a neighbour like an empty tile.
        /// </summary>
        public static int FenceBill(int TX, int TY)
        {
            int SimFlag = 0;
            if (MapIndex[TX][TY] == 3
            && KentikuMode[BillKentiku[MapData[TX][TY]]] == 5)
            { SimFlag = 1; }
            return SimFlag;
        }

        /// <summary>
        /// Returns four flags, one for each offset in SerchAroundX and SerchAroundY, with 1 where
        /// the tile gets a fence edge. All four stay 0 when FenceOn returns 0, and each offset
        /// added to TX and TY must land inside the grid.
        /// </summary>
        public static int[] SerchFence(int TX, int TY)
        {
            int[] SimFence = new int[4];
            if (FenceOn(TX, TY) > 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Directions 0 and 2 are skipped when the tile's slope remainder in MapTakasa
                    // is 1 or 3, and directions 1 and 3 when it is 2 or 4. A tile of 41 (remainder
                    // 1) can therefore only get flags 1 and 3.
                    if (((i == 0 || i == 2) && (MapTakasa[TX][TY] % 20 != 1 && MapTakasa[TX][TY] % 20 != 3))
                       || ((i == 1 || i == 3) && (MapTakasa[TX][TY] % 20 != 2 && MapTakasa[TX][TY] % 20 != 4)))
                    {
                        // An empty neighbour (MapIndex 0) or a neighbour that FenceBill accepts
                        // always gets a fence edge, whatever this tile is.
                        if (MapIndex[TX + GameForm.SerchAroundX[i]][TY + GameForm.SerchAroundY[i]] == 0
                        || FenceBill(TX + GameForm.SerchAroundX[i], TY + GameForm.SerchAroundY[i]) == 1)
                        {
                            SimFence[i] = 1;
                        }
                        else
                        {
                            // Otherwise a MapIndex-1 tile in band 5 fences only toward MapIndex-2
                            // neighbours. A MapIndex-2 tile fences toward MapIndex-1 neighbours
                            // outside band 5, so a band-5 tile next to a MapIndex-2 tile is
                            // flagged from its own side only.
                            if (MapIndex[TX][TY] == 1 && MapData[TX][TY] / 20 == 5)
                            {
                                if (MapIndex[TX + GameForm.SerchAroundX[i]][TY + GameForm.SerchAroundY[i]] == 2)
                                { SimFence[i] = 1; }
                            }
                            else if (MapIndex[TX][TY] == 2 && MapIndex[TX + GameForm.SerchAroundX[i]][TY + GameForm.SerchAroundY[i]] == 1 && MapData[TX + GameForm.SerchAroundX[i]][TY + GameForm.SerchAroundY[i]] / 20 != 5)
                            { SimFence[i] = 1; }
                        }
                    }
                }
            }
            return SimFence;
        }
    }
}
