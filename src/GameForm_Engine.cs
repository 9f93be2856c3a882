/*
 * Finds a walking route on the tile grid by flooding it with step-by-step searchers, then traces
 * the route back from the goal and stores its turning points as waypoints for resident t. It also
 * decides whether the selected building fits at the pointer tile, plays music and sound effects,
 * and evaluates a fixed-point quadratic curve. SerchRoad keeps its route grid local, but it reads
 * the shared map arrays (MapIndex, MapData), the shape table KentikuKatati and passability through
 * MapCheck. It writes the Human* arrays and NextKensakuLong. CheckBuild instead reads the shared
 * PointX, PointY and PointerIndex, so those must be set before it is called. The sound and curve
 * helpers are independent static utilities.
 */
namespace form
{
public partial class GameForm : MyFormBase
{
	/// <summary>
	/// Returns -1 when no route exists, when the input lies outside the border, when T_Go is
	/// neither 0 nor 1, or when start equals goal with T_Go nonzero. Returns 0 when T_Go is 0 and
	/// the goal is reachable. Returns the route's step count when T_Go is 1, and then also stores
	/// the waypoints for resident t.
	/// </summary>
	public int SerchRoad(int t,int X1,int Y1,int X2,int Y2,int T_Go,int TJump,int TMode){

		DebugCode = 750;
		int _Result = -1;


		
		// Same tile with T_Go 0 counts as reachable at once; with any other T_Go this case ends
		// later with end 3 and -1.
		if (X1 == X2 && Y1 == Y2 && T_Go == 0) {

			_Result = 0;
			return _Result;
		}
		
		DebugCode = 751;
		// Requires a start X1,Y1 of at least 2 and a goal X2,Y2 of at most Max-3, the same
		// two-tile border that CheckBuild enforces for footprint tiles.
		if (X1 >= 2 && Y1 >= 2 && X2 <= MapMaxX - 3 && Y2 <= MapMaxY - 3) {

			DebugCode = 752;
			int i, k;
			int _SerchLong = 0;
			// _RouteCheck codes: 0 is unvisited, 1 to 4 is the direction index plus one that leads
			// one step back toward the start, 5 is a start tile and 6 is a goal tile.
			sbyte[][] _RouteCheck = new sbyte[MapMaxX][]; for(int ri =0;ri < MapMaxX;ri++){_RouteCheck[ri]=new sbyte[MapMaxY];}
					
			// Parallel per-searcher arrays holding its current tile as sbyte (0 to 127), a
			// finished flag and a number of sweeps to skip. Searchers are only ever appended, so
			// _SerchLong counts every searcher created.
			sbyte[] _SerchX = new sbyte[1224];
			sbyte[] _SerchY = new sbyte[1224];
			sbyte[] _SerchFinish = new sbyte[1224];
			sbyte[] _SerchDelay = new sbyte[1224];

			DebugCode = 753;
			// Seeds one searcher at the start for each passable side, so up to four copies leave
			// the start. toGoal tells MapCheck that this neighbour is the goal itself.
			for (k = 0; k < 4; k++) {

				int toGoal = 0; 
				if ((X1 + SerchAroundX[k]) == X2 && (Y1 + SerchAroundY[k]) == Y2) {
					toGoal = 1; 
				}
				if (MapCheck(X1, Y1, X1 + SerchAroundX[k], Y1 + SerchAroundY[k], TMode, k, toGoal) > 0) {
					_SerchX[_SerchLong] = (sbyte)X1;
					_SerchY[_SerchLong] = (sbyte)Y1;
					_SerchLong++;
				}
			}
			// The goal is written after the start, so when start equals goal the tile ends up
			// marked 6.
			_RouteCheck[X1][Y1] = 5;
			_RouteCheck[X2][Y2] = 6;

			DebugCode = 754;
			int BuildMode = 0;
			// When leaving a building (T_Go 0 or 1 and a start tile with MapIndex 3), searchers
			// are also seeded from the anchor and the other footprint tiles. Each of these tiles
			// is marked 5 and its searchers are delayed one sweep, so the route may leave from any
			// tile the building covers.
			if (T_Go <= 1 && MapIndex[X1][Y1] == 3) {
				int _BuilX = BillPointX[MapData[X1][Y1]];
				int _BuilY = BillPointY[MapData[X1][Y1]];

				if(_RouteCheck[_BuilX][_BuilY]==0)
				{

					for (k = 0; k < 4; k++)
					{
						if (MapCheck(_BuilX, _BuilY, _BuilX + SerchAroundX[k], _BuilY + SerchAroundY[k], TMode, 0) > 0)
						{
							_SerchX[_SerchLong] = (sbyte)_BuilX;
							_SerchY[_SerchLong] = (sbyte)_BuilY;
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
					}
					_RouteCheck[_BuilX][_BuilY] = 5;
				}
				
				// Shape 1 or 3 also covers the tile at x-1; its seeds test the three sides that do
				// not face the anchor.
				if (KentikuKatati[BillKentiku[MapData[X1][Y1]]] == 1 || KentikuKatati[BillKentiku[MapData[X1][Y1]]] == 3) {
					if (_RouteCheck[_BuilX - 1][_BuilY] == 0) {
						_RouteCheck[_BuilX - 1][_BuilY] = 5;


						if (MapCheck(_BuilX - 1, _BuilY, _BuilX - 2, _BuilY, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)(_BuilX - 1);
							_SerchY[_SerchLong] = (sbyte)_BuilY;
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
						if (MapCheck(_BuilX - 1, _BuilY, _BuilX - 1, _BuilY - 1, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)(_BuilX - 1);
							_SerchY[_SerchLong] = (sbyte)_BuilY;
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
						if (MapCheck(_BuilX - 1, _BuilY, _BuilX - 1, _BuilY + 1, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)(_BuilX - 1);
							_SerchY[_SerchLong] = (sbyte)_BuilY;
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
					}
				}
				// Shape 2 or 3 also covers the tile at y-1.
				if (KentikuKatati[BillKentiku[MapData[X1][Y1]]] == 2 || KentikuKatati[BillKentiku[MapData[X1][Y1]]] == 3) {

					if (_RouteCheck[_BuilX][_BuilY - 1] == 0) {
						_RouteCheck[_BuilX][_BuilY - 1] = 5;


						if (MapCheck(_BuilX, _BuilY - 1, _BuilX, _BuilY - 2, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)_BuilX;
							_SerchY[_SerchLong] = (sbyte)(_BuilY - 1);
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
						if (MapCheck(_BuilX, _BuilY - 1, _BuilX - 1, _BuilY - 1, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)_BuilX;
							_SerchY[_SerchLong] = (sbyte)(_BuilY - 1);
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
						if (MapCheck(_BuilX, _BuilY - 1, _BuilX + 1, _BuilY - 1, TMode, 0) > 0) {
							_SerchX[_SerchLong] = (sbyte)_BuilX;
							_SerchY[_SerchLong] = (sbyte)(_BuilY - 1);
							_SerchDelay[_SerchLong] = 1;
							_SerchLong++;
						}
					}
				}
				// Shape 3 is a 2x2 block; the diagonal tile's outer sides are at x-2 and y-2.
				if (KentikuKatati[BillKentiku[MapData[X1][Y1]]] == 3 && _RouteCheck[_BuilX - 1][_BuilY - 1] == 0) {

					_RouteCheck[_BuilX - 1][_BuilY - 1] = 5;


					if (MapCheck(_BuilX - 1, _BuilY - 1, _BuilX - 2, _BuilY - 1, TMode, 0) > 0) {
						_SerchX[_SerchLong] = (sbyte)(_BuilX - 1);
						_SerchY[_SerchLong] = (sbyte)(_BuilY - 1);
						_SerchDelay[_SerchLong] = 1;
						_SerchLong++;
					}
					if (MapCheck(_BuilX - 1, _BuilY - 1, _BuilX - 1, _BuilY - 2, TMode, 0) > 0) {
						_SerchX[_SerchLong] = (sbyte)(_BuilX - 1);
						_SerchY[_SerchLong] = (sbyte)(_BuilY - 1);
						_SerchDelay[_SerchLong] = 1;
						_SerchLong++;
					}
				}

			}
			DebugCode = 755;
			// A building goal turns on BuildMode and marks its footprint, counted from X2,Y2, as
			// goal tiles. In BuildMode the final step into a goal tile must also pass MapCheck.
			if (MapIndex[X2][Y2] == 3) {
				BuildMode = 1;
				if (KentikuKatati[BillKentiku[MapData[X2][Y2]]] == 1 && _RouteCheck[X2 - 1][Y2] == 0) {
					_RouteCheck[X2 - 1][Y2] = 6;
				}
				if (KentikuKatati[BillKentiku[MapData[X2][Y2]]] == 2 && _RouteCheck[X2][Y2 - 1] == 0) {
					_RouteCheck[X2][Y2 - 1] = 6;
				}
				if (KentikuKatati[BillKentiku[MapData[X2][Y2]]] == 3) {
					if (_RouteCheck[X2 - 1][Y2] == 0) {
						_RouteCheck[X2 - 1][Y2] = 6;
					}
					if (_RouteCheck[X2][Y2 - 1] == 0) {
						_RouteCheck[X2][Y2 - 1] = 6;
					}
					if (_RouteCheck[X2 - 1][Y2 - 1] == 0) {
						_RouteCheck[X2 - 1][Y2 - 1] = 6;
					}
				}
			}

			DebugCode = 756;
			int retiredCount = 0;
			int end = 0;
			int enterX = 0;
			int enterY = 0;
			int side;
			int direc;
			// end values: 0 still searching, 1 goal found, 2 no searcher seeded or all of them
			// retired, 3 start equals goal.
			if (_SerchLong == 0) {
				end = 2;
			}
			if (X1 == X2 && Y1 == Y2) {
				end = 3;
			}

			int _EndX = 0;
			int _EndY = 0;
			
			DebugCode = 757;
			int goalDirec = 0;
			// One while pass is one sweep in which every live searcher moves one tile. Searchers
			// appended during a sweep still act in that same sweep, because the for condition
			// rereads _SerchLong.
			while (end == 0) {
				retiredCount = 0;
				enterX = 0;
				enterY = 0;
				DebugCode = 7570;
				for (i = 0; i < _SerchLong; i++) {
					DebugCode = 7571;
					if (_SerchDelay[i] == 0) {
						DebugCode = 7572;
						if (_SerchFinish[i] == 0) {

							DebugCode = 7573;
							// A searcher already standing on a goal tile ends the search without a
							// final step, so goalDirec, enterX and enterY stay 0.
							if (_RouteCheck[_SerchX[i]][_SerchY[i]] == 6) {
								_SerchFinish[i] = 1;
								_EndX = _SerchX[i];
								_EndY = _SerchY[i];
								end = 1;
								break;
							}
							DebugCode = 7574;
							// The goal neighbour is stamped with the code that points back to the
							// searcher (x+1 gets 4, x-1 gets 2, y+1 gets 1, y-1 gets 3). goalDirec
							// keeps that code, and enterX,enterY keep the tile the goal was entered from.
							if (_RouteCheck[_SerchX[i] + 1][_SerchY[i]] == 6) {

								if ((BuildMode == 1 && MapCheck(_SerchX[i], _SerchY[i], _SerchX[i] + 1, _SerchY[i], TMode, 2, 1) > 0) || BuildMode == 0) {
									_SerchFinish[i] = 1;
									_RouteCheck[_SerchX[i] + 1][_SerchY[i]] = 4;
									_EndX = _SerchX[i] + 1;
									_EndY = _SerchY[i];
									goalDirec = 4;
									end = 1;
									enterX = _SerchX[i];
									enterY = _SerchY[i];
									break;
								}
							}
							if (_RouteCheck[_SerchX[i] - 1][_SerchY[i]] == 6) {
								if ((BuildMode == 1 && MapCheck(_SerchX[i], _SerchY[i], _SerchX[i] - 1, _SerchY[i], TMode, 4, 1) > 0) || BuildMode == 0) {
									_SerchFinish[i] = 1;
									_RouteCheck[_SerchX[i] - 1][_SerchY[i]] = 2;
									_EndX = _SerchX[i] - 1;
									_EndY = _SerchY[i];
									goalDirec = 2;
									end = 1;
									enterX = _SerchX[i];
									enterY = _SerchY[i];
									break;
								}
							}
							if (_RouteCheck[_SerchX[i]][_SerchY[i] + 1] == 6) {
								if ((BuildMode == 1 && MapCheck(_SerchX[i], _SerchY[i], _SerchX[i], _SerchY[i] + 1, TMode, 3, 1) > 0) || BuildMode == 0) {
									_SerchFinish[i] = 1;
									_RouteCheck[_SerchX[i]][_SerchY[i] + 1] = 1;
									_EndX = _SerchX[i];
									_EndY = _SerchY[i] + 1;
									goalDirec = 1;
									end = 1;
									enterX = _SerchX[i];
									enterY = _SerchY[i];
									break;
								}
							}
							if (_RouteCheck[_SerchX[i]][_SerchY[i] - 1] == 6) {
								if ((BuildMode == 1 && MapCheck(_SerchX[i], _SerchY[i], _SerchX[i], _SerchY[i] - 1, TMode, 1, 1) > 0) || BuildMode == 0) {
									_SerchFinish[i] = 1;
									_RouteCheck[_SerchX[i]][_SerchY[i] - 1] = 3;
									_EndX = _SerchX[i];
									_EndY = _SerchY[i] - 1;
									goalDirec = 3;
									end = 1;
									enterX = _SerchX[i];
									enterY = _SerchY[i];
									break;
								}
							}
							// Moves to the first open, unvisited side in index order. The new
							// tile's mark direc+3, wrapped into 1 to 4, names direction (direc+2) mod 4,
							// e.g. direc 0 gives 3 and direc 2 gives 5-4=1. The trace-back relies on
							// index k and (k+2) mod 4 being opposite directions.
							int moved = 0;
							for (direc = 0; direc < 4; direc++) {
								if (MapCheck(_SerchX[i], _SerchY[i], _SerchX[i] + SerchAroundX[direc], _SerchY[i] + SerchAroundY[direc], TMode, direc + 1) > 0 && _RouteCheck[_SerchX[i] + SerchAroundX[direc]][_SerchY[i] + SerchAroundY[direc]] == 0) {

									_SerchX[i] += (sbyte)SerchAroundX[direc];
									_SerchY[i] += (sbyte)SerchAroundY[direc];
									_RouteCheck[_SerchX[i]][_SerchY[i]] = (sbyte)(direc + 1 + 2);
									if (_RouteCheck[_SerchX[i]][_SerchY[i]] > 4) {
										_RouteCheck[_SerchX[i]][_SerchY[i]] -= 4;
									}

									// Every open, unvisited side of the new tile spawns a copy
									// there. Each copy later takes the first side still unvisited
									// on its turn, so the copies fan out into branches at
									// junctions.
									for (side = 0; side < 4; side++) {
										if (_RouteCheck[_SerchX[i] + SerchAroundX[side]][_SerchY[i] + SerchAroundY[side]] == 0 && MapCheck(_SerchX[i], _SerchY[i], _SerchX[i] + SerchAroundX[side], _SerchY[i] + SerchAroundY[side], TMode, side + 1) > 0) {
											_SerchX[_SerchLong] = _SerchX[i];
											_SerchY[_SerchLong] = _SerchY[i];
											_SerchLong++;
										}
									}
									moved = 1;
									break;
								}
							}
							if (moved == 0) {
								_SerchFinish[i] = 1;
							}
						} else {
							// retiredCount counts retired searchers met in this sweep; once it reaches
							// _SerchLong, no searcher is left and the search fails. The message
							// prints only for a route request when HumanRoadCancel[t] is 0.
							retiredCount++;
							if (_SerchLong <= retiredCount) {
								if (T_Go == 1 && HumanRoadCancel[t] == 0) {
									Print("キャンセル " + X1 + " " + Y1 + " " + X2 + " " + Y2);
								}

								end = 2;
							}
						}
					} else {
						// Building-footprint seeds skip their first sweep, so the start tile's own
						// searchers move first.
						_SerchDelay[i]--;
					}


				}

			}

			//X1…始点(X)
			//X2…終点(X)
			DebugCode = 758;
			// Trace-back state: num counts steps, turnX/turnY hold turning points from goal toward
			// start, turnCount is their count and lastMark is the previous mark. lastX/lastY end
			// on the last tile before the start mark.
			int num = 0;
			int lastMark = 0;
			int lastX = 0;
			int turnCount = 0;
			int lastY = 0;
			sbyte[] turnX = new sbyte[256];
			sbyte[] turnY = new sbyte[256];
			int reachedStart = 0;
			if (end == 1 && T_Go == 0) {
				_Result = 0;
			}
			DebugCode = 759;
			if (end == 1 && T_Go == 1) {
				// Follows the marks from the goal until a tile marked 5 and records a point
				// whenever the mark changes, i.e. at the goal and at each turn. Example: 3 steps
				// east then 2 north gives num 5 and two points, the goal and the corner.
				while (reachedStart == 0) {

					lastX = _EndX;
					lastY = _EndY;

					for (side = 0; side < 4; side++) {
						if (_RouteCheck[_EndX][_EndY] == side + 1) {
							num++;
							if (lastMark != _RouteCheck[_EndX][_EndY]) {
								turnX[turnCount] = (sbyte)_EndX;
								turnY[turnCount] = (sbyte)_EndY;
								turnCount++;

							}
							lastMark = _RouteCheck[_EndX][_EndY];

							_EndX += SerchAroundX[side];
							_EndY += SerchAroundY[side];
							break;
						}

					}


					if (_RouteCheck[_EndX][_EndY] == 5) {
						reachedStart = 1;
					}
				}

				// Prints when the turning points would not fit the resident's waypoint arrays; no
				// waypoints are then written.
				if (HumanPX[0].Length - 1 < turnCount) {
					Print("SerchRoadｴﾗｰ SerchPMax=" + turnCount);
				}



				if (num >= 0) {
					_Result = num;
				}
				// Waypoints are tile centres at 600 units per tile, e.g. tile 5 gives 5*600+300 =
				// 3300. With TJump the resident is first placed on the start tile's centre.
				if (reachedStart == 1 && HumanPX[0].Length - 1 > turnCount && T_Go == 1) {
					HumanNarabuDirec[t] = (sbyte)goalDirec;
					if (TJump == 1) {
						HumanX[t] = (short)(X1 * 600 + 300);
						HumanY[t] = (short)(Y1 * 600 + 300);
					}

					// Waypoint order: first the tile next to the start, unless it is already a
					// turning point. Then the turning points from the start side to the goal, with
					// enterX,enterY inserted just before the goal unless it is already the previous
					// waypoint.
					HumanPNow[t] = 0;
					HumanPMax[t] = 0;

					if (lastX != turnX[turnCount - 1] || lastY != turnY[turnCount - 1]) {

						HumanPX[t][HumanPMax[t]] = (short)(lastX * 600 + 300);
						HumanPY[t][HumanPMax[t]] = (short)(lastY * 600 + 300);
						HumanPMax[t]++;
					}



					for (i = 0; i < turnCount; i++) {
						if (i == turnCount - 1 && ((HumanPMax[t] <= 0 || HumanPX[t][HumanPMax[t] - 1] != enterX * 600 + 300 || HumanPY[t][HumanPMax[t] - 1] != enterY * 600 + 300)))
						 {

							HumanPX[t][HumanPMax[t]] = (short)(enterX * 600 + 300);
							HumanPY[t][HumanPMax[t]] = (short)(enterY * 600 + 300);
							HumanPMax[t]++;
						}
						HumanPX[t][HumanPMax[t]] = (short)(turnX[turnCount - 1 - i] * 600 + 300);
						HumanPY[t][HumanPMax[t]] = (short)(turnY[turnCount - 1 - i] * 600 + 300);
						HumanPMax[t]++;
					}

				}

			}
			DebugCode = 760;
			// Holds the step count, 0 after a reachability check, or -1 on failure; out-of-border
			// input leaves it unchanged.
			if (_Result >= 0) {
				NextKensakuLong = num;
			}
			else {
				NextKensakuLong = -1;
			}
		}
		else {

			Print("目的地にたどり着けない");
		}
		
		return _Result;
	}
	/// <summary>
	/// Forwards with TPara0 and TPara1 set to 0.
	/// </summary>
	public static void CommonCode(int TIndex){
		CommonCode(TIndex, 0, 0);
	}
	public static void CommonCode(int TIndex,int TPara0,int TPara1){
	}
	public static void SoundPlay(int TIndex,int TSound){
		SoundPlay(TIndex, TSound, 0);
	}
	/// <summary>
	/// TIndex 0 with TSound -1 selects the main background track and returns early when it is
	/// already current. Any other call first passes the stored SoundBGM to PlayBgm.
	/// </summary>
	public static void SoundPlay(int TIndex,int TSound,int TMode){
		if(TIndex == 0 && TSound == -1){

			if(SoundBGM == SoundMainBGM()){
				return;
			}
			SoundBGM=SoundMainBGM();
			TSound = SoundBGM;
		}else{
			
			apdat_.PlayBgm(SoundBGM);
		}
		// Clip numbers are TSound plus 3. TMode 1 or TSound 1 to 4 go to PlayJingle and everything
		// else to PlaySe, e.g. TSound 2 plays jingle 5 and TSound 7 plays SE 10.
		if(TIndex==1){//直接SE演奏
			if(TMode==1||TSound==1 || TSound==2 || TSound==3 || TSound==4){
				apdat_.PlayJingle(3 + TSound);
			}else{
				apdat_.PlaySe(3 + TSound);
			}
		}
	}

	//----------  二次ベジェ曲線  ----------
	//result[0]…現在の座標(x)
	//result[1]…現在の座標(y)
	public static int[] Bezier(long x1,long y1,long x2,long y2,long x3,long y3,int t,int[] result)
	{
		// t is a fraction with 4096 meaning 1, so t 0 returns P1 and t 4096 returns P3. The
		// weights (4096-t)², 2t(4096-t) and t² sum to 4096², which the two divisions remove.
		// Example: x values 0,100,200 at t 2048 give 400*2048²/4096² = 100. A passed array is
		// filled and returned. long math keeps 4096² (about 16.8 million) times a coordinate from
		// overflowing int.
		if (result == null) { result = new int[2]; }
		long mx, my;
		mx = x1 * (4096L-t)*(4096L-t) +
						2L * x2 * t * (4096L-t) + x3 * t *t;
		my = y1 * (4096L-t)*(4096L-t) +
						2L * y2 * t * (4096L-t) + y3 * t *t;
		// Integer division truncates toward zero.
		result[0] = (int)(mx / 4096L / 4096L);
		result[1] = (int)(my / 4096L / 4096L);
		return result;
	}
	/// <summary>
	/// Returns 0 when the building fits, 2 for a height mismatch, 3 for an occupied tile, 4 for a
	/// footprint tile outside the border, 5 when the count limit is reached, and 6 or 7 when an
	/// edge-only building is off its edge. Later checks overwrite earlier codes, so the last
	/// failing check wins.
	/// </summary>
	public static int CheckBuild()
	{
		int _Result = 0;

		// Every footprint tile must match the pointer tile's height.
		int TumeTakasa = MapTakasa[PointX][PointY];

		//   1マス目
		if (MapIndex[PointX][PointY] == 0 || (MapIndex[PointX][PointY] == 1 &&
				(  (MapData[PointX][PointY] >= 40 && MapData[PointX][PointY] < 60)
				 ||(MapData[PointX][PointY] >= 60 && MapData[PointX][PointY] < 80)
				 ||(MapData[PointX][PointY] >= 100 && MapData[PointX][PointY] < 120)
				 ||(MapData[PointX][PointY] >= 120 && MapData[PointX][PointY] < 140)
				 ||(MapData[PointX][PointY] >= 140 && MapData[PointX][PointY] < 160)
				)))
		{
			// A tile is free when MapIndex is 0, or MapIndex is 1 with MapData from
			// 40 to 79 or from 100 to 159. Its height must also be a multiple of
			// 20, e.g. 40 passes and 30 gives 2. For the pointer tile itself the equality test
			// always holds.
			if (MapTakasa[PointX][PointY] % 20 != 0
					|| MapTakasa[PointX][PointY] != TumeTakasa)
			{
				_Result = 2;
			}
		}
		else
		{
			_Result = 3;
		}
				
		//   2マス目
		if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 1 || KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
		{
			// Extra footprint tiles must lie within 2 to Max-3 on both axes, otherwise the result
			// is 4.
			if (PointX - 1 >= 2 && PointY >= 2 && PointX - 1 < MapMaxX - 2 && PointY < MapMaxY - 2)
			{
				if (MapIndex[PointX - 1][PointY] == 0 || (MapIndex[PointX - 1][PointY] == 1
						&& (  (MapData[PointX - 1][PointY] >= 40 && MapData[PointX - 1][PointY] < 60)
								||(MapData[PointX - 1][PointY] >= 60 && MapData[PointX - 1][PointY] < 80)
								||(MapData[PointX - 1][PointY] >= 100 && MapData[PointX - 1][PointY] < 120)
								||(MapData[PointX - 1][PointY] >= 120 && MapData[PointX - 1][PointY] < 140)
								||(MapData[PointX - 1][PointY] >= 140 && MapData[PointX - 1][PointY] < 160)
						)))
				{
					if (MapTakasa[PointX - 1][PointY] % 20 != 0
							|| MapTakasa[PointX - 1][PointY] != TumeTakasa)
					{
						_Result = 2;
					}
				}
				else
				{
					_Result = 3;
				}

			}else
			{
				_Result = 4;
			}
		}
		// Shape 2 or 3 also covers the tile at y-1.
		if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 2 || KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
		{
			if (PointX >= 2 && PointY - 1 >= 2 && PointX < MapMaxX - 2 && PointY - 1 < MapMaxY - 2)
			{
				if (MapIndex[PointX][PointY - 1] == 0 || (MapIndex[PointX][PointY - 1] == 1
						&& (  (MapData[PointX][PointY - 1] >= 40 && MapData[PointX][PointY - 1] < 60)
								||(MapData[PointX][PointY - 1] >= 60 && MapData[PointX][PointY - 1] < 80)
								||(MapData[PointX][PointY - 1] >= 100 && MapData[PointX][PointY - 1] < 120)
								||(MapData[PointX][PointY - 1] >= 120 && MapData[PointX][PointY - 1] < 140)
								||(MapData[PointX][PointY - 1] >= 140 && MapData[PointX][PointY - 1] < 160)
						)))
				{
					if (MapTakasa[PointX][PointY - 1] % 20 != 0
							|| MapTakasa[PointX][PointY - 1] != TumeTakasa)
					{
						_Result = 2;
					}
				}
				else
				{
					_Result = 3;
				}

			}else
			{
				_Result = 4;
			}
		}
		// Shape 3 adds the diagonal tile x-1,y-1.
		if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
		{
			if (PointX - 1 >= 2 && PointY - 1 >= 2 && PointX - 1 < MapMaxX - 2 && PointY - 1 < MapMaxY - 2)
			{
				if (MapIndex[PointX - 1][PointY - 1] == 0 || (MapIndex[PointX - 1][PointY - 1] == 1
						&& (  (MapData[PointX - 1][PointY - 1] >= 40 && MapData[PointX - 1][PointY - 1] < 60)
								||(MapData[PointX - 1][PointY - 1] >= 60 && MapData[PointX - 1][PointY - 1] < 80)
								||(MapData[PointX - 1][PointY - 1] >= 100 && MapData[PointX - 1][PointY - 1] < 120)
								||(MapData[PointX - 1][PointY - 1] >= 120 && MapData[PointX - 1][PointY - 1] < 140)
								||(MapData[PointX - 1][PointY - 1] >= 140 && MapData[PointX - 1][PointY - 1] < 160)
						)))
				{
					if (MapTakasa[PointX - 1][PointY - 1] % 20 != 0
							|| MapTakasa[PointX - 1][PointY - 1] != TumeTakasa)
					{
						_Result = 2;
					}
				}
				else
				{
					_Result = 3;
				}
						
			}else
			{
				_Result = 4;
			}
		}

		// A negative KentikuBillMax means no limit; otherwise reaching it gives 5, e.g. a limit of
		// 3 with KaishaPListMax 3.
		if (KentikuBillMax[KentikuPointIndex[PointerIndex]] >= 0 && KaishaPListMax[PointerIndex] >= KentikuBillMax[KentikuPointIndex[PointerIndex]])
		{
			_Result = 5;
		}


		// Mode 6 entries with KentikuPoint 18 may only stand on row 2 or MapMaxY-3, and those with
		// 19 only on column 2 or MapMaxX-3.
		if (KentikuMode[KentikuPointIndex[PointerIndex]] == 6)
		{
			if (KentikuPoint[KentikuPointIndex[PointerIndex]] == 18)
			{
				if (PointY != 2 && PointY != MapMaxY - 3)
				{
					_Result = 6;
				}
			}else
			if (KentikuPoint[KentikuPointIndex[PointerIndex]] == 19)
			{
				if (PointX != 2 && PointX != MapMaxX - 3)
				{
					_Result = 7;
				}
			}
		}

		return _Result;
	}
}
}
