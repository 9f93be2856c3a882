/*
 * Rebuilds map-cell decorations and terrain state on a grid where MapIndex holds a cell's kind,
 * MapData its code and MapTakasa encodes height as (level * 20 + shape). SimFence clears fence and
 * slope objects in the 3x3 block around a cell and rebuilds them from FenceOn, SerchFence and
 * MountFence. SimMyRoad lays, tests or removes a road and then reshapes every connected road tile
 * in that block, using MapSame to compare code groups of 20. TakasaY turns a person's sub-tile
 * position into a screen rise, and SimMizu writes or clears water cells.
 */
using System;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Only objects created through NewObjec in the rebuild loop set the return value to 1;
		/// decorations added through AddObjec leave it at 0.
		/// </summary>
		public static int SimFence(int TX, int TY, int TIndex, int TMode)
		{
			int result = 0;
			// Cells in the outer two rows and columns are never processed, so every neighbour
			// lookup at ±1 below stays inside the arrays.
			if ((TX >= 2 && TY >= 2) && (TX < MapMaxX - 2 && TY < MapMaxY - 2)) {
				// All objects of kind 4 or 5 whose tile lies in the 3x3 block are disabled first,
				// so calling this twice does not stack duplicate fences.
				for (int objIdx = 0; objIdx < ObjecEnabled.Length; objIdx++) {
					if (ObjecEnabled[objIdx] > 0) {
						if ((ObjecSyurui[objIdx] == 4 || ObjecSyurui[objIdx] == 5)) {
							{
								for (int dx = -1; dx <= 1; dx++) {
									for (int dy = -1; dy <= 1; dy++) {
										if (((((TX + dx >= 0 && TY + dy >= 0) && TX + dx < MapMaxX - 2) &&
											TY + dy < MapMaxY - 2) && ObjecTX[objIdx] == TX + dx) &&
											ObjecTY[objIdx] == TY + dy) {
											ObjecEnabled[objIdx] = 0;
										}
									}
								}
							}
						}
					}
				}
				// The 3x3 loop also rebuilds the neighbours, because a fence's sides depend on the
				// cells around it.
				for (int offX = -1; offX <= 1; offX++) {
					for (int offY = -1; offY <= 1; offY++) {
						if (((TX + offX >= 2 && TY + offY >= 2) && TX + offX < MapMaxX - 2) &&
							TY + offY < MapMaxY - 2) {
							// Fences are built only on cells with a fence value and a shape code
							// of 4 or less (flat, or one of the four simple slopes).
							if ((FenceOn(TX + offX, TY + offY) > 0 && MapTakasa[TX + offX][TY + offY] % 20 <=
								4)) {
								// SerchFence returns four flags, and each flag equal to 1 produces
								// one object with its own offset and sprite column.
								int[] fences = SerchFence(TX + offX, TY + offY);
								for (int side = 0; side < 4; side++) {
									if (fences[side] == 1) {
										// A negative index from NewObjec means no free slot, and
										// that side is skipped without an error.
										ObjecIndex = NewObjec();
										if (ObjecIndex >= 0) {
											ObjecEnabled[ObjecIndex] = 1;
											ObjecVisible[ObjecIndex] = 1;
											ObjecKentiku[ObjecIndex] = 0;
											ObjecSyurui[ObjecIndex] = 4;
											// The X offset is the isometric projection (TX - (TY -
											// 1)) * 30. For the cell (5, 3) and side 0 this gives
											// 5*30 - 2*30 - 1 = 89, and Y drops 15 pixels for each
											// height level (MapTakasa / 20).
											if (side == 0) {
												ObjecX[ObjecIndex] = (short)((((TX + offX) * 30) -
													(((TY + offY) - 1) * 30)) - 1);
												ObjecY[ObjecIndex] = (short)((((((TX + offX) * 15) + (((TY + offY) - 1) * 15)) - 8) -
													((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3);
											} else if (side == 1) {
												ObjecX[ObjecIndex] = (short)((((((TX + offX) * 30) + 30) - (((TY + offY) - 1) *
													30)) - 32));
												ObjecY[ObjecIndex] = (short)(((((((TX + offX) * 15) + 15) + (((TY + offY) - 1) * 15)) -
													8) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3);
											} else if (side == 2) {
												ObjecX[ObjecIndex] = (short)((((((TX + offX) * 30) - 30) - (((TY + offY) - 1) *
													30)) - 1));
												ObjecY[ObjecIndex] = (short)(((((((TX + offX) * 15) + 15) + (((TY + offY) - 1) * 15)) -
													8) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3);
											} else if (side == 3) {
												ObjecX[ObjecIndex] = (short)((((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) -
													32)));
												ObjecY[ObjecIndex] = (short)((((((TX + offX) * 15) + (((TY + offY) - 1) * 15)) - 8) -
													((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3);
											}
											ObjecTX[ObjecIndex] = (short)(TX + offX);
											ObjecTY[ObjecIndex] = (short)(TY + offY);
											ObjecWX[ObjecIndex] = 32;
											// On flat ground the fence value picks a cell in an
											// atlas of 7 rows of 34 pixels, where each group of 7
											// values moves one column pair of 64 pixels.
											if ((MapTakasa[TX + offX][TY + offY] % 20) == 0) {
												ObjecWY[ObjecIndex] = 34;
												ObjecSY[ObjecIndex] = 26;
												if (side == 0 || side == 2) {
													// Sides 0 and 2 take the right half of the 64-pixel
													// pair and sides 1 and 3 take the left half. For
													// example, FenceOn = 9 gives (9 - 1) / 7 = 1, so CX
													// = 32 + 64 = 96.
													ObjecCX[ObjecIndex] = (short)(32 + ((FenceOn(TX + offX, TY + offY) - 1) /
														7 * 64));
												} else if (side == 1 || side == 3) {
													ObjecCX[ObjecIndex] = (short)(0 + ((FenceOn((TX + offX), (TY + offY)) - 1) /
														7 * 64));
												}
												// FenceOn = 9 gives (8 % 7) * 34 = 34, the second
												// row.
												ObjecCY[ObjecIndex] = (short)(((FenceOn(TX + offX, TY + offY) - 1) % 7) *
													34);
											} else {
												// On sloped ground the object becomes kind 5 and
												// uses MountFence, with 3 variants per column and
												// rows 70 pixels tall.
												ObjecSyurui[ObjecIndex] = 5;
												// Each side reacts to just two slope shapes. Where
												// the slope rises along that side, the sprite is 47
												// pixels tall and drawn 14 pixels higher. Where it
												// falls, the sprite is 21 pixels tall and comes from
												// 47 pixels lower in the same 70-pixel row.
												if (side == 0) {
													if ((MapTakasa[TX + offX][TY + offY] % 20) == 2) {
														ObjecY[ObjecIndex] -= 14;
														ObjecWY[ObjecIndex] = 47;
														ObjecSY[ObjecIndex] = 30;
														ObjecCX[ObjecIndex] = (short)(32 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70);
													} else if ((MapTakasa[TX + offX][TY + offY] % 20) == 4) {
														ObjecY[ObjecIndex] -= 1;
														ObjecWY[ObjecIndex] = 21;
														ObjecSY[ObjecIndex] = 21;
														ObjecCX[ObjecIndex] = (short)(32 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70) + 47));
													}
												} else if (side == 1) {
													if ((MapTakasa[TX + offX][TY + offY] % 20) == 1) {
														ObjecY[ObjecIndex] -= 14;
														ObjecWY[ObjecIndex] = 47;
														ObjecSY[ObjecIndex] = 30;
														ObjecCX[ObjecIndex] = (short)(0 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70);
													} else if ((MapTakasa[TX + offX][TY + offY] % 20) == 3) {
														ObjecY[ObjecIndex] -= 1;
														ObjecWY[ObjecIndex] = 21;
														ObjecSY[ObjecIndex] = 19;
														ObjecCX[ObjecIndex] = (short)(0 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70) + 47));
													}
												} else if (side == 2) {
													if ((MapTakasa[TX + offX][TY + offY] % 20) == 2) {
														ObjecY[ObjecIndex] -= 14;
														ObjecWY[ObjecIndex] = 47;
														ObjecSY[ObjecIndex] = 30;
														ObjecCX[ObjecIndex] = (short)(32 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70);
													} else if ((MapTakasa[TX + offX][TY + offY] % 20) == 4) {
														ObjecY[ObjecIndex] -= 1;
														ObjecWY[ObjecIndex] = 21;
														ObjecSY[ObjecIndex] = 21;
														ObjecCX[ObjecIndex] = (short)(32 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70) + 47));
													}
												} else if (side == 3) {
													if ((MapTakasa[TX + offX][TY + offY] % 20) == 1) {
														ObjecY[ObjecIndex] -= 14;
														ObjecWY[ObjecIndex] = 47;
														ObjecSY[ObjecIndex] = 30;
														ObjecCX[ObjecIndex] = (short)(0 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70);
													} else if ((MapTakasa[TX + offX][TY + offY] % 20) == 3) {
														ObjecY[ObjecIndex] -= 1;
														ObjecWY[ObjecIndex] = 21;
														ObjecSY[ObjecIndex] = 19;
														ObjecCX[ObjecIndex] = (short)(0 + ((MountFence(TX + offX, TY + offY) - 1) /
															3 * 64));
														ObjecCY[ObjecIndex] = (short)(((((MountFence(TX + offX, TY + offY) - 1) %
															3) * 70) + 47));
													}
												}
											}
											// ObjecMax is raised to cover the new index so later
											// scans up to ObjecMax include it, and ObjecRefresh
											// asks for a redraw.
											ObjecBill[ObjecIndex] = 0;
											if (ObjecMax <= ObjecIndex) {
												ObjecMax = ObjecIndex + 1;
											}
											ObjecRefresh = 1;
											result = 1;
										}
									}
								}
							}
							// Flat empty cells, and cells holding a building whose KentikuMode is
							// 5, get edge pieces wherever a neighbour slopes in toward them.
							if (((MapIndex[TX + offX][TY + offY] == 0) ||
								((MapIndex[TX + offX][TY + offY] == 3) && (KentikuMode[BillKentiku[MapData[TX + offX][TY + offY]]] == 5)))) {
								if ((MapTakasa[TX + offX][TY + offY] % 20) == 0) {
									// The cell at TY - 1 is checked for shape 3, TX + 1 for shape
									// 2, TY + 1 for shape 1 and TX - 1 for shape 4, each giving a
									// piece drawn from atlas row 102.
									if ((MapTakasa[TX + offX][TY + (offY - 1)] % 20) == 3) {
										AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 1, (((((TX + offX) * 15) + (((TY + offY) - 1) *
											15)) - 8) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3, 32, 102, 32, 34, 26, 0, 4, TX + offX, TY + offY, 1);
									}
									if ((MapTakasa[TX + offX + 1][TY + offY] % 20) == 2) {
										AddObjec(((((TX + offX) * 30) + 30) - (((TY + offY) - 1) * 30)) - 32 + 1, ((((TX + offX) * 15) + 15) + (((TY + offY) - 1) *
											15)) - 8 - ((MapTakasa[TX + offX][TY + offY] / 20) * 15) + 3, 0, 102, 32, 34, 26, 0, 4, TX + offX, TY + offY, 1);
									}
									if ((MapTakasa[TX + offX][TY + (offY + 1)] % 20) == 1) {
										AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 32 + 1, (((((TX + offX) * 15) + (((TY + offY) - 1) *
											15)) + 7) - 1 - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3, 32, 102, 32, 33, 26, 0, 4, TX + offX, TY + offY, 1);
									}
									if ((MapTakasa[TX + offX - 1][TY + offY] % 20) == 4) {
										AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 32, (((((TX + offX) * 15) + (((TY + offY) - 1) *
											15)) - 7) - 1 - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3, 0, 102, 32, 34, 26, 0, 4, TX + offX, TY + offY, 1);
									}
								}
							}
							// Empty cells with shape 6, 11, 9 or 10 get one fixed decoration each.
							// Shapes 6 and 11 share a sprite and differ only by one pixel of Y.
							if ((MapIndex[TX + offX][TY + offY] == 0) && ((MapTakasa[TX + offX][TY + offY] % 20) == 6)) {
								AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 32, (((TX + offX) * 15) + (((TY + offY) - 1) *
									15)) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15) + 2, 71, 126, 64, 12, 11, 0, 4, TX + offX, TY + offY, 1);
							}
							if ((MapIndex[TX + offX][TY + offY] == 0) && ((MapTakasa[TX + offX][TY + offY] % 20) == 11)) {
								AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 32, ((((TX + offX) * 15) + (((TY + offY) - 1) *
									15)) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15)) + 3, 71, 126, 64, 12, 11, 0, 4, TX + offX, TY + offY, 1);
							}
							if ((MapIndex[TX + offX][TY + offY] == 0) && ((MapTakasa[TX + offX][TY + offY] % 20) == 9)) {
								AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 4, (((TX + offX) * 15) + (((TY + offY) - 1) *
									15)) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15) - 8 - 1, 65, 102, 5, 36, 18, 0, 4, TX + offX, TY + offY, 1);
							}
							if ((MapIndex[TX + offX][TY + offY] == 0) && ((MapTakasa[TX + offX][TY + offY] % 20) == 10)) {
								AddObjec((((TX + offX) * 30) - (((TY + offY) - 1) * 30)) - 2, (((TX + offX) * 15) + (((TY + offY) - 1) *
									15)) - ((MapTakasa[TX + offX][TY + offY] / 20) * 15) - 8 - 1, 65, 102, 5, 36, 18, 0, 4, TX + offX, TY + offY, 1);
							}
						}
					}
				}
			}
			// 1 if at least one fence object was allocated, otherwise 0.
			return result;
		}

		/// <summary>
		/// Returns 1 when a road can be or was laid, 2 when one was removed, and 0 when nothing
		/// applied.
		/// </summary>
		public static int SimMyRoad(int TX, int TY, int TIndex, int TMode)
		{
			int result = 0;
			// Road codes come in groups of 20 per road type. This value is the group base used to
			// find same-type neighbours.
			int roadData = 40 + TIndex * 20;
			if ((TX >= 2 && TY >= 2) && (TX < MapMaxX - 2 && TY < MapMaxY - 2)) {
				// Mode 0 lays the road, and mode 2 only reports whether mode 0 would succeed,
				// changing nothing and skipping the reshape below.
				if ((TMode == 0 || TMode == 2)) {
					if ((MapIndex[TX][TY] == 0 || MapIndex[TX][TY] == 1)) {
						// Laying is refused when the cell already holds a road of this type, or
						// when its shape is above 4, which covers the special slopes handled in
						// SimFence.
						if (((MapData[TX][TY] / 20) != (40 + TIndex * 20) /
							20 && (MapTakasa[TX][TY] % 20) <= 4)) {
							if (TMode == 0) {
								MapIndex[TX][TY] = 1;
								MapData[TX][TY] = (short)(40 + TIndex * 20);
							}
							result = 1;
						}
					}
				} else if (TMode == 1) {
					if (MapIndex[TX][TY] == 1) {
						// Only codes below 20 or at or above 40 count as
						// removable roads. The removed road's own code and type replace the
						// caller's, so neighbours are reshaped within the type that was removed.
						if ((MapData[TX][TY] < 20 || MapData[TX][TY] >= 40)) {
							roadData = MapData[TX][TY];
							TIndex = MapData[TX][TY] / 20 - 2;
							MapIndex[TX][TY] = 0;
							// MapData is set to 1 for an emptied cell, the same value SimMizu
							// writes when clearing water.
							MapData[TX][TY] = 1;
							result = 2;
						}
					}
				}
				// After laying or removing, every same-type road in the 3x3 block is given a new
				// shape code from its four neighbours, so the centre connects and the neighbours
				// drop any link to a removed tile.
				if (TMode == 0 || TMode == 1) {
					for (int dx = -1; dx <= 1; dx++) {
						for (int dy = -1; dy <= 1; dy++) {
							if (((((TX + dx >= 0 && TY + dy >= 0) && TX + dx < MapMaxX - 1) && TY + dy <
								MapMaxY - 1) && MapSame(TX + dx, TY + dy, 1, roadData) == 1)) {
								// Later checks overwrite earlier ones, so the most connected
								// pattern wins. For example, with TIndex 1 and neighbours at TY -
								// 1 and TX + 1, the code is first 40 + 20, then
								// 61, and finally 44 + 20 = 64 from the corner test.
								try {
									if (MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1) {
										MapData[TX + dx][TY + dy] = (short)(40 + TIndex * 20);
									}
									if (MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1) {
										MapData[TX + dx][TY + dy] = (short)(40 + TIndex * 20);
									}
									if (MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1) {
										MapData[TX + dx][TY + dy] = (short)(41 + TIndex * 20);
									}
									if (MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1) {
										MapData[TX + dx][TY + dy] = (short)(41 + TIndex * 20);
									}
									if ((MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1 && MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1)) {
										MapData[TX + dx][TY + dy] = (short)(44 + TIndex * 20);
									}
									if ((MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1 && MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1)) {
										MapData[TX + dx][TY + dy] = (short)(45 + TIndex * 20);
									}
									if ((MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1 && MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1)) {
										MapData[TX + dx][TY + dy] = (short)(46 + TIndex * 20);
									}
									if ((MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1 && MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1)) {
										MapData[TX + dx][TY + dy] = (short)(52 + TIndex * 20);
									}
									// Three-way junctions use offsets 48, 49, 50 and 53. Each one
									// is named by the neighbour it lacks, and each one replaces
									// any corner set above.
									if ((((MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1 && MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1) && MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1))) {
										MapData[TX + dx][TY + dy] = (short)(48 + TIndex * 20);
									}
									if ((((MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1 && MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1) && MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1))) {
										MapData[TX + dx][TY + dy] = (short)(49 + TIndex * 20);
									}
									if ((((MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1 && MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1) && MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1))) {
										MapData[TX + dx][TY + dy] = (short)(50 + TIndex * 20);
									}
									if ((((MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1 && MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1) && MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1))) {
										MapData[TX + dx][TY + dy] = (short)(53 + TIndex * 20);
									}
									// With all four neighbours present the tile becomes the
									// crossing, offset 42, which overrides every earlier choice.
									if ((((((MapSame(TX + dx + 1, TY + dy, 1, roadData) == 1 && MapSame(TX + dx - 1, TY + dy, 1, roadData) == 1) && MapSame(TX + dx, TY + dy - 1, 1, roadData) == 1) && MapSame(TX + dx, TY + dy + 1, 1, roadData) == 1)))) {
										MapData[TX + dx][TY + dy] = (short)(42 + TIndex * 20);
									}
								} catch (System.Exception) {
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// For a road cell it returns the code group plus one, so group 0 still gives 1 and any
		/// non-road cell gives 0.
		/// </summary>
		public int MapTest(int TX, int TY)
		{
			int result = 0;
			if (MapIndex[TX][TY] == 1) {
				result = MapData[TX][TY] / 20 + 1;
			}
			return result;
		}

		/// <summary>
		/// Both sides are rounded down to a multiple of 20, so shape variants of one road type
		/// compare equal. For example, 45 and 53 both become 40. Nothing here checks the bounds, so
		/// callers keep TX and TY inside the map.
		/// </summary>
		public static int MapSame(int TX, int TY, int TIndex, int TData)
		{
			int result = 0;
			if ((MapIndex[TX][TY] == TIndex && MapData[TX][TY] / 20 * 20 == TData /
				20 * 20)) {
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// A person's coordinates use 600 units per tile, so dividing by 600 gives the cell and the
		/// remainder gives the position inside it. The result is zero or negative and gives how far
		/// the person is drawn upward.
		/// </summary>
		public static int TakasaY(int THumanIndex)
		{
			int offset = 0;
			if (MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] > 0) {
				// Each height level lifts the person 15 pixels. For example, MapTakasa = 42 is
				// level 2 with shape 2, giving -30 before the ramp is added.
				offset -= 15 * (MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] / 20);
				// Shapes 1 to 4 add a ramp that grows across the tile. Shapes 1 and 2 are highest
				// at the low edge of Y or X, and shapes 3 and 4 are highest at the high edge. The
				// sub-tile distance is scaled by 40.
				if ((MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] % 20) == 1) {
					offset -= (600 - HumanY[THumanIndex] % 600) / 40;
				} else if ((MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] % 20) == 2) {
					offset -= (600 - HumanX[THumanIndex] % 600) / 40;
				} else if ((MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] % 20) == 3) {
					offset -= HumanY[THumanIndex] % 600 / 40;
				} else if ((MapTakasa[HumanX[THumanIndex] / 600][HumanY[THumanIndex] / 600] % 20) == 4) {
					offset -= HumanX[THumanIndex] % 600 / 40;
				}
			}
			return offset;
		}

		/// <summary>
		/// Mode 0 turns an empty cell with shape 4 or less into water (kind 2). Mode 1 empties the
		/// cell whatever it held.
		/// </summary>
		public void SimMizu(int TPoint, int TX, int TY, int TMode)
		{
			if (TMode == 0) {
				if (MapIndex[TX][TY] == 0 && (MapTakasa[TX][TY] % 20) <= 4) {
					MapIndex[TX][TY] = 2;
					MapData[TX][TY] = 0;
				}
			} else if (TMode == 1) {
				MapIndex[TX][TY] = 0;
				MapData[TX][TY] = 1;
			}
			// When the cell is on the outermost playable row or column (2 or Max - 3), the cell
			// just outside it is also marked as water. This runs in both modes and does not touch
			// that cell's MapData.
			if (TX == 2) {
				MapIndex[TX - 1][TY] = 2;
			}
			if (TY == 2) {
				MapIndex[TX][TY - 1] = 2;
			}
			if (TX == MapMaxX - 3) {
				MapIndex[TX + 1][TY] = 2;
			}
			if (TY == MapMaxY - 3) {
				MapIndex[TX][TY + 1] = 2;
			}
		}
	}
}
