/*
 * Turns one frame of key and touch input into actions on the town map. RunKey first moves the map
 * pointer, and with it the camera, either by direction keys or by a build drag held near a screen
 * edge. The scroll speed ramps up the longer a direction is held, and touch momentum decays once
 * input stops. It then clamps the camera to the map and handles one soft-key or confirm press,
 * whose meaning depends on PointerMode: save or open the town menu, rotate or cancel a build,
 * follow a resident or bird, open status forms, or build and demolish. Build and demolish actions
 * record the output of nearby buildings first, then show each one's change through CallFuki.
 */
using System;


using bririlin.unity.util;
using form;
using java.lang;
using surface;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		//=============================================================
		/** キー動作メイン */
		//=============================================================
		public void RunKey()
		{
			// scrollSpeed is the step per frame for straight moves. scrollSpeedDiv is the step for
			// diagonal moves, split 2:1 between X and Y to follow the isometric grid.
			int scrollSpeed = 1;
			int scrollSpeedDiv = 1;
			
			errorFunc_ = 20000;
			
			// All input below is handled only on the plain map, with MainMode, ModeForm and
			// ModeMenu all 0.
			if (MainMode==0 && ModeForm==0 && ModeMenu==0)
			{
				// Scrolling speeds up the longer a direction stays held. Up to 3 frames gives 3
				// straight and 4/2 diagonal, up to 20 frames gives 6 and 8/4, and after that 12
				// and 10/5. For example, at KeyCameraTime 10 a diagonal press moves the pointer 8
				// in X and 4 in Y.
				if (KeyCameraTime<=3)
				{
					scrollSpeed = 3;
					scrollSpeedDiv = 4;
				}
				else if (KeyCameraTime<=20)
				{
					scrollSpeed = 6;
					scrollSpeedDiv = 8;
				}
				else
				{
					scrollSpeed = 12;
					scrollSpeedDiv = 10;
				}
				// Key pulse 1 toggles form 99 and keeps the previous form in DebugBackForm, so a
				// second press returns to it.
				if(canvas_.CheckKeyPulse(1)) {
					//デバッグ機能
					if(ModeForm == 99) ModeForm = DebugBackForm;
					else {
						DebugBackForm = ModeForm;
						ModeForm = 99;
					}
				}
				
				// Direction keys are read as held states, not pulses, so a held key scrolls every
				// frame.
				bool up = canvas_.CheckKeyState(Canvas.UP);
				bool down = canvas_.CheckKeyState(Canvas.DOWN);
				bool left = canvas_.CheckKeyState(Canvas.LEFT);
				bool right = canvas_.CheckKeyState(Canvas.RIGHT);
				bool isTouch = false;
				// A touch near a screen edge acts as a scroll direction only when no direction key
				// is held, PointerMode is 1 and a build drag is active.
				if(!up && !down && !left && !right && PointerMode==1
					 && view_.CheckFirstTouch(17) && touchBuildDrag_)
				{
					//ビルドドラック
					int tx = view_.lastTouchX;
					// The edge zones are: top when y is under 47, right within 24 pixels of
					// VIEW_W, bottom when y is above VIEW_H minus 68, and left when x is under 24.
					// A corner touch sets two directions and scrolls diagonally.
					int ty = view_.lastTouchY;
					int dw = VIEW_W;
					int dh = VIEW_H - 22;
					if (ty < 22+25) {
						up = true;//上
					}
					if (tx > dw - 24) {
						right = true;
					}
					if (ty > dh - 22 - 24) {
						down = true;
					}
					if (tx < 24) {
						left = true;
					}
					// isTouch is true only when an edge zone was hit. Below, it decides whether
					// the camera moves directly or follows the pointer.
					isTouch = up || right || down || left;
				}
				int move = 0;
				// Diagonals are tested before single directions, so two held directions give one
				// diagonal step rather than two straight ones.
				if(right && up){
					// An edge drag shifts the camera and the pointer by the same amount, so the
					// dragged item stays under the finger. Key scrolling instead calls
					// SetCursorCamera and moves only the pointer here.
					if(isTouch){
						CameraX+=scrollSpeedDiv/1;	//右上
						CameraY-=scrollSpeedDiv/2;
					}else{
						SetCursorCamera();
					}
					PointerX+=scrollSpeedDiv/1;
					PointerY-=scrollSpeedDiv/2;
					move = 1;
				}else if(right && down){
					if(isTouch){
						CameraX+=scrollSpeedDiv/1;	//右下
						CameraY+=scrollSpeedDiv/2;
					}else{
						SetCursorCamera();
					}
					PointerX+=scrollSpeedDiv/1;
					PointerY+=scrollSpeedDiv/2;
					move = 1;
				}else if(left && down){
					if(isTouch){
						CameraX-=scrollSpeedDiv/1;	//左下
						CameraY+=scrollSpeedDiv/2;
					}else{
						SetCursorCamera();
					}
					PointerX-=scrollSpeedDiv/1;
					PointerY+=scrollSpeedDiv/2;
					move = 1;
				}else if(left && up){
					if(isTouch){
						CameraX-=scrollSpeedDiv/1;	//左上
						CameraY-=scrollSpeedDiv/2;
					}else{
						SetCursorCamera();
					}
					PointerX-=scrollSpeedDiv/1;
					PointerY-=scrollSpeedDiv/2;
					move = 1;
				}else if(up){
					if(isTouch){
						CameraY-=scrollSpeed;		//上
					}else{
						SetCursorCamera();
					}
					PointerY-=scrollSpeed;
					move = 1;
				}else if(down){
					if(isTouch){
						CameraY+=scrollSpeed;		//下
					}else{
						SetCursorCamera();
					}
					PointerY+=scrollSpeed;
					move = 1;
				}else if(right){
					if(isTouch){
						CameraX+=scrollSpeed;		//右
					}else{
						SetCursorCamera();
					}
					PointerX+=scrollSpeed;
					move = 1;
				}else if(left){
					if(isTouch){
						CameraX-=scrollSpeed;		//左
					}else{
						SetCursorCamera();
					}
					PointerX-=scrollSpeed;
					move = 1;
				}else{
					KeyPointerPower=0;
					KeyCameraTime=0;
				}
				// Any scroll ends pointer mode 2, which stops following a resident or bird.
				if (move == 1)
				{
					if(PointerMode==2){
						MessageTime = 0;
						PointerMode = 0;
					}
				}
				if(move == 1)
				{
					KeyPointerPower++;
					KeyCameraTime++;
					
					// Key moves let CameraControl bring the camera after the pointer, while
					// edge-drag moves have already shifted it. In both cases leftover touch
					// momentum is cancelled so it does not add to the move.
					PointerTime=40;
					if(!isTouch){
						CameraControl();
					}
					touchCameraSpeed_.Set(0,0,0);
				}
				else{
					// Touch momentum works as follows. Each frame the speed is added to a
					// fractional accumulator and then divided by 1.75, and any axis under 0.5 is
					// zeroed. Starting from an X speed of 4, the steps are 4, 2.29, 1.31 and 0.75,
					// and then 0.43 is dropped to 0.
					if(touchCameraSpeed_.GetX()!=0 || touchCameraSpeed_.GetZ()!=0){
						touchCameraDecimal_.Add(touchCameraSpeed_);
						touchCameraSpeed_.Set(touchCameraSpeed_.GetX()/1.75f,touchCameraSpeed_.GetY()/1.75f,touchCameraSpeed_.GetZ()/1.75f);
						if(JMath.Abs(touchCameraSpeed_.GetX())<0.5f){
							touchCameraSpeed_.SetX(0);
						}
						if(JMath.Abs(touchCameraSpeed_.GetZ())<0.5f){
							touchCameraSpeed_.SetZ(0);
						}
						// Only the whole part of the accumulator moves the pointer, and the line
						// after CameraControl subtracts that part again. With 2.6 stored, the
						// pointer moves 2 and 0.6 carries over to the next frame.
						PointerX+=(int)touchCameraDecimal_.GetX();
						PointerY+=(int)touchCameraDecimal_.GetZ();
						// Pointer bounds follow the diamond-shaped map. With MapMaxX and MapMaxY
						// both 50, X stays within -1410..1468 and Y within 0..1467.
						if (PointerX < -((MapMaxY - 2) * 30 - 30)) {
							PointerX = -((MapMaxY - 2) * 30 - 30);
						}
						if (PointerX > (MapMaxX - 2) * 30 + 30 - 2) {
							PointerX = (MapMaxX - 2) * 30 + 30 - 2;
						}
						if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3) {
							PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
						}
						if (PointerY < 0) {
							PointerY = 0;
						}
						CameraControl();
						touchCameraDecimal_.Add(-(int)touchCameraDecimal_.GetX(),0,-(int)touchCameraDecimal_.GetZ());
						// Returning here skips the camera clamp and all button handling for every
						// frame in which momentum is still running.
						return;
					}
				}
				errorFunc_ = 20300;
				// Camera bounds are the pointer bounds moved back by half of GameWidth or
				// GameHeight.
				if (CameraX < -((MapMaxY - 2) * 30 - 30) - GameWidth / 2) {
					CameraX = -((MapMaxY - 2) * 30 - 30) - GameWidth / 2;
				}
				if (CameraX > (MapMaxX - 2) * 30 + 30 - 2 - GameWidth / 2) {
					CameraX = (MapMaxX - 2) * 30 + 30 - 2 - GameWidth / 2;
				}
				if (CameraY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3 - GameHeight / 2) {
					CameraY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3 - GameHeight / 2;
				}
				if (CameraY < 0 - GameHeight / 2) {
					CameraY = 0 - GameHeight / 2;
				}
				// Only one of the three buttons is handled per frame, checked in this order: left
				// soft key, right soft key, then confirm.
				if (canvas_.CheckKeyPulse(Canvas.SOFT1))	//左ソフトキー
				{
					if (PointerMode== 0) {
						// GamePlaySave runs first. If it throws, the form does not switch to 15,
						// and the exception is logged only when Config.PRINT is set.
						try
						{
							GamePlaySave(0);
							Log.Info("セーブ完了", null);
							// ModeFormBack keeps the form that was shown before form 15.
							ModeFormBack = ModeForm;
							ModeForm = 15;
							ModeCaption = 51;
						}
						catch (System.Exception e)
						{
							if (bririlin.common.cfg.Config.PRINT) Log.Info(e);
						}
					}
					else if (PointerMode == 1 && KentikuHanten >= 0) {
						if (KentikuKatati [KentikuPointIndex [PointerIndex]] == 1 || KentikuKatati [KentikuPointIndex [PointerIndex]] == 2) {
							AddMessage (1, 0, "この建物は回転できません");
						} else {
							// The sound plays only for buildings whose KentikuMode is not 0, or
							// for pointer index 47.
							if (KentikuMode [KentikuPointIndex [PointerIndex]] != 0 || PointerIndex == 47) {
								SoundPlay (1, 6);
							}
							KentikuHanten++;
							// KeyAnimeT restarts at 0 on each turn, and the orientation wraps from
							// 1 back to 0.
							KeyAnimeT = 0;
							if (KentikuHanten > 1) {
								KentikuHanten = 0;
							}
						}
					}
					// KeyPress is cleared after every left soft-key press, whatever the mode.
					KeyPress = 0;
				}
				else if (canvas_.CheckKeyPulse(Canvas.SOFT2))//右ソフトキー
				{
					// Mode 0 resets the first menu timer and runs CheckTown before it opens the
					// town menu.
					if (PointerMode == 0) {				//タウンページ
						MenuTime[0] = 0;
						CheckTown();
						ModeMenu = 1;
					} else if (PointerMode == 1) {		//行きます
						// During a line build (pointer index 120–129) with a start point set, the
						// key only drops back to choosing the start. Otherwise it leaves pointer
						// mode, clears the selected building and object, and resets MapDrawFlag.
						if (PointerIndex >= 120 && PointerIndex < 130 && KentikuStep == 1) {
							KentikuStep = 0;
						} else {
							MessageTime = 0;
							PointerBill = -1;
							PointerObjec = -1;
							PointerMode = 0;
							MapDrawFlag = 0;
						}
					} else if (PointerMode == 2) {		//行かない
						MessageTime = 0;
						PointerMode = 0;
					} else if (PointerMode == 3) {	//決済
						PointerMode = 0;
						ModeForm = 33;
						LoadForm(ModeForm);
					}
					KeyPress = 0;
				}
				else if (canvas_.CheckKeyPulse(Canvas.SELECT))//決定ボタン
				{
					if (PointerMode == 0)	//ポインタ非表示モード
					{	//町民表示モード
						// A selected object takes priority over a selected building.
						if (PointerObjec >= 0)		//人表示
						{
							// Kind 0 is a resident. One whose HumanGyoretu is -1 gets the status
							// form 10; any other is followed instead.
							if (ObjecSyurui[PointerObjec] == 0) {//オブジェクト
								HumanIndex = ObjecHuman[PointerObjec];
								if (HumanGyoretu[HumanIndex] == -1)
								{//ステータス
									StatusY=0;
									FormTime=0;
									FormTime2=0;
									FormX = 0;
									FormY = 0;
									FormZyuminBack = ModeForm;
									FormPageNow = 0;			//停
									StatusX=1;
									ModeForm = 10;
									
									// Save slot ints[6] records that this explanation has been
									// shown, so it appears only once per save.
									if (apdat_.save_.ints[6]==0)
									{
										apdat_.save_.ints[6]=1;
										AddKaiwa(LT("住民の情報を表示します。|スクロールバーを上下させれば、より詳しい情報も見れます。/また、左ソフトキーの「追跡」を押して追跡することもできます。"),ModeForm);
									}
								}else{//追跡
									// Following runs from the current pointer position toward the
									// object's centre, lifted by its height. HosokuGX is X plus
									// half the width, and HosokuGY is Y plus half the height minus
									// ObjecTakasa.
									HosokuTime=1;
									HosokuSX=PointerX;
									HosokuSY=PointerY;
									HosokuGX=ObjecX[PointerObjec] * 1 + ObjecWX[PointerObjec] / 2;
									HosokuGY=ObjecY[PointerObjec] * 1 + ObjecWY[PointerObjec] / 2 - ObjecTakasa[PointerObjec];
									PointerObjec=PointerObjec;
									PointerMode=2;
									PointerTime=0;
									ModeForm = 0;
									AddMessage(0,0,LT("<0>さんを追跡開始",ZyuminName[HumanZyumin[HumanIndex]]));
								}
							}
							else if (ObjecSyurui[PointerObjec] == 7) {//オブジェクト
								HosokuTime=1;
								HosokuSX=PointerX;
								HosokuSY=PointerY;
								HosokuGX=ObjecX[PointerObjec] * 1 + ObjecWX[PointerObjec] / 2;
								HosokuGY=ObjecY[PointerObjec] * 1 + ObjecWY[PointerObjec] / 2 - ObjecTakasa[PointerObjec];
								PointerObjec=PointerObjec;
								PointerMode=2;
								PointerTime=0;
								ModeForm = 0;
								AddMessage(0,0,"野鳥を追跡開始");
							}
						}
						else if(PointerBill>=0)	//建物
						{
							BillIndex=PointerBill;
							// A castle site (mode 9) only shows an explanation dialog.
							if (KentikuMode[BillKentiku[BillIndex]] == 9)	//城
							{
								AddKaiwa("ここはお城の予定地です。/まだ幕府から建築許可が下りていませんが、領内の石高を上げて町が発展すれば許可が下りるようです。", ModeForm);
							}
							else if (KentikuMode[BillKentiku[BillIndex]] == 1)	//住宅
							{//家持ち
								// A house opens the status of the first enabled resident whose
								// HumanHome is this building. If nobody lives there, no form
								// opens.
								for (int i=0;i<HumanMax;i++)
								{
									if (HumanEnabled[i] > 0 && HumanHome[i] == BillIndex)
									{
										HumanIndex=i;
										StatusY=0;
										FormTime=0;
										FormTime2=0;
										FormX = 0;
										FormY = 0;
										FormZyuminBack = ModeForm;
										FormPageNow = 0;			//停
										StatusX=1;
										ModeForm = 10;
										break;
									}
								}
							}
							else
							{//通常施設
								// Any other facility opens form 11 with the view and status
								// offsets reset.
								FormX = 0;
								FormY = 0;
								StatusX=0;
								StatusY=0;
								ModeForm = 11;
							}
							KeyNext107 = 1;
						}
						else{	//なんでもない
						}
					}
					else if (PointerMode == 1)		//ポインタ表示モード
					{
						// Pointer actions apply only to tiles at least 2 tiles from every map
						// edge.
						if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
						{
							MapDrawFlag = 0;
							
							// Pointer indices 120–129 lay lines of tiles through SimMyRoad with
							// type PointerIndex - 120. The first confirm stores the start tile,
							// which is allowed only where MapTakasa % 20 is 4 or less. The second
							// confirm lays the line.
							if (PointerIndex >= 120 && PointerIndex < 130)	//一般建築物
							{
								if (KentikuStep == 0)
								{
									if (MapTakasa[PointX][PointY] % 20 <= 4)
									{
										KentikuX = PointX;
										KentikuY = PointY;
										KentikuStep++;
										SoundPlay(1, 9);
									}
								}
								else
								{
									// bT marks, by building index, every building within the 49
									// AroundX/AroundY offsets of any tile on the line, so their
									// output can be compared before and after.
									int[] bT = new int[BillEnabled.Length];	//建築計画を立てる
									
									int i;
									int j;

									// The line direction comes from where the pointer sits
									// relative to the start tile's screen point (X*30 - Y*30 + 30,
									// X*15 + Y*15 + 15). Right and above runs toward smaller Y
									// down to KentikuY2; right and below runs toward larger X up
									// to KentikuX2; left and below toward larger Y; left and above
									// toward smaller X. On a tie the first matching branch wins,
									// and if the end lies on the other side the loop runs no
									// times.
									if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										for (i = 0; i <= (KentikuY - KentikuY2); i++)
										{
											for (j=0;j < 49;j++)
											{
												if (KentikuX + AroundX[j] >= 2 && KentikuY - i + AroundY[j] >= 2 && KentikuX + AroundX[j] < MapMaxX - 2 && KentikuY - i + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + AroundX[j]][KentikuY - i + AroundY[j]] == 3)
												{
													bT[MapData[KentikuX + AroundX[j]][KentikuY - i + AroundY[j]]] = 1;
												}
											}
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										for (i = 0; i <= (KentikuX2 - KentikuX); i++)
										{
											for (j=0;j < 49;j++)
											{
												if (KentikuX + i + AroundX[j] >= 2 && KentikuY + AroundY[j] >= 2 && KentikuX + i + AroundX[j] < MapMaxX - 2 && KentikuY + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + i + AroundX[j]][KentikuY + AroundY[j]] == 3)
												{
													bT[MapData[KentikuX + i + AroundX[j]][KentikuY + AroundY[j]]] = 1;
												}
											}
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										for (i = 0; i <= (KentikuY2 - KentikuY); i++)
										{
											for (j=0;j < 49;j++)
											{
												if (KentikuX + AroundX[j] >= 2 && KentikuY + i + AroundY[j] >= 2 && KentikuX + AroundX[j] < MapMaxX - 2 && KentikuY + i + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + AroundX[j]][KentikuY + i + AroundY[j]] == 3)
												{
													bT[MapData[KentikuX + AroundX[j]][KentikuY + i + AroundY[j]]] = 1;
												}
											}
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										for (i = 0; i <= (KentikuX - KentikuX2); i++)
										{
											for (j=0;j < 49;j++)
											{
												if (KentikuX - i + AroundX[j] >= 2 && KentikuY + AroundY[j] >= 2 && KentikuX - i + AroundX[j] < MapMaxX - 2 && KentikuY + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX - i + AroundX[j]][KentikuY + AroundY[j]] == 3)
												{
													bT[MapData[KentikuX - i + AroundX[j]][KentikuY + AroundY[j]]] = 1;
												}
											}
										}
									}
									
									// Records each marked building's current output. Buildings of
									// mode 5 are skipped and keep 0.
									BillZenkaiKokudaka=new short[BillEnabled.Length];
									for (i=0;i<BillMax;i++)
									{
										if (BillEnabled[i] > 0)
										{
											if (bT[i] == 1)
											{
												if (KentikuMode[BillKentiku[i]] != 5)
												{
													BillZenkaiKokudaka[i] = (short)CallBillKokudaka(i);
												}
											}
										}
									}
									
									// Each tile is charged its own cost only when SimMyRoad
									// returns 1. A tile that cannot be afforded is skipped and
									// sets tFlag, so a single message is shown at the end.
									int tFlag=0;
									if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										for (i = 0; i <= (KentikuY - KentikuY2); i++)
										{
											if (Shikin >= KentikuHiyou_(KentikuPointIndex[PointerIndex]))
											{
												if (SimMyRoad(KentikuX, KentikuY - i, PointerIndex - 120, 0) == 1)
												{
													Calcu(-KentikuHiyou_(KentikuPointIndex[PointerIndex]), 3);
												}
											}
											else
											{
												tFlag = 1;
											}
										}
										// Fences are updated in a second pass, after every tile of
										// the line is laid, so each call sees the whole line.
										for (i = 0; i <= (KentikuY - KentikuY2); i++)
										{
											SimFence(KentikuX, KentikuY - i, PointerIndex - 120, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										for (i = 0; i <= (KentikuX2 - KentikuX); i++)
										{
											if (Shikin >= KentikuHiyou_(KentikuPointIndex[PointerIndex]))
											{
												if (SimMyRoad(KentikuX + i, KentikuY, PointerIndex - 120, 0) == 1)
												{
													Calcu(-KentikuHiyou_(KentikuPointIndex[PointerIndex]), 3);
												}
											}
											else
											{
												tFlag = 1;
											}
										}
										for (i = 0; i <= (KentikuX2 - KentikuX); i++)
										{
											SimFence(KentikuX + i, KentikuY, PointerIndex - 120, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
									{
										for (i = 0; i <= (KentikuY2 - KentikuY); i++)
										{
											if (Shikin >= KentikuHiyou_(KentikuPointIndex[PointerIndex]))
											{
												if (SimMyRoad(KentikuX, KentikuY + i, PointerIndex - 120, 0) == 1)
												{
													Calcu(-KentikuHiyou_(KentikuPointIndex[PointerIndex]), 3);
												}
											}
											else
											{
												tFlag = 1;
											}
										}
										for (i = 0; i <= (KentikuY2 - KentikuY); i++)
										{
											SimFence(KentikuX, KentikuY + i, PointerIndex - 120, 0);
										}
									}
									else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
									{
										for (i = 0; i <= (KentikuX - KentikuX2); i++)
										{
											if (Shikin >= KentikuHiyou_(KentikuPointIndex[PointerIndex]))
											{
												if (SimMyRoad(KentikuX - i, KentikuY, PointerIndex - 120, 0) == 1)
												{
													Calcu(-KentikuHiyou_(KentikuPointIndex[PointerIndex]), 3);
												}
											}
											else
											{
												tFlag = 1;
											}
										}
										for (i = 0; i <= (KentikuX - KentikuX2); i++)
										{
											SimFence(KentikuX - i, KentikuY, PointerIndex - 120, 0);
										}
									}
									SenmonMode = 1;
									if (tFlag == 1)
									{
										AddMessage(1,0,"資金が足りません");
									}
									else
									{
										SoundPlay(1, 8);
									}
									KentikuStep = 0;
									
									// Compares the output after the change with the recorded
									// value, and CallFuki shows the signed difference. For
									// example, 12 before and 15 after shows +3; unchanged
									// buildings show nothing.
									for (i=0;i<BillMax;i++)
									{
										if (BillEnabled[i] > 0)
										{
											if (bT[i] == 1)
											{
												if (KentikuMode[BillKentiku[i]] != 5)
												{
													if (CallBillKokudaka(i) > BillZenkaiKokudaka[i])
													{
														CallFuki(3, 0, CallBillKokudaka(i) - BillZenkaiKokudaka[i], 36, BillObjec[i]);
													}
													else if (CallBillKokudaka(i) < BillZenkaiKokudaka[i])
													{
														CallFuki(3, 0, CallBillKokudaka(i) - BillZenkaiKokudaka[i], 36, BillObjec[i]);
													}
												}
											}
										}
									}
								}
							}
							else if (PointerIndex == 2)	//道
							{
								// Pointer index 2 is the road. On a tile with MapIndex 1 and
								// MapTakasa % 20 of 4 or less, the first confirm stores the start.
								// On any other tile, or on the second confirm, SKeika sends
								// control to demolition.
								int	SKeika = 0;
								if (KentikuStep == 0)
								{
									if (MapIndex[PointX][PointY] == 1)
									{
										if (MapTakasa[PointX][PointY] % 20 <= 4)
										{
											KentikuX = PointX;
											KentikuY = PointY;
											KentikuStep++;
											SoundPlay(1, 7);
										}
									}
									else
									{
										SKeika = 1;
									}
								}
								else
								{
									SKeika = 1;
								}
								
								if (SKeika == 1)	//破壊
								{
									// bT holds the result code: 0 charges the demolition cost, and
									// 3 reports a building that cannot be demolished.
									int bT = 0;
									int[] bT2 = new int[BillEnabled.Length];
									
									int i;
									int j;
									int m;
									// With a start point set, the road line between the start and
									// the pointer is removed. Otherwise only the tile under the
									// pointer is handled.
									if (KentikuStep == 1)
									{
										if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											for (i = 0; i <= (KentikuY - KentikuY2); i++)
											{
												for (j=0;j < 49;j++)
												{
													if (KentikuX + AroundX[j] >= 2 && KentikuY - i + AroundY[j] >= 2 && KentikuX + AroundX[j] < MapMaxX - 2 && KentikuY - i + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + AroundX[j]][KentikuY - i + AroundY[j]] == 3)
													{
														bT2[MapData[KentikuX + AroundX[j]][KentikuY - i + AroundY[j]]] = 1;
													}
												}
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											for (i = 0; i <= (KentikuX2 - KentikuX); i++)
											{
												for (j=0;j < 49;j++)
												{
													if (KentikuX + i + AroundX[j] >= 2 && KentikuY + AroundY[j] >= 2 && KentikuX + i + AroundX[j] < MapMaxX - 2 && KentikuY + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + i + AroundX[j]][KentikuY + AroundY[j]] == 3)
													{
														bT2[MapData[KentikuX + i + AroundX[j]][KentikuY + AroundY[j]]] = 1;
													}
												}
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											for (i = 0; i <= (KentikuY2 - KentikuY); i++)
											{
												for (j=0;j < 49;j++)
												{
													if (KentikuX + AroundX[j] >= 2 && KentikuY + i + AroundY[j] >= 2 && KentikuX + AroundX[j] < MapMaxX - 2 && KentikuY + i + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX + AroundX[j]][KentikuY + i + AroundY[j]] == 3)
													{
														bT2[MapData[KentikuX + AroundX[j]][KentikuY + i + AroundY[j]]] = 1;
													}
												}
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											for (i = 0; i <= (KentikuX - KentikuX2); i++)
											{
												for (j=0;j < 49;j++)
												{
													if (KentikuX - i + AroundX[j] >= 2 && KentikuY + AroundY[j] >= 2 && KentikuX - i + AroundX[j] < MapMaxX - 2 && KentikuY + AroundY[j] < MapMaxY - 2 && MapIndex[KentikuX - i + AroundX[j]][KentikuY + AroundY[j]] == 3)
													{
														bT2[MapData[KentikuX - i + AroundX[j]][KentikuY + AroundY[j]]] = 1;
													}
												}
											}
										}
										
										
										BillZenkaiKokudaka=new short[BillEnabled.Length];
										for (i=0;i<BillMax;i++)
										{
											if (BillEnabled[i] > 0)
											{
												if (bT2[i] == 1)
												{
													if (KentikuMode[BillKentiku[i]] != 5)
													{
														BillZenkaiKokudaka[i] = (short)CallBillKokudaka(i);
													}
												}
											}
										}
										
										if(KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											// j holds the start tile's MapData, and only tiles
											// with the same MapData / 20 are removed. For example,
											// a start of 45 matches 52 (both give 2) but not 61
											// (which gives 3).
											j = MapData[KentikuX][KentikuY];
											for (i = 0; i <= (KentikuY - KentikuY2); i++)
											{
												// The cost is read before SimMyRoad removes the
												// tile. It is charged only when SimMyRoad in mode 1
												// returns 2 for a tile with MapIndex 1.
												m = HakaiCost(KentikuX, KentikuY - i);
												if (j / 20 == MapData[KentikuX][KentikuY - i] / 20 && MapIndex[KentikuX][KentikuY - i] == 1 && SimMyRoad(KentikuX, KentikuY - i, 0, 1) == 2)
												{
													Calcu(-m, 3);
												}
											}
											for (i = 0; i <= (KentikuY - KentikuY2); i++)
											{
												SimFence(KentikuX, KentikuY - i, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											j = MapData[KentikuX][KentikuY];
											for (i = 0; i <= (KentikuX2 - KentikuX); i++)
											{
												m = HakaiCost(KentikuX + i, KentikuY);
												if (j / 20 == MapData[KentikuX + i][KentikuY] / 20 && MapIndex[KentikuX + i][KentikuY] == 1 && SimMyRoad(KentikuX + i, KentikuY, 0, 1) == 2)
												{
													Calcu(-m, 3);
												}
											}
											for (i = 0; i <= (KentikuX2 - KentikuX); i++)
											{
												SimFence(KentikuX + i, KentikuY, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
										{
											j = MapData[KentikuX][KentikuY];
											for (i = 0; i <= (KentikuY2 - KentikuY); i++)
											{
												m = HakaiCost(KentikuX, KentikuY + i);
												if (j / 20 == MapData[KentikuX][KentikuY + i] / 20 && MapIndex[KentikuX][KentikuY + i] == 1 && SimMyRoad(KentikuX, KentikuY + i, 0, 1) == 2)
												{
													Calcu(-m, 3);
												}
											}
											for (i = 0; i <= (KentikuY2 - KentikuY); i++)
											{
												SimFence(KentikuX, KentikuY + i, 0, 0);
											}
										}
										else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
										{
											j = MapData[KentikuX][KentikuY];
											for (i = 0; i <= (KentikuX - KentikuX2); i++)
											{
												m = HakaiCost(KentikuX - i, KentikuY);
												if (j / 20 == MapData[KentikuX - i][KentikuY] / 20 && MapIndex[KentikuX - i][KentikuY] == 1 && SimMyRoad(KentikuX - i, KentikuY, 0, 1) == 2)
												{
													Calcu(-m, 3);
												}
											}
											for (i = 0; i <= (KentikuX - KentikuX2); i++)
											{
												SimFence(KentikuX - i, KentikuY, 0, 0);
											}
										}
										SenmonMode = 1;
										// HelpTalk[6] makes the road demolition explanation appear
										// only once.
										if (HelpTalk[6] == 0)
										{
											HelpTalk[6] = 1;
											AddKaiwa("道を破壊します。/道は人が歩くのに必要で、破壊する場所によってはお店や働きに出かけられない危険もあります。/途切れてる場合は改めて敷きなおしましょう!!",ModeForm);
										}
										AddMessage(1,0,"道を破壊しました",1);
										for (i=0;i<BillMax;i++)
										{
											if (BillEnabled[i] > 0)
											{
												if (bT2[i] == 1)
												{
													if (KentikuMode[BillKentiku[i]] != 5)
													{
														if (CallBillKokudaka(i) > BillZenkaiKokudaka[i])
														{
															CallFuki(3, 0, CallBillKokudaka(i) - BillZenkaiKokudaka[i], 36, BillObjec[i]);
														}
														else if (CallBillKokudaka(i) < BillZenkaiKokudaka[i])
														{
															CallFuki(3, 0, CallBillKokudaka(i) - BillZenkaiKokudaka[i], 36, BillObjec[i]);
														}
													}
												}
											}
										}
									}else
									{
										// For single-tile demolition, the cost is taken before the
										// tile changes, because the pond and building steps below
										// alter it.
										int HakaiCost0 = HakaiCost(PointX, PointY);
										PointerBill = -1;
										if (MapIndex[PointX][PointY] == 1)
										{	//何もない
											
										}
										else if (MapIndex[PointX][PointY] == 2)
										{	//池
											// A pond is charged to Calcu category 0, removed with
											// SimMizu mode 1, and its fence is redrawn.
											Calcu(-HakaiCost0, 0);
											SimMizu(KentikuPointIndex[12], PointX, PointY, 1);
											SimFence(PointX, PointY, KentikuPointIndex[12], 1);
											AddMessage(1,0,"池を破壊しました",1);
											SoundPlay(1, 7);
										}
										else if (MapIndex[PointX][PointY] == 3)
										{	//建物
											PointerBill = MapData[PointX][PointY];
											// A castle site (mode 9) and mode 4 cannot be
											// demolished. Setting bT to 3 reports this and skips
											// the charge.
											if (KentikuMode[BillKentiku[PointerBill]] == 9)
											{
												bT = 3;
											}
											else if (KentikuMode[BillKentiku[PointerBill]] == 4)	//遺跡
											{
												bT = 3;
											}
											else
											{
												// Records the output of buildings within the 49
												// offsets of the pointer tile before SimKentiku mode
												// 1 removes the building.
												BillZenkaiKokudaka=new short[BillEnabled.Length];
												for (i=0;i< 49;i++)
												{
													if (PointX + AroundX[i] >= 2 && PointY + AroundY[i] >= 2 && PointX + AroundX[i] < MapMaxX - 2 && PointY + AroundY[i] < MapMaxY - 2 && MapIndex[PointX + AroundX[i]][PointY + AroundY[i]] == 3)
													{
														int kentikuindex=MapData[PointX + AroundX[i]][PointY + AroundY[i]];
														if (KentikuMode[BillKentiku[kentikuindex]] != 5)
														{
															BillZenkaiKokudaka[kentikuindex] = (short)CallBillKokudaka(kentikuindex);
															Print(KentikuName[BillKentiku[kentikuindex]] + " " + BillZenkaiKokudaka[kentikuindex] + string.Empty);
														}
													}
												}
												
												// BombTime, BombKatati, BombX and BombY copy the
												// building's shape and position before SimKentiku
												// removes it.
												BombTime = 1;
												BombKatati = KentikuKatati[BillKentiku[PointerBill]];
												BombX = BillPointX[PointerBill];
												BombY = BillPointY[PointerBill];
												
												AddMessage(1,0,LT("<0>を破壊しました",LT(KentikuName[BillKentiku[PointerBill]])),1);
												
												SimKentiku(0, PointX, PointY, 1, 0, 0);
												
												for (i=0;i< 49;i++)
												{
													if (PointX + AroundX[i] >= 2 && PointY + AroundY[i] >= 2 && PointX + AroundX[i] < MapMaxX - 2 && PointY + AroundY[i] < MapMaxY - 2 && MapIndex[PointX + AroundX[i]][PointY + AroundY[i]] == 3)
													{
														int kentikuindex=MapData[PointX + AroundX[i]][PointY + AroundY[i]];
														Print(KentikuName[BillKentiku[kentikuindex]] + " " + BillZenkaiKokudaka[kentikuindex] + string.Empty);
														if (KentikuMode[BillKentiku[kentikuindex]] != 5)
														{
															if (CallBillKokudaka(kentikuindex) > BillZenkaiKokudaka[kentikuindex])
															{
																CallFuki(3, 0, CallBillKokudaka(kentikuindex) - BillZenkaiKokudaka[kentikuindex], 36, BillObjec[kentikuindex]);
															}
															else if (CallBillKokudaka(kentikuindex) < BillZenkaiKokudaka[kentikuindex])
															{
																CallFuki(3, 0, CallBillKokudaka(kentikuindex) - BillZenkaiKokudaka[kentikuindex], 36, BillObjec[kentikuindex]);
															}
														}
													}
												}
												SoundPlay(1, 7);
											}
											
											if (bT == 0)
											{
												Calcu(-HakaiCost0, 3);
											}
										}
										else
										{
											// Any other tile kind is reset to MapIndex 0 with
											// MapData 1.
											MapIndex[PointX][PointY] = 0;
											MapData[PointX][PointY] = 1;
										}
										
										SenmonMode = 1;
									}
									if (bT == 1)
									{
										AddMessage(1,0,"資金が足りません");
									}
									else if (bT == 3)
									{
										AddMessage(1,0,LT("<0>は破壊できません",LT(KentikuName[BillKentiku[PointerBill]])));
									}
									else
									{
										SoundPlay(1, 7);
									}
									
									// The line start is always cleared, so the next road confirm
									// begins a new line.
									KentikuStep = 0;
								}
							}
							else if (PointerIndex == 12)	//池
							{
								// A pond is charged only on an empty tile whose MapTakasa % 20 is
								// 0. SimMizu and SimFence run on any tile.
								if (MapIndex[PointX][PointY] == 0 && MapTakasa[PointX][PointY] % 20 == 0)
								{
									Calcu(-KentikuHiyou_(KentikuPointIndex[PointerIndex]), 6);
								}
								SimMizu(KentikuPointIndex[12], PointX, PointY, 0);
								SimFence(PointX, PointY, KentikuPointIndex[12], 0);
								SoundPlay(1, 8);
							}
							else if (PointerIndex == 14)	//土地上昇
							{
								// SimTakasa direction 0 raises the tile under the pointer and
								// direction 1 lowers it; no cost is charged here.
								SimTakasa(PointX, PointY, 0, 0);
								AddMessage(0,0,"土地上昇実行");
							}
							else if (PointerIndex == 15)	//土地下降
							{
								SimTakasa(PointX, PointY, 1, 0);
								AddMessage(0,0,"土地下降実行");
							}
							else	//建物
							{
								// The land price covers every tile of the footprint. Shape 1 adds
								// the tile at X-1, shape 2 adds the tile at Y-1, and shape 3 adds
								// all three of a 2x2 block. With each tile priced at 100, shape 3
								// costs 400 in land.
								int TochiNedan=MapNedan(PointX, PointY);
								if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 1)
								{
									TochiNedan+=MapNedan(PointX - 1, PointY);
								}
								else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 2)
								{
									TochiNedan+=MapNedan(PointX, PointY - 1);
								}
								else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
								{
									TochiNedan+=MapNedan(PointX, PointY - 1);
									TochiNedan+=MapNedan(PointX - 1, PointY);
									TochiNedan+=MapNedan(PointX - 1, PointY - 1);
								}
								
								int tFlag = 0;
								
								// CheckBuild gives the placement code. Lack of money overrides it
								// with 1, even if another problem was found.
								tFlag = CheckBuild();
								
								int TotalCost = KentikuHiyou_(KentikuPointIndex[PointerIndex]) + TochiNedan;
								if (TotalCost > Shikin)
								{
									tFlag = 1;
								}
								
								if (tFlag == 1)
								{
									AddMessage(1,0,"資金が足りません");
								}
								else if (tFlag == 2)
								{
									AddMessage(1,0,"地形が適していません");
								}
								else if (tFlag == 3)
								{
									AddMessage(1,0,"下に障害物があります");
								}
								else if (tFlag == 4)
								{
									AddMessage(1,0,"そこには建てられません");
								}
								else if (tFlag == 5)
								{
									AddMessage(1,0,"この施設の最大数に達しています");
								}
								else if (tFlag == 6)
								{
									AddMessage(1,0,"マップの左下か右上のフチに建てられます");
								}
								else if (tFlag == 7)
								{
									AddMessage(1,0,"マップの左上か右下のフチに建てられます");
								}
								else
								{
									int kentikuindex = PointerIndex;
									int i;
									//前回の施設の石高を記録（計算用）-------------------------------
									DebugCode=11500;
									BillZenkaiKokudaka=new short[BillEnabled.Length];
									DebugCode=11501;
									for (i=0;i< 49;i++)
									{
										DebugCode=115020;
										if (PointX + AroundX[i] >= 2 && PointY + AroundY[i] >= 2 && PointX + AroundX[i] < MapMaxX - 2 && PointY + AroundY[i] < MapMaxY - 2 && MapIndex[PointX + AroundX[i]][PointY + AroundY[i]] == 3)
										{
											DebugCode=11502;
											int index = MapData[PointX + AroundX[i]][PointY + AroundY[i]];
											DebugCode=11503;
											DebugCode=11504;
											if (KentikuMode[BillKentiku[index]] != 5)
											{
												DebugCode=11505;
												BillZenkaiKokudaka[index] = (short)CallBillKokudaka(index);
												DebugCode=11506;
											}
										}
									}
									
									DebugCode=11510;
									// SimKentiku returns the new building's index, or a negative
									// value if nothing was built. Money is spent only on success.
									int SimKentikuResult = SimKentiku(kentikuindex, PointX, PointY, 0, 0, KentikuHanten);
									if (SimKentikuResult >= 0)
									{
										// The effect is placed at the tile's screen position minus
										// the camera, raised 15 pixels per height step (MapTakasa
										// / 20).
										TouchEffect tef = view_.AddEffect(3,-CameraX+PointX * 30 - PointY * 30,-CameraY+PointX * 15 + PointY * 15 - MapTakasa[PointX][PointY] / 20 * 15);
										tef.arg_ = new int[]{0,0,BillKentiku[SimKentikuResult]};
										for (i=0;i< 49;i++)
										{
											if (PointX + AroundX[i] >= 2 && PointY + AroundY[i] >= 2 && PointX + AroundX[i] < MapMaxX - 2 && PointY + AroundY[i] < MapMaxY - 2 && MapIndex[PointX + AroundX[i]][PointY + AroundY[i]] == 3)
											{
												int index = MapData[PointX + AroundX[i]][PointY + AroundY[i]];
												Print(KentikuName[BillKentiku[index]] + " " + BillZenkaiKokudaka[index] + string.Empty);
												// The new building itself is left out of the
												// comparison, since it has no recorded earlier
												// output.
												if (index != SimKentikuResult && KentikuMode[BillKentiku[index]] != 5)
												{
													if (CallBillKokudaka(index) > BillZenkaiKokudaka[index])
													{
														CallFuki(3, 0, CallBillKokudaka(index) - BillZenkaiKokudaka[index], 36, BillObjec[index]);
													}
													else if (CallBillKokudaka(index) < BillZenkaiKokudaka[index])
													{
														Print("ダウン");
														CallFuki(3, 0, CallBillKokudaka(index) - BillZenkaiKokudaka[index], 36, BillObjec[index]);
													}
												}
											}
										}

										DebugCode=11510;
										KentikuIndex = KentikuPointIndex[PointerIndex];
										// The full cost, building plus land, is charged once.
										Calcu(-TotalCost, 3);
										SoundPlay(1, 8);
										// This applies when the building type has a limit
										// (KentikuBillMax is 0 or more) and KaishaPListMax for it
										// has reached that limit. Pointer mode then ends and
										// MapDrawFlag is reset.
										if (KentikuBillMax[KentikuIndex] >= 0 && KaishaPListMax[KentikuPoint[KentikuIndex]] >= KentikuBillMax[KentikuIndex])
										{
											PointerMode = 0;
											MapDrawFlag = 0;
										}
									}
								}
							}
						}
					}
					else if (PointerMode == 2)	//追跡
					{
						// While following, confirm opens the status form only for a kind 0 object
						// whose HumanGyoretu is -1.
						HumanIndex = ObjecHuman[PointerObjec];
						if (HumanGyoretu[HumanIndex] == -1 && ObjecSyurui[PointerObjec] == 0)
						{//ステータス
							StatusX=0;
							FormTime=0;
							FormTime2=0;
							FormX = 0;
							FormY = 0;
							FormPageNow = 0;	//停
							FormZyuminBack = ModeForm;
							StatusX=1;
							ModeForm = 10;
						}
					}
					else if (PointerMode == 3)	//タウンページランキング申請
					{
					}
				}
			}
		}
	}
}
