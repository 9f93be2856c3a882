/*
 * Turns touches on the town map into pointer, camera, selection, building and zoom changes.
 * OnTouchEvent sends only component-17 touches to OnTouchCamera, which switches on the event type.
 * A down event moves the pointer and hit-tests residents, birds and buildings. Drags pan the
 * camera and keep the last five move deltas, which the release event turns into a slide speed. A
 * click acts only if no drag started, and type 12 pinch-zooms. The touch fields are shared across
 * calls, so each gesture relies on its down event having reset them first.
 */
using System;
using java.io;
using java.lang;
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.io;
using bririlin.unity.util;
using main;

namespace form
{

	/// <summary>
	/// ▼ゲーム本体(form(GameForm.cs),etc(GameEtc.cs),function(GameFunction.cs))
	/// </summary>
	public partial class GameForm : MyFormBase
	{

		public override bool OnTouchEvent(TouchEvent e)
		{
			if (e.component.id == 17)
			{
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			return true;
		}

		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
			TouchComponent c = e.component;
			int[] tmpPoint = null;
			// Screen point to map point: with scale_ 200, e.x 100 lands 50 map units right of
			// CameraX.
			int x = CameraX + e.x * 100 / scale_;
			int y = CameraY + e.y * 100 / scale_;
			float dx = e.dx * 100 / scale_;
			float dy = e.dy * 100 / scale_;
			switch (type)
			{
				case 0:
					TDownX = e.x;
					TDownY = e.y;
					TDragOn = 0;
					TDragStart = 0;
					TDown = 1;
					Log.Info("TYPE_DOWN " + x + "," + y);

					// Reset per gesture: the later move, click and release cases read these
					// values.
					touchCameraPoint_.RemoveAllElements();
					touchCameraSpeed_.Set(0, 0, 0);
					touchDragCamera_ = true;
					touchBuildDrag_ = false;
					buildDownX_ = e.x;
					buildDownY_ = e.y;
					isBuildTrack_ = false;
					// buildLock_ holds moves back until the finger leaves a 4-unit box around the
					// down point.
					buildLock_ = true;
					touchBuildDragFrame_ = 0;
					if (ModeForm == 0)
					{
						// A bird-follow mode of 2 ends with the next touch and falls back to free
						// pointing.
						if (PointerMode == 2)
						{
							PointerMode = 0;
						}
						if (PointerMode == 0)
						{
							int oldX = PointerX;
							int oldY = PointerY;

							//ポインタ位置更新
							PointerX = x;
							PointerY = y;

							//カールソルがはみ出ないように有効範囲をせっていします。
							if (PointerX < -((MapMaxY - 2) * 30 - 30))
							{
								PointerX = -((MapMaxY - 2) * 30 - 30);
							}
							if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
							{
								PointerX = (MapMaxX - 2) * 30 + 30 - 2;
							}

							if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
							{
								PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
							}

							if (PointerY < 0)
							{
								PointerY = 0;
							}
							PointerTime = 40;

							//タッチ判定
							int i;
							int j;
							int k;
							int tapHuman = 0;
							int birdId = -1;
							// Map cell under the pointer, read before the hit tests, so a building
							// there can be found.
							int tmpX = PointX;
							int tmpY = PointY;
							int mPointTmp = -1;
							if (tmpX >= 2 && tmpY >= 2 && tmpX < MapMaxX - 2 && tmpY < MapMaxY - 2)
							{
								if (MapIndex[tmpX][tmpY] == 3)
								{
									mPointTmp = MapData[tmpX][tmpY];
								}
							}
							k = 0;
							// Hit box is 16 wide and 29 tall, rising from the object's foot by its
							// height; a later match overwrites an earlier one.
							for (i = 0; i < HumanMax; i++)
							{
								if (HumanEnabled[i] > 0)
								{
									if (ObjecVisible[HumanObjec[i]] == 1)
									{
										if (PointerX >= ObjecX[HumanObjec[i]])
										{
											if (PointerX <= ObjecX[HumanObjec[i]] + 16)
											{
												if (PointerY >= ObjecY[HumanObjec[i]] - ObjecTakasa[HumanObjec[i]])
												{
													if (PointerY <= ObjecY[HumanObjec[i]] - ObjecTakasa[HumanObjec[i]] + 29)
													{
														k = i;
														tapHuman = 1;
													}
												}
											}
										}
									}
								}
							}
							// Birds use their own width and height, and here too the last match
							// wins; a resident hit takes priority below.
							for (i = 0; i < BirdMax; i++)
							{
								if (BirdEnabled[i] == 1)
								{
									if (ObjecVisible[BirdObjec[i]] == 1)
									{
										if (PointerX >= ObjecX[BirdObjec[i]])
										{
											if (PointerX <= ObjecX[BirdObjec[i]] + ObjecWX[BirdObjec[i]])
											{
												if (PointerY >= ObjecY[BirdObjec[i]] - ObjecTakasa[BirdObjec[i]])
												{
													if (PointerY <= ObjecY[BirdObjec[i]] - ObjecTakasa[BirdObjec[i]] + ObjecWY[BirdObjec[i]])
													{
														birdId = i;
													}
												}
											}
										}
									}
								}
							}
							// No taps register while HosokuTime is nonzero.
							if (tapHuman == 1 && HosokuTime == 0)
							{
								//人をタップ
								PointerTimeHuman = 0;
								PointerObjec = HumanObjec[k];
								// A resident walking in a group is followed through the group's
								// first member.
								if (HumanGyoretu[k] >= 0)
								{
									PointerObjec = HumanObjec[GyoretuHuman[HumanGyoretu[k]][0]];
								}
								PointerBill = -1;
								// Both object coordinates and the camera are in map units, so the
								// effect is placed relative to the camera.
								surface.TouchEffect fake = view_.AddEffect(2, -CameraX + ObjecX[PointerObjec], -CameraY + ObjecY[PointerObjec] - ObjecTakasa[PointerObjec], -1, null);
								fake.arg_ = new int[] { 0, 0, PointerObjec };
							}
							else if (birdId >= 0 && HosokuTime == 0)
							{
								//野鳥をタップ
								PointerObjec = BirdObjec[birdId];
								PointerBill = -1;
								surface.TouchEffect fake = view_.AddEffect(2, -CameraX + ObjecX[PointerObjec], -CameraY + ObjecY[PointerObjec] - ObjecTakasa[PointerObjec], -1, null);
								fake.arg_ = new int[] { 0, 0, PointerObjec };
								// Starts a glide from the old pointer position to the centre of
								// the bird and switches to follow mode 2.
								HosokuTime = 1;
								HosokuSX = oldX;
								HosokuSY = oldY;
								HosokuGX = ObjecX[PointerObjec] * 1 + ObjecWX[PointerObjec] / 2;
								HosokuGY = ObjecY[PointerObjec] * 1 + ObjecWY[PointerObjec] / 2 - ObjecTakasa[PointerObjec];
								PointerObjec = PointerObjec;
								PointerMode = 2;
								PointerTime = 0;
								ModeForm = 0;
								AddMessage(0, -1, "野鳥を追跡開始");
							}
							else
							{
								PointerTimeHuman++;
								// A tap that hits nothing drops the followed object once the
								// pointer has moved.
								if (PointerZenkaiX != PointerX || PointerZenkaiY != PointerY)
								{
									if (PointerTimeHuman >= 1 || mPointTmp >= 0)
									{
										PointerObjec = -1;
									}
								}

							}
							// Without a followed object, a building cell (index 3) under the
							// pointer becomes the selection.
							if (PointerObjec == -1)
							{
								PointerBill = -1;
								if (tmpX >= 2 && tmpY >= 2 && tmpX < MapMaxX - 2 && tmpY < MapMaxY - 2)
								{
									if (HosokuTime == 0)
									{
										if (MapIndex[tmpX][tmpY] == 3)
										{
											PointerBill = MapData[tmpX][tmpY];
										}
									}
								}
							}
							// Kind-0 objects stay followed only while they map to an enabled
							// resident.
							if (PointerObjec >= 0)
							{
								if (ObjecSyurui[PointerObjec] == 0)
								{
									if (ObjecHuman[PointerObjec] >= 0)
									{
										if (HumanEnabled[ObjecHuman[PointerObjec]] == 0)
										{
											PointerObjec = -1;
										}
									}
									else
									{
										PointerObjec = -1;
									}
								}
							}
						}
						else if (PointerMode == 1)
						{
							touchBuildDrag_ = false;
							// In build mode, a down event on the cursor cell starts a build drag
							// in place of a camera drag.
							if (CheckTouchCell(PointX, PointY, x, y))
							{
								touchBuildDrag_ = true;
								touchDragCamera_ = false;
								if (PointerIndex >= 120 && PointerIndex < 130)
								{
									if (KentikuStep == 0)
									{//建築中はスキップ
										// TRoadSkip stops the later click from sending the same
										// key again, since roads and tracks fire it already here.
										TRoadSkip = 1;
										canvas_.KeyClick(Canvas.SELECT);
										// 道路,線路をつくる
                                    }
								}
							}
						}
					}
					break;
				case 8:
					// Small jitters right after the down event are ignored; once exceeded, the
					// lock is off for the rest of the gesture.
					if (buildLock_ && JMath.Abs(buildDownX_ - e.x) < 4 && JMath.Abs(buildDownY_ - e.y) < 4)
					{
						break;
					}

					buildLock_ = false;
					if (touchDragCamera_)
					{
						// 625 is 25 squared, so touchSkip_ is set by a move step longer than 25
						// map units.
						if ((dx) * (dx) + (dy) * (dy) > 625)
						{
							touchSkip_ = true;
						}
						TDragStart = 1;
						if (TDragStart == 1)
						{
							if ((ModeMenu == 0) && (ModeForm == 0))
							{
								if ((dx != 0) || (dy != 0))
								{
									TDragOn = 1;
									// The pointer is re-centred on the view before the delta is
									// applied. Dragging right moves it left, so the map follows
									// the finger.
									if (CameraX != (PointerX - GameForm.GameWidth / 2))
									{
										PointerX = CameraX + GameForm.GameWidth / 2;
									}
									if (CameraY != (PointerY - GameForm.GameHeight / 2))
									{
										PointerY = CameraY + GameForm.GameHeight / 2;
									}
									PointerX -= (int)dx;
									PointerY -= (int)dy;
									if (PointerX < -((MapMaxY - 2) * 30 - 30))
									{
										PointerX = -((MapMaxY - 2) * 30 - 30);
									}
									if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
									{
										PointerX = (MapMaxX - 2) * 30 + 30 - 2;
									}
									if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
									{
										PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
									}
									if (PointerY < 0)
									{
										PointerY = 0;
									}
									CameraControl();
									PointerTime = 0;
								}
							}
						}
					}
					if (touchBuildDrag_)
					{
						PointerX = x;
						PointerY = y;
					}

					//■ドラッグ時の処理
					tmpPoint = null;
					// Under five samples, a new pair is added. After that, the oldest array is
					// reused and moved to the front.
					if (touchCameraPoint_.Size() < 5)
					{
						tmpPoint = new int[] { (int)(dx), (int)(dy) };
					}
					else
					{
						tmpPoint = (int[])(touchCameraPoint_.LastElement());
						tmpPoint[0] = (int)(dx);
						tmpPoint[1] = (int)(dy);
						touchCameraPoint_.RemoveElementAt(touchCameraPoint_.Size() - 1);
					}
					touchCameraPoint_.InsertElementAt(tmpPoint, 0);

					break;
				case 5:
					Log.Info("TYPE_CLICK " + x + "," + y + " " + touchCameraPoint_.Size() + " dx=" + dx + "," + dy);
					// A gesture with five or more move samples counts as a drag, not a click.
					if (touchCameraPoint_.Size() < 5)
					{
						if (TDragStart == 0)
						{
							//■ドラッグでない場合の、クリック処理をする
							if (touchBuildDrag_ || PointerMode == 0)
							{
								if (TRoadSkip == 0)
								{
									canvas_.KeyClick(Canvas.SELECT);
								}
							}
							else if (PointerMode == 1)
							{
								// In build mode, a click away from the build drag glides the
								// cursor from its position to the tapped point.
								SetCursorCamera();
								HosokuTime = 1;
								HosokuSX = PointerX;
								HosokuSY = PointerY;
								HosokuGX = x;
								HosokuGY = y;
							}
							else
							{
								PointerX = x;
								PointerY = y;
								if (PointerX < -((MapMaxY - 2) * 30 - 30))
								{
									PointerX = -((MapMaxY - 2) * 30 - 30);
								}
								if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
								{
									PointerX = (MapMaxX - 2) * 30 + 30 - 2;
								}

								if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
								{
									PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
								}

								if (PointerY < 0)
								{
									PointerY = 0;
								}
								PointerTime = 40;
							}
						}
					}
					break;
				case 1:
					TDragOn = 0;
					TDown = 0;
					TRoadSkip = 0;
					if (touchCameraPoint_.Size() > 0)
					{
						//■ドラッグ終了して、スライド中のとき、スライドの終了処理を行う。
						if (touchDragCamera_)
						{
							if (TDragStart == 1)
							{
								// Speed is the final delta minus the newest sample.
								int[] first = (int[])(touchCameraPoint_.FirstElement());
								if (TDragStart == 1)
								{
									touchCameraSpeed_.Set((int)dx - first[0], 0, (int)dy - first[1]);
									touchCameraDecimal_.Set(0, 0, 0);
								}
							}
						}
					}
					TDragStart = 0;
					break;

				//■ピンチ前の処理
				case 12:
					MapDrawFlag = 0;
					touchBuildDrag_ = false;
					// The range reaches PINCH_SACLE_PADDING above the maximum, so the pinch can
					// overshoot. Above 100 the padding is subtracted, not going below 100. With
					// padding 20, values 100 to 120 all give scale 100, and 130 gives 110.
					pinchScaleValue_ = AppData.Clamp(pinchScaleValue_ + e.pinch, GetScaleMin(), GetScaleMax() + PINCH_SACLE_PADDING);
					int sc = pinchScaleValue_;
					if (sc > 100)
					{
						sc = AppData.ClampMin(sc - 40, 100);
					}
					SetScale(sc);
					touchDragCamera_ = false;
					break;
			}
		}

		public override int GetTouchValue(int type, int index)
		{
			// The mask keeps the high 16 bits, so 131072 with any row index in the low bits still
			// matches.
			type = (int)(type & 4294901760L);
			switch (type)
			{
				case 131072:
					return (select_);
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>
		/// 該当するタッチ値を、あらかじめしていした値にセットする処理をします。
		/// タッチスワイプ操作時に使用します。
		/// </summary>
		public override void SetTouchValue(int type, int value)
		{
			type = (int)(type & 4294901760L);
			switch (type)
			{
				case 131072:
					select_ = value;
					break;
				default:
					base.SetTouchValue(type, value);
					break;
			}


		}

		// ゲーム内の吹き出しの描画
		public static void DrawFukidashi(Graphics g, int x, int y, int fukidashiId, int time = 0, int arg = 0)
		{
			//吹き出しを描画する
			string text = Language.LT(GameForm.FukiText[fukidashiId], string.Empty).Trim();
			Balloon balloon = new Balloon(text, -15972869);
			if (fukidashiId == 3 || fukidashiId == 24 || fukidashiId == 35)
			{
				balloon.TextColor = -51144;
			}
			balloon.Draw(g, x, y);
		}

	}
}
