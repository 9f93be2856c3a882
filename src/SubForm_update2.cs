/*
 * Turns keypad input into changes of the shared GameForm state for whichever menu screen
 * GameForm.ModeForm selects, and returns control to the frame loop. Each screen's block moves
 * cursor fields such as StatusX, StatusY, FormX, FormY and FormPageNow, and on confirm fills
 * GameForm.List or KougeiList and switches ModeForm to the next screen. SaveForm is called before
 * the cursors are reset when one screen opens another, and LoadForm is called when a cancel goes
 * back to an earlier screen. The dialogue screen also applies the money, research and follow-up
 * action that were queued with a conversation once its last page is dismissed.
 */
using System.Collections.Generic;
using java.lang;
using bririlin.unity.util;
using bririlin.unity.ui;


namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Runs one input step for the current ModeForm; only the block matching that mode acts.
		/// Every path returns true, except mode 15's quit branch, which returns the result of
		/// RemoveAllForms.
		/// </summary>
		public bool Update2()
		{
			// Resident status screen: page 0 is the resident's own panel, and page 1 is a
			// horizontal pick from GameForm.List that leads on to mode 20.
			if (GameForm.ModeForm == 10) {
				if (GameForm.FormPageNow == 0) {
					// FormY 0 is the top row, where StatusX switches between two actions. StatusY
					// has only the value 0 there, so moving past it hands focus to FormY 1.
					if (GameForm.FormY == 0) {
						// Either horizontal key flips StatusX between 0 and 1.
						if (this.canvas_.CheckKeyRepeat(Canvas.RIGHT) || this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
							GameForm.StatusX++;
							GameForm.StatusX %= 2;
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
							GameForm.StatusY--;
							if (GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
							}
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
							GameForm.StatusY++;
							if (GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
					} else if (GameForm.FormY >= 1) {
						if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
							GameForm.FormY--;
							if (GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
							GameForm.FormY++;
							if (GameForm.FormY > 1) {
								GameForm.FormY = 1;
							}
						}
					}
					// Starts following the resident. The pointer target is the centre of the
					// resident's object: for ObjecX 100 and ObjecWX 40, HosokuGX is 100 + 20 =
					// 120.
					if (this.canvas_.CheckKeyPulse(Canvas.SOFT1)) {
						GameForm.HosokuTime = 1;
						GameForm.HosokuSX = GameForm.PointerX;
						GameForm.HosokuSY = GameForm.PointerY;
						GameForm.HosokuGX = GameForm.ObjecX[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWX[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						GameForm.HosokuGY = GameForm.ObjecY[GameForm.HumanObjec[GameForm.HumanIndex]] * 1 + GameForm.ObjecWY[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						GameForm.PointerObjec = GameForm.HumanObjec[GameForm.HumanIndex];
						GameForm.PointerMode = 2;
						GameForm.PointerTime = 0;
						GameForm.ModeForm = 0;
						GameForm.AddMessage(0, 0, MyFormBase.LT("<0>さんを追跡開始", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
						GameForm.SoftKeyChange();
					}
					if (this.canvas_.CheckKeyPulse(Canvas.SOFT2)) {
						GameForm.ModeForm = 0;
					}
					// Confirm acts only on the top row; on FormY 1 it does nothing here.
					if (this.canvas_.CheckKeyPulse(Canvas.SELECT)) {
						if (GameForm.FormY == 0) {
							if (GameForm.StatusX == 0) {
								// While KaishaPListMax[26] is zero, a conversation opens instead
								// of the job screen, and it returns to the current mode
								// afterwards.
								if (GameForm.KaishaPListMax[26] == 0) {
									GameForm.AddKaiwa("まだお城がないため、|転職は出来ないようです。", GameForm.ModeForm);
								} else {
									// ModeFormBack records this screen so the job screen (mode 27)
									// can return here. The state is saved before the cursor fields
									// below are overwritten.
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.SaveForm(GameForm.ModeForm);
									GameForm.ListMax = 0;
									int i = 0;
									// Jobs 0 to 3 are always offered.
									for (;;) {
										if (i >= 4) {
											break;
										}
										GameForm.List[GameForm.ListMax++] = i;
										i++;
									}
									// Job 4 is added only when all four of the resident's job
									// levels are at least 5.
									if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][0] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][1] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][2] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][3] >= 5) {
										GameForm.List[GameForm.ListMax++] = 4;
									}
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.FormPageNow = 0;
									// Puts the cursor on the resident's current job. If that job
									// is not in the list, StatusY stays 0.
									i = 0;
									for (;;) {
										if (i >= GameForm.ListMax) {
											break;
										}
										if (GameForm.List[i] == GameForm.HumanJobIndex[GameForm.HumanIndex]) {
											GameForm.StatusY = i;
											break;
										}
										i++;
									}
									GameForm.ModeForm = 27;
								}
							} else if (GameForm.StatusX == 1) {
								// Collects every craft item whose KougeiEnabled value is at least
								// 3. An empty result shows a conversation and keeps the current
								// screen.
								GameForm.SaveForm(GameForm.ModeForm);
								GameForm.KougeiListMax = 0;
								int i = 0;
								for (;;) {
									if (i >= GameForm.KougeiMax) {
										break;
									}
									if (GameForm.KougeiEnabled[i] >= 3) {
										GameForm.KougeiList[GameForm.KougeiListMax++] = i;
									}
									i++;
								}
								if (GameForm.KougeiListMax == 0) {
									GameForm.AddKaiwa("使える工芸品を持っていません。", GameForm.ModeForm);
								} else {
									// ItemHuman and ItemBill name the item's target. One of them
									// is always -1; here the target is the resident, and the
									// building flow below sets it the other way round.
									GameForm.ItemHuman = GameForm.HumanIndex;
									GameForm.ItemBill = -1;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.FormPageNow = 1;
									GameForm.ModeForm = 22;
								}
							}
						}
					}
				} else if (GameForm.FormPageNow == 1) {
					if (GameForm.FormY == 0) {
						if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
							GameForm.StatusY--;
							if (GameForm.StatusY < 0) {
								GameForm.StatusY = 0;
							}
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
							GameForm.StatusY++;
							if (GameForm.StatusY > 0) {
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
					} else if (GameForm.FormY >= 1) {
						if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
							GameForm.FormY--;
							if (GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
							GameForm.FormY++;
							if (GameForm.FormY > 1) {
								GameForm.FormY = 1;
							}
						}
					}
					// StatusX wraps around GameForm.List: with ListMax 3, moving on from 2 gives
					// 0, and moving back from 0 gives 2.
					if (this.canvas_.CheckKeyRepeat(Canvas.RIGHT)) {
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1) {
							GameForm.StatusX = 0;
						}
					}
					if (this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
						GameForm.StatusX--;
						if (GameForm.StatusX < 0) {
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					// Cancel returns to the item screen, mode 22, and restores its saved cursors.
					if (this.canvas_.CheckKeyPulse(Canvas.SOFT2)) {
						GameForm.ModeForm = 22;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					if (this.canvas_.CheckKeyPulse(Canvas.SELECT)) {
						// The chosen List entry becomes HumanIndex, and the mode 20 screen is
						// prepared with FormX 1.
						GameForm.HumanIndex = GameForm.List[GameForm.StatusX];
						GameForm.SaveForm(GameForm.ModeForm);
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.EventGraphic = 6;
						GameForm.EventGChange(4, GameForm.EventGraphic);
						GameForm.ChosenHiyou = 0;
						// The research field comes from the selected item's KougeiZairyoKen entry.
						// The points start at 20 and are capped at what the field holds: with
						// KenkyuPoint 12 they become 12.
						GameForm.ChosenKenkyuIndex = GameForm.KougeiZairyoKen[GameForm.KougeiIndex];
						GameForm.ChosenKenkyuPoint = 20;
						if (GameForm.ChosenKenkyuPoint > GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex]) {
							GameForm.ChosenKenkyuPoint = GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex];
						}
						GameForm.FormX = 1;
						GameForm.ModeForm = 20;
					}
				}
				return true;
			}
			// Building detail screen. FormY scrolls from 0 to FormScrollMax - 1 without wrapping.
			if (GameForm.ModeForm == 11) {
				if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
					GameForm.FormY--;
					if (GameForm.FormY < 0) {
						GameForm.FormY = 0;
					}
				}
				if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
					GameForm.FormY++;
					if (GameForm.FormY > GameForm.FormScrollMax - 1) {
						GameForm.FormY = GameForm.FormScrollMax - 1;
					}
				}
				// Opens the rename panel with the current building name. PanelMode stays 2 until
				// the panel's callback runs.
				if (this.canvas_.CheckKeyPulse(Canvas.SOFT1)) {
					GameForm.PanelMode = 2;
					panel.MainPanel mp = new panel.MainPanel("建物の名前", GameForm.BillName[GameForm.BillIndex], 10);
					// The callback redraws all forms and clears PanelMode even when the panel was
					// cancelled. A null name leaves BillName unchanged.
					mp.Show(this.canvas_, delegate(string name) {
						GameForm.ModeFormZenkai = -1;
						this.formMan_.DrawAllForms();
						GameForm.PanelMode = 0;
						if (name == null) {
							return;
						}
						GameForm.BillName[GameForm.BillIndex] = name;
					});
					// Returns at once, so the confirm key is not also handled in the same step.
					return true;
				}
				// Using an item is offered only for buildings whose type has KentikuMode 2, and
				// only from the top scroll row.
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT) && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 2 && GameForm.FormY == 0) {
					GameForm.SaveForm(GameForm.ModeForm);
					GameForm.KougeiListMax = 0;
					int i = 0;
					for (;;) {
						if (i >= GameForm.KougeiMax) {
							break;
						}
						if (GameForm.KougeiEnabled[i] >= 3) {
							GameForm.KougeiList[GameForm.KougeiListMax++] = i;
						}
						i++;
					}
					if (GameForm.KougeiListMax == 0) {
						GameForm.AddKaiwa("使える工芸品を持っていません。", GameForm.ModeForm);
					} else {
						// Marks the building as the item's target; ItemHuman is -1.
						GameForm.ItemHuman = -1;
						GameForm.ItemBill = GameForm.BillIndex;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 1;
						GameForm.ModeForm = 22;
					}
				}
				return true;
			}
			// Scrolling list screen; FormPageNow chooses what GameForm.List holds. Page 0 holds
			// residents, 1 building types, 2 the buildings of one type, 3 the resident ranking and
			// 4 the building ranking.
			if (GameForm.ModeForm == 12) {
				if (GameForm.FormPageNow == 0) {
					// On pages 0 and 1 the horizontal keys toggle FormX between 0 and 1. On page
					// 0, FormX decides what confirm does.
					if (this.canvas_.CheckKeyRepeat(Canvas.RIGHT)) {
						GameForm.FormX++;
						if (GameForm.FormX > 1) {
							GameForm.FormX = 0;
						}
					}
					if (this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
						GameForm.FormX--;
						if (GameForm.FormX < 0) {
							GameForm.FormX = 1;
						}
					}
				}
				if (GameForm.FormPageNow == 1) {
					if (this.canvas_.CheckKeyRepeat(Canvas.RIGHT)) {
						GameForm.FormX++;
						if (GameForm.FormX > 1) {
							GameForm.FormX = 0;
						}
					}
					if (this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
						GameForm.FormX--;
						if (GameForm.FormX < 0) {
							GameForm.FormX = 1;
						}
					}
				}
				// Six rows are visible. StatusY (0–5) is the row inside the window, FormY is the
				// scroll offset, and the entry is List[FormY + StatusY]. Moving up from the very
				// top wraps to the last window: with ListMax 8, FormY becomes 8 - 6 = 2 and
				// StatusY 5, which points at entry 7.
				if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) {
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0) {
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if (GameForm.FormY < 0) {
								GameForm.FormY = 0;
							}
						}
					}
				}
				// Moving down on the bottom row scrolls the window. Passing the last offset
				// (ListMax - 6) wraps back to the top: with ListMax 8, moving down from FormY 2
				// resets both cursors to 0.
				if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 5) {
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 5 - 1) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// Cancel depends on the page. Page 0 closes to the map, page 2 goes back to page
				// 1, pages 3 and 4 go back to the mode 13 menu, and any other page closes.
				if (this.canvas_.CheckKeyPulse(Canvas.SOFT2)) {
					if (GameForm.FormPageNow == 0) {
						// Keeps the page 0 FormX choice in FormZyuminX before the screen closes.
						GameForm.FormZyuminX = GameForm.FormX;
						GameForm.PointerObjec = -1;
						GameForm.ModeForm = 0;
					} else if (GameForm.FormPageNow == 2) {
						// Page 2 replaced GameForm.List with buildings, so the building-type list
						// is rebuilt here before LoadForm restores the page 1 cursors. A type is
						// listed when its KentikuPointMax entry is above zero and its KentikuMode
						// is neither 1 nor 5.
						GameForm.ListMax = 0;
						int i = 0;
						for (;;) {
							if (i >= GameForm.KentikuMax) {
								break;
							}
							if (GameForm.KentikuPointMax[GameForm.KentikuPoint[i]] > 0 && GameForm.KentikuMode[i] != 1 && GameForm.KentikuMode[i] != 5) {
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						GameForm.ModeForm = 12;
						GameForm.LoadForm(GameForm.ModeForm);
					} else if (GameForm.FormPageNow == 3) {
						GameForm.ModeForm = 13;
						GameForm.LoadForm(GameForm.ModeForm);
					} else if (GameForm.FormPageNow == 4) {
						GameForm.ModeForm = 13;
						GameForm.LoadForm(GameForm.ModeForm);
					} else {
						GameForm.ModeForm = 0;
					}
				}
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT)) {
					// The sum can pass ListMax when the list is shorter than the window, for
					// example with StatusY 5 and ListMax 3; confirm is then ignored.
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
						if (GameForm.FormPageNow == 0) {
							GameForm.HumanIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
							// FormX 0 moves the view to the resident's home, and FormX 1 opens the
							// job screen.
							if (GameForm.FormX == 0) {
								GameForm.PointerBill = GameForm.HumanHome[GameForm.HumanIndex];
								GameForm.BillIndex = GameForm.PointerBill;
								GameForm.HosokuTime = 1;
								GameForm.HosokuSX = GameForm.PointerX;
								GameForm.HosokuSY = GameForm.PointerY;
								// Converts tile coordinates to isometric screen coordinates, with
								// height lowering Y by 15 per full 20 units. For BillPointX 3,
								// BillPointY 1 and MapTakasa 40: GX = 90 - 30 + 30 = 90 and GY =
								// 45 + 15 + 17 - 30 = 47.
								GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
								GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
								GameForm.ModeForm = 0;
								GameForm.ModeMenu = 0;
								GameForm.PointerTime = 50;
								GameForm.KeyTime = -999;
								GameForm.AddMessage(0, 0, MyFormBase.LT("<0>さんの家に移動", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
							} else if (GameForm.KaishaPListMax[26] == 0) {
								GameForm.AddKaiwa("まだお城がないため、|転職は出来ないようです。", GameForm.ModeForm);
							} else {
								// ModeFormBack is 0, so leaving the job screen goes to the map
								// instead of back to this list.
								GameForm.ModeFormBack = 0;
								GameForm.SaveForm(GameForm.ModeForm);
								GameForm.ListMax = 0;
								int i = 0;
								for (;;) {
									if (i >= 4) {
										break;
									}
									GameForm.List[GameForm.ListMax++] = i;
									i++;
								}
								if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][0] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][1] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][2] >= 5 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][3] >= 5) {
									GameForm.List[GameForm.ListMax++] = 4;
								}
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormX = 0;
								GameForm.FormY = 0;
								GameForm.FormPageNow = 0;
								i = 0;
								for (;;) {
									if (i >= GameForm.ListMax) {
										break;
									}
									if (GameForm.List[i] == GameForm.HumanJobIndex[GameForm.HumanIndex]) {
										GameForm.StatusY = i;
										break;
									}
									i++;
								}
								GameForm.ModeForm = 27;
							}
						} else if (GameForm.FormPageNow == 1) {
							// Saves page 1's cursors, then replaces List with every enabled
							// building whose BillKentiku equals the chosen type.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.KentikuIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.ListMax = 0;
							int i = 0;
							for (;;) {
								if (i >= GameForm.BillMax) {
									break;
								}
								if (GameForm.BillEnabled[i] > 0 && GameForm.BillKentiku[i] == GameForm.KentikuIndex) {
									GameForm.List[GameForm.ListMax++] = i;
								}
								i++;
							}
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 2;
							GameForm.ModeForm = 12;
						} else if (GameForm.FormPageNow == 2) {
							// The chosen building gets the same isometric jump as the resident's
							// home above.
							GameForm.PointerBill = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.BillIndex = GameForm.PointerBill;
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
							GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
							GameForm.ModeForm = 0;
							GameForm.ModeMenu = 0;
							GameForm.PointerTime = 50;
							GameForm.KeyTime = -999;
							GameForm.AddMessage(0, 0, MyFormBase.LT("<0>へ移動", GameForm.BillName[GameForm.PointerBill]));
						} else if (GameForm.FormPageNow == 3) {
							// Ranking entries are resident indices, so this page jumps to the
							// resident's home.
							GameForm.HumanIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.PointerBill = GameForm.HumanHome[GameForm.HumanIndex];
							GameForm.BillIndex = GameForm.PointerBill;
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
							GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
							GameForm.ModeForm = 0;
							GameForm.ModeMenu = 0;
							GameForm.PointerTime = 50;
							GameForm.KeyTime = -999;
							GameForm.AddMessage(0, 0, MyFormBase.LT("<0>さんの家に移動", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
						} else if (GameForm.FormPageNow == 4) {
							// Building-ranking entries are building indices, so this page jumps
							// straight to the building.
							GameForm.PointerBill = GameForm.List[GameForm.FormY + GameForm.StatusY];
							GameForm.BillIndex = GameForm.PointerBill;
							GameForm.HosokuTime = 1;
							GameForm.HosokuSX = GameForm.PointerX;
							GameForm.HosokuSY = GameForm.PointerY;
							GameForm.HosokuGX = GameForm.BillPointX[GameForm.PointerBill] * 30 - GameForm.BillPointY[GameForm.PointerBill] * 30 + 30;
							GameForm.HosokuGY = GameForm.BillPointX[GameForm.PointerBill] * 15 + GameForm.BillPointY[GameForm.PointerBill] * 15 + 17 - GameForm.MapTakasa[GameForm.BillPointX[GameForm.PointerBill]][GameForm.BillPointY[GameForm.PointerBill]] / 20 * 15;
							GameForm.ModeForm = 0;
							GameForm.ModeMenu = 0;
							GameForm.PointerTime = 50;
							GameForm.KeyTime = -999;
							GameForm.AddMessage(0, 0, MyFormBase.LT("<0>へ移動", GameForm.BillName[GameForm.PointerBill]));
						}
					}
				}
				return true;
			}
			// Ranking menu. With StatusX 0, StatusY wraps over three items. StatusX 2 is a
			// sub-view, and only cancel leaves it.
			if (GameForm.ModeForm == 13) {
				if (GameForm.StatusX < 2) {
					if (GameForm.StatusX == 0) {
						if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
							GameForm.StatusY--;
							if (GameForm.StatusY < 0) {
								GameForm.StatusY = 2;
							}
						}
						if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
							GameForm.StatusY++;
							if (GameForm.StatusY > 2) {
								GameForm.StatusY = 0;
							}
						}
					}
					if (this.canvas_.CheckKeyPulse(Canvas.SOFT2)) {
						GameForm.ModeForm = 0;
					}
					if (this.canvas_.CheckKeyPulse(Canvas.SELECT)) {
						if (GameForm.StatusY == 0) {
							// Item 0 only sets StatusX to 2; no list is built for it.
							GameForm.StatusX = 2;
						} else if (GameForm.StatusY == 1) {
							// Lists enabled residents who have a home (HumanHome >= 0, which keeps
							// the BillKentiku lookup in range) whose building type has KentikuMode
							// 1.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.ListMax = 0;
							int i = 0;
							for (;;) {
								if (i >= GameForm.HumanMax) {
									break;
								}
								if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanHome[i] >= 0) {
									if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[i]]] == 1) {
										GameForm.List[GameForm.ListMax++] = i;
									}
								}
								i++;
							}
							// Insertion sort by CallHumanKokudaka, largest first. The comparison
							// is strict, so equal values keep their order. For example, values [5,
							// 9, 7] become [9, 7, 5].
							i = 0;
							for (;;) {
								if (i >= GameForm.ListMax) {
									break;
								}
								int j = i;
								for (;;) {
									if (j <= 0) {
										break;
									}
									if (GameForm.CallHumanKokudaka(GameForm.List[j]) > GameForm.CallHumanKokudaka(GameForm.List[j - 1])) {
										int swap = GameForm.List[j - 1];
										GameForm.List[j - 1] = GameForm.List[j];
										GameForm.List[j] = swap;
									} else {
										break;
									}
									j--;
								}
								i++;
							}
							// Only the first 10 entries of the sorted list are kept.
							if (GameForm.ListMax > 10) {
								GameForm.ListMax = 10;
							}
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 3;
							GameForm.ModeForm = 12;
						} else if (GameForm.StatusY == 2) {
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.ListMax = 0;
							int i = 0;
							for (;;) {
								if (i >= GameForm.BillMax) {
									break;
								}
								// Lists enabled buildings whose type has a KentikuMode above 0
								// other than 1, 4 or 5.
								if (GameForm.BillEnabled[i] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[i]] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[i]] != 1 && GameForm.KentikuMode[GameForm.BillKentiku[i]] != 4 && GameForm.KentikuMode[GameForm.BillKentiku[i]] != 5) {
									GameForm.List[GameForm.ListMax++] = i;
								}
								i++;
							}
							i = 0;
							for (;;) {
								if (i >= GameForm.ListMax) {
									break;
								}
								int j = i;
								for (;;) {
									if (j <= 0) {
										break;
									}
									// Same descending insertion sort, keyed on BillKokudaka.
									if (GameForm.BillKokudaka[GameForm.List[j]] > GameForm.BillKokudaka[GameForm.List[j - 1]]) {
										int swap = GameForm.List[j - 1];
										GameForm.List[j - 1] = GameForm.List[j];
										GameForm.List[j] = swap;
									} else {
										break;
									}
									j--;
								}
								i++;
							}
							if (GameForm.ListMax > 10) {
								GameForm.ListMax = 10;
							}
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 4;
							GameForm.ModeForm = 12;
						}
					}
				} else if (GameForm.StatusX == 2 && this.canvas_.CheckKeyPulse(Canvas.SOFT2)) {
					GameForm.StatusX = 0;
				}
				return true;
			}
			// Dialogue screen. KaiwaLine holds four lines per page, and KaiwaTime counts how many
			// characters of the current page are shown.
			if (GameForm.ModeForm == 14) {
				// When Config.DEBUG_CMD is set, key state 64 also advances the dialogue.
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT) || bririlin.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)) {
					// A press while the page is still being revealed shows the whole page at once.
					// With line lengths 10, 8, 0 and 0 and KaiwaTime 5, KaiwaTime jumps to 18, and
					// the next press turns the page.
					if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) > GameForm.KaiwaTime) {
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
					} else {
						GameForm.KaiwaTime = 0;
						// The last page index is (KaiwaMax - 1) / 4: nine lines give pages 0 to 2.
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 4) {
							GameForm.KaiwaPage++;
						} else {
							GameForm.KaiwaPage = 0;
							// After the last page the screen returns to KaiwaMoforiForm. Any
							// queued money (through Calcu) and research points are applied once,
							// then cleared.
							GameForm.ModeForm = GameForm.KaiwaMoforiForm;
							GameForm.FormTime = 0;
							if (GameForm.KaiwaNextShikin != 0) {
								GameForm.Calcu(GameForm.KaiwaNextShikin, GameForm.KaiwaNextShikinMode);
							}
							GameForm.KaiwaNextShikin = 0;
							if (GameForm.KaiwaNextKenkyu != 0) {
								GameForm.KenkyuPoint[GameForm.KaiwaNextKenkyuMode] += GameForm.KaiwaNextKenkyu;
							}
							GameForm.KaiwaNextKenkyu = 0;
							if (GameForm.KaiwaNextAction > 0) {
								// The action is copied and cleared before it is handled, so a new
								// KaiwaNextAction set while handling it is kept.
								int action = GameForm.KaiwaNextAction;
								GameForm.KaiwaNextAction = 0;
								// Action 1 shows the traveller's completed goal with its item and
								// the added kokudaka, then switches to mode 25.
								if (action == 1) {
									GameForm.KeyDown[5] = 0;
									GameForm.SoundPlay(1, 3);
									string message = MyFormBase.LT("<0>が|旅の目的を達成しました!!/「<1>」が|お城に献上されました|藩の石高 <2> 増加!!", MyFormBase.LT(GameForm.RyokoName[GameForm.RyokoIndex]) + "\t" + MyFormBase.LT(GameForm.RyokoMemo[GameForm.RyokoIndex][2]) + "\t" + MyFormBase.YEN(string.Empty, GameForm.RyokoAddKokudaka[GameForm.RyokoIndex]));
									GameForm.EventStringCenter = -1;
									GameForm.AddKaiwa(message, 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									GameForm.EventGChange(4, GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								} else if (action == 2) {
									// Actions 2 and 4 queue event 5 for the building type that
									// KentikuPointIndex maps 50 or 26 to.
									GameForm.AddEvent(5, 1, GameForm.KentikuPointIndex[50]);
								} else if (action == 3) {
									// Action 3 sets EventCall[10] and shows an announcement
									// on mode 25.
									GameForm.EventCall[10] = 1;
									GameForm.SoundPlay(1, 3);
									string message = "工芸品の制作が|出来るようになりました!!";
									GameForm.EventStringCenter = -1;
									GameForm.AddKaiwa(message, 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									GameForm.EventGChange(4, GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								} else if (action == 4) {
									GameForm.AddEvent(5, 1, GameForm.KentikuPointIndex[26]);
								} else if (action == 5) {
									// A TownRank[0] of 101 takes the branch with no reward, sound
									// 4 and event graphic 1.
									if (GameForm.TownRank[0] == 101) {
										GameForm.SoundPlay(1, 4);
										GameForm.EventStringCenter = -1;
										string message = "ランキング100位に|見当たりませんでした…|来年に期待しましょう。";
										GameForm.AddKaiwa(message, 0, 0, 14, 3);
										GameForm.EventGraphic = 1;
										GameForm.EventGChange(4, GameForm.EventGraphic);
										GameForm.ModeForm = 25;
									} else {
										GameForm.KeyDown[5] = 0;
										GameForm.SoundPlay(1, 3);
										GameForm.EventStringCenter = -1;
										string message = MyFormBase.LT("全国ランキング <0>位でした!!|", GameForm.TownRank[0]);
										// The reward depends on the rank band: 2000 for rank 1,
										// 1800 for ranks 2–5, 1400 up to 10 and 1300 up to
										// 40. Each of these also gives 40, 30, 25 or 20 research
										// points to one randomly chosen field.
										int reward = 100;
										int[] points = new int[4];
										if (GameForm.TownRank[0] == 1) {
											message += MyFormBase.LT("ついにトップに輝きました!!|城下町も更に発展しそうです");
											reward = 2000;
											points[GameForm.Rndm(4)] = 40;
										} else if (GameForm.TownRank[0] <= 5) {
											message += MyFormBase.LT("なんとトップ 5に入りました!!|もうすぐ 1位ですね");
											reward = 1800;
											points[GameForm.Rndm(4)] = 30;
										} else if (GameForm.TownRank[0] <= 10) {
											message += MyFormBase.LT("全国トップ10に入りました!!|とてもいい調子ですね");
											reward = 1400;
											points[GameForm.Rndm(4)] = 25;
										} else if (GameForm.TownRank[0] <= 40) {
											message += MyFormBase.LT("順調な成長をとげています!!|今後も頑張りましょう");
											reward = 1300;
											points[GameForm.Rndm(4)] = 20;
										} else {
											message += MyFormBase.LT("来年はさらに上位をめざして|がんばりましょう!!");
											// For lower ranks only money is given, 500 + (100 -
											// rank) × 20. Rank 50 gives 500 + 1000 = 1500, and
											// rank 100 gives 500.
											reward = 500 + (100 - GameForm.TownRank[0]) * 20;
										}
										GameForm.AddMessage(0, 0, "幕府からご褒美をもらいました");
										message += MyFormBase.LT("/幕府からご褒美として|");
										if (reward > 0) {
											message += MyFormBase.LT("褒美金\u3000\u3000<0>", MyFormBase.YEN(reward));
										}
										// Each field that received points is credited in
										// KenkyuPoint and named in the message.
										int i = 0;
										for (;;) {
											if (i >= 4) {
												break;
											}
											if (points[i] > 0) {
												message += MyFormBase.LT("|研究ﾎﾟｲﾝﾄ <0>\u3000<1>", MyFormBase.LT(GameForm.KenkyuName[i]) + "\t" + points[i]);
												GameForm.KenkyuPoint[i] += points[i];
											}
											i++;
										}
										// Candidate reward buildings unlock at rank thresholds. A
										// candidate is skipped once its type's KentikuBillMax
										// reaches 99.
										GameForm.TListMax = 0;
										if (GameForm.TownRank[0] <= 74 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[79]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[79];
										}
										if (GameForm.TownRank[0] <= 64 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[65]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[65];
										}
										if (GameForm.TownRank[0] <= 57 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[31]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[31];
										}
										if (GameForm.TownRank[0] <= 42 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[44]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[44];
										}
										if (GameForm.TownRank[0] <= 28 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[71]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[71];
										}
										if (GameForm.TownRank[0] <= 16 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[71]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[71];
										}
										if (GameForm.TownRank[0] <= 1 && GameForm.KentikuBillMax[GameForm.KentikuPointIndex[103]] < 99) {
											GameForm.TList[GameForm.TListMax++] = GameForm.KentikuPointIndex[103];
										}
										// A candidate with a KentikuBillMax of 0 is preferred and
										// gets AddKenP twice. Otherwise one candidate is picked at
										// random and gets it once. No building is named when there
										// are no candidates.
										int building = -1;
										i = 0;
										for (;;) {
											if (i >= GameForm.TListMax) {
												break;
											}
											if (GameForm.KentikuBillMax[GameForm.TList[i]] == 0) {
												building = GameForm.TList[i];
												GameForm.AddKenP(GameForm.KentikuPoint[building]);
												GameForm.AddKenP(GameForm.KentikuPoint[building]);
												break;
											}
											i++;
										}
										if (building < 0 && GameForm.TListMax > 0) {
											building = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
											GameForm.AddKenP(GameForm.KentikuPoint[building]);
										}
										if (building >= 0) {
											message += MyFormBase.LT("|貴重な建物『<0>』", MyFormBase.LT(GameForm.KentikuName[building]));
										}
										message += MyFormBase.LT("|を頂きました!!");
										// The money is not added here; it is queued in
										// EventNextShikin with mode 6 to go along with the new
										// conversation.
										GameForm.EventNextShikin = reward;
										GameForm.EventNextShikinMode = 6;
										GameForm.AddKaiwa(message, 0, 0, 14, 3);
										GameForm.EventGraphic = 0;
										GameForm.EventGChange(4, GameForm.EventGraphic);
										GameForm.ModeForm = 25;
									}
								} else if (action != 6) {
									if (action == 7) {
										GameForm.SoundPlay(1, 3);
										GameForm.EventStringCenter = -1;
										string message = MyFormBase.LT("<0> ご一行が|<1>に到着しました", MyFormBase.LT(GameForm.RyokoName[GameForm.RyokoIndex]) + "\t" + GameForm.TownName);
										GameForm.AddKaiwa(message, 0, 0, 14, 3);
										GameForm.EventGraphic = 0;
										// Action 7 also sets EventActionMode 3 and EventGraphMode
										// 4 for the arrival scene.
										GameForm.EventActionMode = 3;
										GameForm.EventGChange(4, GameForm.EventGraphic);
										GameForm.EventGraphMode = 4;
										GameForm.ModeForm = 25;
									} else if (action == 8) {
										// HelpTalk[8] makes the explanation for action 8 show only
										// once.
										if (GameForm.HelpTalk[8] == 0) {
											GameForm.HelpTalk[8] = 1;
											GameForm.AddKaiwa(MyFormBase.LT("ついに初めての旅行客が<0>にやってきました!!/旅行客はそれぞれ目的を持って旅をしています。/目的が達成されればステキな宝物をもらえる場合があり、今後の動向が楽しみです。", GameForm.TownName), 0);
										}
									} else if (action == 99) {
										// Action 99 closes every form and opens the store page for
										// the package name with its last character removed. The
										// early return skips the cleanup lines below.
										this.formMan_.RemoveAllForms();
										string packageName = IApplication.GetCurrentApp().GetPackageName();
										packageName = StringEx.SubstringJ(packageName, 0, StringEx.Length(packageName) - 1);
										bririlin.unity.ui.Canvas.OpenBrowser("market://details?id=" + packageName);
										return true;
									}
								}
							}
							// Runs after every dialogue end except action 99.
							GameForm.KaiwaNextNews = -1;
							GameForm.KeyTime = -999;
						}
					}
				}
				return true;
			}
			// Yes/No dialog. Either horizontal key toggles YesNoX between 0 and 1.
			if (GameForm.ModeForm == 15) {
				if (this.canvas_.CheckKeyRepeat(Canvas.RIGHT) || this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
					GameForm.YesNoX++;
					if (GameForm.YesNoX > 1) {
						GameForm.YesNoX = 0;
					}
				}
				// The cancel key counts only when ModeCaption is below 150, so from 150 upward the
				// dialog closes only through confirm.
				if ((this.canvas_.CheckKeyPulse(Canvas.SOFT2) && GameForm.ModeCaption < 150) || (this.canvas_.CheckKeyPulse(Canvas.SELECT) || (bririlin.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))) {
					// A Yes (YesNoX 0) on captions from 150 upward runs the caption's action: 150
					// quits by removing all forms, and 153 saves into slot StatusY. Any other
					// answer or caption returns to ModeFormBack.
					if (GameForm.ModeCaption >= 150 && this.canvas_.CheckKeyState(Canvas.SELECT) && GameForm.YesNoX == 0) {
						if (GameForm.ModeCaption == 150) {
							GameForm.Print("終了");
							return this.formMan_.RemoveAllForms();
						}
						if (GameForm.ModeCaption == 153) {
							try {
								GameForm.GamePlaySave(GameForm.StatusY);
							} catch (System.Exception e) {
								if (bririlin.common.cfg.Config.PRINT) Log.Info(e);
							}
						}
					} else {
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.KeyTime = -999;
					}
					// KeyNext107 is set on every exit from the dialog, including after a save.
					GameForm.KeyNext107 = 1;
					return true;
				}
			}
			// Free map scrolling moves GameForm.PointerX and PointerY while keys are held.
			if (GameForm.ModeForm == 16) {
				int step = 30;
				int diagonalStep = 20;
				// Diagonals move 20 in X and 10 in Y, the same 2:1 ratio as the 30 by 15 tile
				// projection, so the pointer follows tile edges. Straight moves are 30.
				if (this.canvas_.CheckKeyState(Canvas.UP) && this.canvas_.CheckKeyState(Canvas.RIGHT)) {
					GameForm.PointerX += diagonalStep / 1;
					GameForm.PointerY -= diagonalStep / 2;
				} else if (this.canvas_.CheckKeyState(Canvas.DOWN) && this.canvas_.CheckKeyState(Canvas.RIGHT)) {
					GameForm.PointerX += diagonalStep / 1;
					GameForm.PointerY += diagonalStep / 2;
				} else if (this.canvas_.CheckKeyState(Canvas.DOWN) && this.canvas_.CheckKeyState(Canvas.LEFT)) {
					GameForm.PointerX -= diagonalStep / 1;
					GameForm.PointerY += diagonalStep / 2;
				} else if (this.canvas_.CheckKeyState(Canvas.UP) && this.canvas_.CheckKeyState(Canvas.LEFT)) {
					GameForm.PointerX -= diagonalStep / 1;
					GameForm.PointerY -= diagonalStep / 2;
				} else if (this.canvas_.CheckKeyState(Canvas.UP)) {
					GameForm.PointerY -= step;
				} else if (this.canvas_.CheckKeyState(Canvas.DOWN)) {
					GameForm.PointerY += step;
				} else if (this.canvas_.CheckKeyState(Canvas.RIGHT)) {
					GameForm.PointerX += step;
				} else if (this.canvas_.CheckKeyState(Canvas.LEFT)) {
					GameForm.PointerX -= step;
				}
				// Either cancel or confirm leaves scrolling and clears MapDrawFlag and KeyPress.
				if (this.canvas_.CheckKeyPulse(Canvas.SOFT2) || this.canvas_.CheckKeyPulse(Canvas.SELECT)) {
					GameForm.MapDrawFlag = 0;
					GameForm.KeyTime = -999;
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
				}
				// Keeps the pointer inside the map's projected bounds. With a 40 by 40 map, X
				// stays within -1110 to 1168 and Y within 0 to 1167.
				if (GameForm.PointerX < -((GameForm.MapMaxY - 2) * 30 - 30)) {
					GameForm.PointerX = -((GameForm.MapMaxY - 2) * 30 - 30);
				}
				if (GameForm.PointerX > (GameForm.MapMaxX - 2) * 30 + 30 - 2) {
					GameForm.PointerX = (GameForm.MapMaxX - 2) * 30 + 30 - 2;
				}
				if (GameForm.PointerY > 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3) {
					GameForm.PointerY = 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3;
				}
				if (GameForm.PointerY < 0) {
					GameForm.PointerY = 0;
				}
				// The camera is updated from the pointer first, then held to the same bounds
				// shifted by half the screen, so the clamped pointer can still sit at the screen
				// centre.
				GameForm.CameraControl();
				if (GameForm.CameraX < -((GameForm.MapMaxY - 2) * 30 - 30) - GameForm.GameWidth / 2) {
					GameForm.CameraX = -((GameForm.MapMaxY - 2) * 30 - 30) - GameForm.GameWidth / 2;
				}
				if (GameForm.CameraX > (GameForm.MapMaxX - 2) * 30 + 30 - 2 - GameForm.GameWidth / 2) {
					GameForm.CameraX = (GameForm.MapMaxX - 2) * 30 + 30 - 2 - GameForm.GameWidth / 2;
				}
				if (GameForm.CameraY > 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3 - GameForm.GameHeight / 2) {
					GameForm.CameraY = 30 * (GameForm.MapMaxX - 1 + GameForm.MapMaxY - 1) / 2 - 3 - GameForm.GameHeight / 2;
				}
				if (GameForm.CameraY < 0 - GameForm.GameHeight / 2) {
					GameForm.CameraY = 0 - GameForm.GameHeight / 2;
				}
				return true;
			}
			// Two-item menu; StatusY wraps between 0 and 1. Cancel or key 65536 closes it, and
			// confirm or key 262144 resets ModeMenu.
			if (GameForm.ModeForm == 17) {
				if (this.canvas_.CheckKeyRepeat(Canvas.UP)) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) {
						GameForm.StatusY = 1;
					}
				}
				if (this.canvas_.CheckKeyRepeat(Canvas.DOWN)) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 1) {
						GameForm.StatusY = 0;
					}
				}
				if (this.canvas_.CheckKeyPulse(Canvas.SOFT2) || this.canvas_.CheckKeyRepeat(Canvas.LEFT)) {
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT) || this.canvas_.CheckKeyRepeat(Canvas.RIGHT)) {
					GameForm.ModeMenu = 0;
				}
				return true;
			}
			// Modes not handled above also return true.
			return true;
		}
	}
}
