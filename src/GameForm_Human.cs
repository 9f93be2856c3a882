/*
 * Manages residents and their map objects, which live in fixed pools of parallel static arrays
 * indexed by slot. AddHuman claims the first free human slot and the first free object slot, links
 * them both ways, and places the resident at its home building. DelHuman first calls BackToHome to
 * reset movement and queue state, then frees the object, clears friendships and marks the resident
 * record available again. AddObjec and NewObjec hand out free object slots, and ObjecMax and
 * HumanMax only ever grow. AddEvent and the AddMessage family write into shared event and message
 * fields, AddKaiwa splits dialogue into pages of lines, and CallHumanKokudaka scores a resident
 * from home and job levels.
 */
using System;
using java.lang;
using bririlin.unity.ui;
using bririlin.unity.util;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Removes a live resident. BackToHome runs first so that building, queue and position
		/// fields are reset before the human slot and its object are released.
		/// </summary>
		public static void DelHuman(int THumanIndex)
		{
			BackToHome(THumanIndex);
			if (form.GameForm.HumanBill[THumanIndex] >= 0)
			{
				if (form.GameForm.HumanLastPX[THumanIndex] != 0 || form.GameForm.HumanLastPY[THumanIndex] != 0)
				{
					// For every other enabled, queue-locked resident at the same building whose
					// queue index is at or past that building's BillInMax, moves it one place
					// forward.
					for (int other = 0; other < form.GameForm.HumanMax; other++)
					{
						if (form.GameForm.HumanEnabled[other] == 1 && other != THumanIndex && form.GameForm.HumanNarabuLock[other] == 1 && form.GameForm.HumanBill[other] == form.GameForm.HumanBill[THumanIndex] && form.GameForm.HumanNarabuIndex[other] >= form.GameForm.BillInMax[form.GameForm.HumanBill[other]])
						{
							form.GameForm.HumanNarabuIndex[other] -= 1;
						}
					}
				}
			}
			// In mode 2 with an enabled building, this decrements that building's BillInNow count.
			// If the count drops below zero, it is clamped to 0 and the resident's name is shown
			// in an error dialog and printed to the log.
			if (form.GameForm.HumanMode[THumanIndex] == 2 && form.GameForm.HumanBill[THumanIndex] >= 0 && form.GameForm.BillEnabled[form.GameForm.HumanBill[THumanIndex]] > 0)
			{
				form.GameForm.BillInNow[form.GameForm.HumanBill[THumanIndex]] -= 1;
				if (form.GameForm.BillInNow[form.GameForm.HumanBill[THumanIndex]] < 0)
				{
					form.GameForm.BillInNow[form.GameForm.HumanBill[THumanIndex]] = 0;
					bririlin.unity.ui.Dialog dialog = new bririlin.unity.ui.Dialog(1, "ｴﾗｰ");
					dialog.SetText("DelHumanｴﾗｰ " + form.GameForm.ZyuminName[form.GameForm.HumanZyumin[THumanIndex]]);
					dialog.Show();
					form.GameForm.Print("DelHumanｴﾗｰ " + form.GameForm.ZyuminName[form.GameForm.HumanZyumin[THumanIndex]]);
				}
			}
			// Undoes this resident's share of the building's BillWaitMax at most once, because the
			// flag is cleared before the decrement.
			if (form.GameForm.HumanBillWaitCount[THumanIndex] == 1)
			{
				form.GameForm.HumanBillWaitCount[THumanIndex] = 0;
				form.GameForm.BillWaitMax[form.GameForm.HumanBill[THumanIndex]] -= 1;
			}
			// When the pointer is in mode 2 on a resident-type object (ObjecSyurui 0) owned by
			// this resident, PointerMode falls back to 0 so it does not stay on an object that is
			// about to be freed.
			if (form.GameForm.PointerMode == 2 && form.GameForm.ObjecSyurui[form.GameForm.PointerObjec] == 0)
			{
				if (THumanIndex == form.GameForm.ObjecHuman[form.GameForm.PointerObjec])
				{
					form.GameForm.PointerMode = 0;
				}
			}
			// Frees the linked object slot and breaks its back-link. NewObjec and AddHuman treat
			// ObjecEnabled 0 as free, so the slot can be handed out again.
			form.GameForm.ObjecEnabled[form.GameForm.HumanObjec[THumanIndex]] = 0;
			form.GameForm.ObjecHuman[form.GameForm.HumanObjec[THumanIndex]] = -1;
			// Zeroes every ObjecFukidasi time, index and plus entry of the object, so the next
			// owner of the slot starts with none.
			int index = 0;
			while (index < form.GameForm.ObjecFukidasiTime[form.GameForm.HumanObjec[THumanIndex]].Length)
			{
				form.GameForm.ObjecFukidasiTime[form.GameForm.HumanObjec[THumanIndex]][index] = 0;
				form.GameForm.ObjecFukidasiIndex[form.GameForm.HumanObjec[THumanIndex]][index] = 0;
				form.GameForm.ObjecFukidasiPlus[form.GameForm.HumanObjec[THumanIndex]][index] = 0;
				index++;
			}
			// HumanFriend is a square matrix, so both this resident's row and its column are
			// zeroed to leave no link to the freed slot. CheckFriend then runs on the updated
			// matrix.
			index = 0;
			while (index < form.GameForm.HumanMax)
			{
				form.GameForm.HumanFriend[THumanIndex][index] = 0;
				index++;
			}
			index = 0;
			while (index < form.GameForm.HumanMax)
			{
				form.GameForm.HumanFriend[index][THumanIndex] = 0;
				index++;
			}
			form.GameForm.CheckFriend();
			// Unlinks the resident record and sets ZyuminEnabled to 2, the state AddHuman requires
			// before it will place that record again. AddHuman sets the state to 3 while the
			// record is placed.
			form.GameForm.ZyuminHuman[form.GameForm.HumanZyumin[THumanIndex]] = -1;
			if (form.GameForm.HumanSyurui[THumanIndex] == 0)
			{
				form.GameForm.ZyuminEnabled[form.GameForm.HumanZyumin[THumanIndex]] = 2;
			}
			else
			{
				form.GameForm.ZyuminEnabled[form.GameForm.HumanZyumin[THumanIndex]] = 2;
			}
			// Frees the human slot. HumanMax is not lowered, so it stays a high-water mark, and
			// ObjecRefresh flags the change in the object list.
			form.GameForm.HumanEnabled[THumanIndex] = 0;
			form.GameForm.HumanMode[THumanIndex] = 0;
			form.GameForm.HumanStop[THumanIndex] = 0;
			form.GameForm.ObjecRefresh = 1;
		}
		/// <summary>
		/// Returns resident t to an idle state standing at its home building and clears its
		/// building, car, meeting and queue fields. HumanHome[t] must be a valid building index,
		/// because it is used as an array index below.
		/// </summary>
		public static void BackToHome(int t)
		{
			if (form.GameForm.HumanZyumin[t] >= 0)
			{
				form.GameForm.Print(form.GameForm.ZyuminName[form.GameForm.HumanZyumin[t]] + " 強制送還");
			}
			// Called while HumanBill[t] still holds the current building. The next line then
			// clears it to -1.
			form.GameForm.CallHumanNarabuUp(t);
			form.GameForm.HumanBill[t] = -1;
			form.GameForm.HumanBillMode[t] = 0;
			form.GameForm.HumanBillData[t] = 0;
			form.GameForm.HumanMode[t] = 0;
			form.GameForm.HumanTime[t] = 0;
			form.GameForm.HumanFish[t] = 0;
			form.GameForm.HumanActionMode[t] = 0;
			form.GameForm.HumanActionTime[t] = 0;
			// Places the resident at the centre of the home's BillPoint cell: cell × 600 + 300.
			// For example, BillPointX 5 gives 5 × 60 × 10 + 300 = 3300. The result is cast to
			// short, so it stays in range only for cells up to 54 (54 × 600 + 300 = 32700).
			form.GameForm.HumanX[t] = (short)(form.GameForm.BillPointX[form.GameForm.HumanHome[t]] * 60 * 10 + 300);
			form.GameForm.HumanY[t] = (short)(form.GameForm.BillPointY[form.GameForm.HumanHome[t]] * 60 * 10 + 300);
			form.GameForm.HumanLastPX[t] = 0;
			form.GameForm.HumanLastPY[t] = 0;
			form.GameForm.HumanZX[t] = 0;
			form.GameForm.HumanZY[t] = 0;
			form.GameForm.HumanKigae[t] = 0;
			form.GameForm.HumanStop[t] = 0;
			form.GameForm.HumanGoMeet[t] = -1;
			form.GameForm.HumanMeetHost[t] = 0;
			form.GameForm.HumanMeetWait[t] = 0;
			form.GameForm.HumanBackTime[t] = 0;
			form.GameForm.HumanCarIndex[t] = 0;
			form.GameForm.HumanCarYoyaku[t] = 0;
			form.GameForm.HumanCarCount[t] = 0;
			form.GameForm.HumanChangeTime[t] = 0;
			form.GameForm.HumanChangeCar[t] = 0;
			form.GameForm.HumanBillMax[t] = 0;
			form.GameForm.HumanWalkLong[t] = 0;
			form.GameForm.HumanNarabuIndex[t] = 0;
			form.GameForm.HumanBillWaitCount[t] = 0;
			form.GameForm.HumanNarabuNon[t] = 0;
			form.GameForm.HumanNextFuki[t] = 0;
			form.GameForm.HumanNextBill[t] = -1;
			form.GameForm.HumanRoadCancel[t] = 0;
			form.GameForm.HumanStatus[t] = 0;
			// Only hides the object and zeroes its ObjecTakasa. The object stays enabled and
			// linked to the resident.
			form.GameForm.ObjecVisible[form.GameForm.HumanObjec[t]] = 0;
			form.GameForm.ObjecTakasa[form.GameForm.HumanObjec[t]] = 0;
		}
		/// <summary>
		/// Claims the first free object slot through NewObjec and fills its fields, narrowing each
		/// int argument to short or sbyte. If the pool is full, it returns -1 and changes nothing.
		/// </summary>
		public static int AddObjec(int x, int y, int cx, int cy, int wx, int wy, int sy, int kentiku, int syurui, int tx, int ty, int visible)
		{
			int objec = form.GameForm.NewObjec();
			if (objec >= 0)
			{
				form.GameForm.ObjecEnabled[objec] = 1;
				form.GameForm.ObjecVisible[objec] = (sbyte)visible;
				form.GameForm.ObjecKentiku[objec] = (short)kentiku;
				form.GameForm.ObjecSyurui[objec] = (sbyte)syurui;
				form.GameForm.ObjecX[objec] = (short)x;
				form.GameForm.ObjecY[objec] = (short)y;
				form.GameForm.ObjecTX[objec] = (short)tx;
				form.GameForm.ObjecTY[objec] = (short)ty;
				form.GameForm.ObjecWX[objec] = (short)wx;
				form.GameForm.ObjecWY[objec] = (short)wy;
				form.GameForm.ObjecSY[objec] = (short)sy;
				form.GameForm.ObjecCX[objec] = (short)cx;
				form.GameForm.ObjecCY[objec] = (short)cy;
				// Keeps ObjecMax one past the highest slot ever used. For example, filling slot 7
				// while ObjecMax is 5 raises it to 8.
				if (form.GameForm.ObjecMax <= objec)
				{
					form.GameForm.ObjecMax = objec + 1;
				}
				form.GameForm.ObjecRefresh = 1;
			}
			return objec;
		}
		/// <summary>
		/// Places the resident record found at point TZyuminPoint into a free human slot and
		/// returns that slot index, or -1 on failure. A THomeBill of 0 or more is accepted only if
		/// that building is enabled. A negative THomeBill only satisfies the home check: HumanHome
		/// then stays -1 and no position is set.
		/// </summary>
		public static int AddHuman(int TZyuminPoint, int TSyurui, int THomeBill)
		{
			int result = -1;
			int home = -1;
			if (THomeBill >= 0)
			{
				if (form.GameForm.BillEnabled[THomeBill] > 0)
				{
					home = THomeBill;
				}
			}
			else
			{
				home = 1;
			}
			int zyumin = -1;
			if (TZyuminPoint >= 0)
			{
				zyumin = form.GameForm.ZyuminPointIndex[TZyuminPoint];
			}
			// ObjecIndex and HumanIndex are shared static fields. Each scan leaves them holding
			// the first free index, or -1, and they keep those values after the method returns.
			// The human scan is bounded by HumanTime.Length but tests HumanEnabled.
			form.GameForm.ObjecIndex = -1;
			for (int i = 0; i < form.GameForm.ObjecEnabled.Length; i++)
			{
				if (form.GameForm.ObjecEnabled[i] == 0)
				{
					form.GameForm.ObjecIndex = i;
					break;
				}
			}
			form.GameForm.HumanIndex = -1;
			for (int i = 0; i < form.GameForm.HumanTime.Length; i++)
			{
				if (form.GameForm.HumanEnabled[i] == 0)
				{
					form.GameForm.HumanIndex = i;
					break;
				}
			}
			// The resident is placed only when the record is in state 2 or no record was given,
			// and a free object slot, a free human slot and a home all exist. Otherwise no slot is
			// marked as used, a failure line is printed and -1 is returned.
			if ((zyumin >= 0 && form.GameForm.ZyuminEnabled[zyumin] == 2) || zyumin == -1)
			{
				if (form.GameForm.ObjecIndex >= 0 && form.GameForm.HumanIndex >= 0 && home >= 0)
				{
					if (zyumin >= 0)
					{
						// State 3 marks the record as placed. The record and the slot are linked
						// both ways, so DelHuman can reverse the link.
						form.GameForm.ZyuminEnabled[zyumin] = 3;
						form.GameForm.HumanZyumin[form.GameForm.HumanIndex] = (sbyte)zyumin;
						form.GameForm.ZyuminHuman[zyumin] = (sbyte)form.GameForm.HumanIndex;
					}
					form.GameForm.HumanEnabled[form.GameForm.HumanIndex] = 1;
					form.GameForm.HumanSyurui[form.GameForm.HumanIndex] = (sbyte)TSyurui;
					form.GameForm.HumanStop[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanGoMeet[form.GameForm.HumanIndex] = -1;
					form.GameForm.HumanMeetHost[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanMeetWait[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNextFuki[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNextBill[form.GameForm.HumanIndex] = -1;
					form.GameForm.HumanStatus[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanBillMax[form.GameForm.HumanIndex] = 1;
					form.GameForm.HumanBill[form.GameForm.HumanIndex] = -1;
					form.GameForm.HumanBillMode[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanBillData[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanTempAnime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanGyoretu[form.GameForm.HumanIndex] = -1;
					form.GameForm.HumanGoTime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanTime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanCarIndex[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanCarYoyaku[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanCarCount[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanChangeTime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanChangeCar[form.GameForm.HumanIndex] = 0;
					// Every HumanHaveCar entry is cleared, and then entry 0 is set to 12.
					for (int i = 0; i < form.GameForm.HumanHaveCar[form.GameForm.HumanIndex].Length; i++)
					{
						form.GameForm.HumanHaveCar[form.GameForm.HumanIndex][i] = 0;
					}
					form.GameForm.HumanHaveCar[form.GameForm.HumanIndex][0] = 12;
					form.GameForm.HumanFish[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanActionMode[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanActionTime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanHeartIndex[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanHeartTime[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanGoalLong[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanFireNow[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanZX[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanZY[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanDegree[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanWalkLong[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuIndex[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanTanka[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanChokin[form.GameForm.HumanIndex] = 15;
					// Copies the job from the record, and raises that job's level from 0 to 1 so
					// the current job always has at least level 1.
					if (zyumin >= 0)
					{
						form.GameForm.HumanJobIndex[form.GameForm.HumanIndex] = form.GameForm.ZyuminJobIndex[form.GameForm.HumanZyumin[form.GameForm.HumanIndex]];
					}
					form.GameForm.HumanJobKeiken[form.GameForm.HumanIndex] = 0;
					if (zyumin >= 0 && form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[form.GameForm.HumanIndex]][form.GameForm.HumanJobIndex[form.GameForm.HumanIndex]] == 0)
					{
						form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[form.GameForm.HumanIndex]][form.GameForm.HumanJobIndex[form.GameForm.HumanIndex]] = 1;
					}
					form.GameForm.HumanBillWaitCount[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuNon[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanRoadCancel[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanPNow[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuLock[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuIndex[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuDirec[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanNarabuNon[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanLastPX[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanLastPY[form.GameForm.HumanIndex] = 0;
					for (int i = 0; i < form.GameForm.HumanMax; i++)
					{
						form.GameForm.HumanFriend[form.GameForm.HumanIndex][i] = 0;
					}
					if (zyumin >= 0)
					{
						form.GameForm.HumanFace[form.GameForm.HumanIndex] = form.GameForm.ZyuminFace[form.GameForm.HumanZyumin[form.GameForm.HumanIndex]];
					}
					form.GameForm.HumanKigae[form.GameForm.HumanIndex] = 0;
					form.GameForm.HumanHome[form.GameForm.HumanIndex] = -1;
					// The spawn position uses the same cell-centre formula as BackToHome. It is
					// set only when a real home building was passed.
					if (THomeBill >= 0 && home >= 0)
					{
						form.GameForm.HumanHome[form.GameForm.HumanIndex] = (short)THomeBill;
						form.GameForm.HumanX[form.GameForm.HumanIndex] = (short)(form.GameForm.BillPointX[form.GameForm.HumanHome[form.GameForm.HumanIndex]] * 60 * 10 + 300);
						form.GameForm.HumanY[form.GameForm.HumanIndex] = (short)(form.GameForm.BillPointY[form.GameForm.HumanHome[form.GameForm.HumanIndex]] * 60 * 10 + 300);
					}
					// Two-way link between the human and its object. DelHuman and BackToHome reach
					// the object through HumanObjec.
					form.GameForm.HumanObjec[form.GameForm.HumanIndex] = (short)form.GameForm.ObjecIndex;
					form.GameForm.ObjecHuman[form.GameForm.ObjecIndex] = (short)form.GameForm.HumanIndex;
					// These per-slot rows are cleared using the length of row 0, which relies on
					// every row having the same length.
					for (int i = 0; i < form.GameForm.HumanByte[0].Length; i++)
					{
						form.GameForm.HumanByte[form.GameForm.HumanIndex][i] = 0;
					}
					for (int i = 0; i < form.GameForm.HumanData[0].Length; i++)
					{
						form.GameForm.HumanData[form.GameForm.HumanIndex][i] = 0;
					}
					for (int i = 0; i < form.GameForm.HumanDayAction[0].Length; i++)
					{
						form.GameForm.HumanDayAction[form.GameForm.HumanIndex][i] = 0;
					}
					// Claims the object as an invisible resident-type object (ObjecSyurui 0) with
					// ObjecSY 28. The object keeps this state until BackToHome or other code
					// changes it.
					form.GameForm.ObjecEnabled[form.GameForm.ObjecIndex] = 1;
					form.GameForm.ObjecTakasa[form.GameForm.ObjecIndex] = 0;
					form.GameForm.ObjecSY[form.GameForm.ObjecIndex] = 28;
					form.GameForm.ObjecSyurui[form.GameForm.ObjecIndex] = 0;
					form.GameForm.ObjecVisible[form.GameForm.ObjecIndex] = 0;
					if (form.GameForm.ObjecIndex + 1 > form.GameForm.ObjecMax)
					{
						form.GameForm.ObjecMax = form.GameForm.ObjecIndex + 1;
					}
					form.GameForm.ObjecRefresh = 1;
					result = form.GameForm.HumanIndex;
					form.GameForm.Print((zyumin >= 0 ? form.GameForm.ZyuminName[zyumin] : string.Empty) + " 追加成功");
					// HumanMax grows as a high-water mark and is used as the loop bound over human
					// slots, including the friendship loops.
					if (form.GameForm.HumanIndex + 1 > form.GameForm.HumanMax)
					{
						form.GameForm.HumanMax = form.GameForm.HumanIndex + 1;
					}
					return result;
				}
			}
			form.GameForm.Print((zyumin >= 0 ? form.GameForm.ZyuminName[zyumin] : string.Empty) + " 追加失敗");
			return result;
		}
		/// <summary>
		/// Stores the event in the first slot whose EventMode is 0, since 0 marks an empty slot. If
		/// every slot is taken, the event is silently dropped.
		/// </summary>
		public static void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
		{
			for (int i = 0; i < form.GameForm.EventMode.Length; i++)
			{
				if (form.GameForm.EventMode[i] == 0)
				{
					form.GameForm.EventMode[i] = (short)T_Mode;
					form.GameForm.EventTemp[i] = T_Temp;
					form.GameForm.EventTemp2[i] = T_Temp2;
					break;
				}
			}
		}
		/// <summary>
		/// The shorter overloads default TNoSound to 0 and TTime to 50.
		/// </summary>
		public static void AddMessage(int TColor, int TIcon, string TText)
		{
			form.GameForm.AddMessage(TColor, TIcon, TText, 0, 50);
		}
		public static void AddMessage(int TColor, int TIcon, string TText, int TNoSound)
		{
			form.GameForm.AddMessage(TColor, TIcon, TText, TNoSound, 50);
		}
		/// <summary>
		/// A single current message is held, with no queue. Each call overwrites the previous one
		/// and resets MessageAnime and MessageMode so the display restarts.
		/// </summary>
		public static void AddMessage(int TColor, int TIcon, string TText, int TNoSound, int TTime)
		{
			form.GameForm.MessageAnime = 0;
			form.GameForm.MessageTime = TTime;
			form.GameForm.MessageMode = 0;
			form.GameForm.MessageColor = TColor;
			form.GameForm.MessageIcon = TIcon;
			form.GameForm.MessageText = TText;
			form.GameForm.MessageNoSound = TNoSound;
		}
		/// <summary>
		/// The shorter overloads default TNoSound to 0 and TTime to 60.
		/// </summary>
		public static void AddMessageWait(int TColor, int TIcon, string TText)
		{
			form.GameForm.AddMessageWait(TColor, TIcon, TText, 0, 60);
		}
		public static void AddMessageWait(int TColor, int TIcon, string TText, int TNoSound)
		{
			form.GameForm.AddMessageWait(TColor, TIcon, TText, TNoSound, 60);
		}
		public static void AddMessageWait(int TColor, int TIcon, string TText, int TNoSound, int TTime)
		{
			// MessageWaitAnime restarts only when no wait message is active (MessageWaitTime 0).
			// Replacing an active wait message swaps its text and timer but keeps the animation
			// running.
			if (form.GameForm.MessageWaitTime == 0)
			{
				form.GameForm.MessageWaitAnime = 0;
			}
			form.GameForm.MessageWaitTime = TTime;
			form.GameForm.MessageWaitMode = 0;
			form.GameForm.MessageWaitColor = TColor;
			form.GameForm.MessageWaitIcon = TIcon;
			form.GameForm.MessageWaitText = TText;
			form.GameForm.MessageWaitNoSound = TNoSound;
		}
		/// <summary>
		/// Defaults: window on, width 14, height 4. The name "-2" is replaced below by a fixed
		/// caption, and both face and body graphics are -2.
		/// </summary>
		public static void AddKaiwa(string TK, int TModori)
		{
			form.GameForm.AddKaiwa(TK, TModori, 1, 14, 4, "-2", -2, -2);
		}
		/// <summary>
		/// No name, and face and body graphics set to -1.
		/// </summary>
		public static void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
		{
			form.GameForm.AddKaiwa(TK, TModori, TWindow, TWidth, THeight, string.Empty, -1, -1);
		}
		/// <summary>
		/// Splits TK, after it passes through LT, into KaiwaLine entries measured against the
		/// current font. Pages are THeight lines long and the width limit is TWidth × 12 pixels, so
		/// width 14 allows 168. Display starts at page 0, TModori is stored, and ModeForm becomes
		/// 14 when TWindow is 1.
		/// </summary>
		public static void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
		{
			bririlin.unity.ui.Canvas instance = bririlin.unity.ui.Canvas.GetInstance();
			bririlin.unity.ui.Graphics graphics = instance.BeginPaint();
			bririlin.unity.ui.Font font = graphics.GetFont(null);
			TK = form.MyFormBase.LT(TK);
			form.GameForm.KaiwaMax = 0;
			form.GameForm.KeyPress = 0;
			form.GameForm.KaiwaNextNews = -1;
			form.GameForm.KaiwaName = TName;
			if (form.GameForm.KaiwaName.Equals("-2"))
			{
				form.GameForm.KaiwaName = "事情通の おひしょ";
			}
			form.GameForm.KaiwaFaceG = TFaceG;
			form.GameForm.KaiwaBodyG = TBodyG;
			// The buffer is fixed at 80 entries. The text lines, any padding and the THeight
			// trailing blanks must all fit within it, or an index error occurs.
			form.GameForm.KaiwaLine = new string[80];
			int done = 0;
			int pos = 0;
			int i = 0;
			int lastSpace = 0;
			int wordWrap = 0;
			// Breaks at spaces only when the language is not Jp and the text contains a space.
			// Otherwise lines are cut at any character.
			if (!form.MyFormBase.Jp() && TK.IndexOf(" ") >= 0)
			{
				wordWrap = 1;
			}
			// i marks the start of the current line, and SubstringJ(TK, i, pos) is the text
			// scanned so far. At the end of the text, the remainder becomes the last line, which
			// is empty if the text ended with a marker.
			while (done == 0)
			{
				if (pos >= global::java.lang.StringEx.Length(TK))
				{
					form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
					done = 1;
				}
				else
				{
					if (wordWrap == 1 && global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals(" "))
					{
						lastSpace = pos;
					}
					// A '|' ends the line without being kept, and the next line starts after it.
					if (global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("|"))
					{
						form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
						i = pos + 1;
						lastSpace = 0;
					}
					else if (global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("/"))
					{
						form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
						if (form.GameForm.KaiwaMax % THeight != 0)
						{
							int padding = THeight - form.GameForm.KaiwaMax % THeight;
							for (int j = 0; j < padding; j++)
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = string.Empty;
							}
						}
						i = pos + 1;
						lastSpace = 0;
					}
					else if (font.StringWidth(global::java.lang.StringEx.SubstringJ(TK, i, pos)) >= TWidth * 12)
					{
						if (font.StringWidth(global::java.lang.StringEx.SubstringJ(TK, i, pos)) > TWidth * 12)
						{
							if (wordWrap == 1 && lastSpace > 0 && i != 0)
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, lastSpace);
								i = lastSpace + 1;
								lastSpace = 0;
							}
							else
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos - 1);
								i = pos - 1;
								lastSpace = 0;
							}
						}
						else if (wordWrap == 1 && lastSpace > 0 && i != 0)
						{
							form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, lastSpace);
							i = lastSpace + 1;
							lastSpace = 0;
						}
						else
						{
							form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
							i = pos;
							lastSpace = 0;
						}
					}
				}
				pos++;
			}
			// THeight blank entries follow the last line, so a final partial page reads empty
			// lines past the text.
			for (pos = 0; pos < THeight; pos++)
			{
				form.GameForm.KaiwaLine[form.GameForm.KaiwaMax + pos] = string.Empty;
			}
			form.GameForm.KaiwaPage = 0;
			form.GameForm.KaiwaMoforiForm = TModori;
			if (TWindow == 1)
			{
				form.GameForm.ModeForm = 14;
			}
		}
		/// <summary>
		/// Splits the text the same way as AddKaiwa, with these differences. The font comes from
		/// GetGraphicsInstance instead of BeginPaint. Word wrap depends only on the language being
		/// non-Jp, and the first line may also break at a space. lastSpace is cleared only when a
		/// line is broken at a space.
		/// </summary>
		public static void AddKaiwa_Ryokyaku(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
		{
			bririlin.unity.ui.Canvas instance = bririlin.unity.ui.Canvas.GetInstance();
			bririlin.unity.ui.Graphics graphicsInstance = instance.GetGraphicsInstance();
			bririlin.unity.ui.Font font = graphicsInstance.GetFont(null);
			TK = form.MyFormBase.LT(TK);
			form.GameForm.KaiwaMax = 0;
			form.GameForm.KeyPress = 0;
			form.GameForm.KaiwaNextNews = -1;
			form.GameForm.KaiwaName = TName;
			if (form.GameForm.KaiwaName.Equals("-2"))
			{
				form.GameForm.KaiwaName = "事情通の おひしょ";
			}
			form.GameForm.KaiwaFaceG = TFaceG;
			form.GameForm.KaiwaBodyG = TBodyG;
			form.GameForm.KaiwaLine = new string[80];
			int done = 0;
			int pos = 0;
			int i = 0;
			int lastSpace = 0;
			while (done == 0)
			{
				if (pos >= global::java.lang.StringEx.Length(TK))
				{
					form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
					done = 1;
				}
				else
				{
					if (!form.MyFormBase.Jp() && global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals(" "))
					{
						lastSpace = pos;
					}
					if (global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("|"))
					{
						form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
						i = pos + 1;
					}
					else if (global::java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("/"))
					{
						form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
						if (form.GameForm.KaiwaMax % THeight != 0)
						{
							int padding = THeight - form.GameForm.KaiwaMax % THeight;
							for (int j = 0; j < padding; j++)
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = string.Empty;
							}
						}
						i = pos + 1;
					}
					else if (font.StringWidth(global::java.lang.StringEx.SubstringJ(TK, i, pos)) >= TWidth * 12)
					{
						if (font.StringWidth(global::java.lang.StringEx.SubstringJ(TK, i, pos)) > TWidth * 12)
						{
							if (!form.MyFormBase.Jp() && lastSpace > 0)
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, lastSpace);
								i = lastSpace + 1;
								lastSpace = 0;
							}
							else
							{
								form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos - 1);
								i = pos - 1;
							}
						}
						else if (!form.MyFormBase.Jp() && lastSpace > 0)
						{
							form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, lastSpace);
							i = lastSpace + 1;
							lastSpace = 0;
						}
						else
						{
							form.GameForm.KaiwaLine[form.GameForm.KaiwaMax++] = global::java.lang.StringEx.SubstringJ(TK, i, pos);
							i = pos;
						}
					}
				}
				pos++;
			}
			for (pos = 0; pos < THeight; pos++)
			{
				form.GameForm.KaiwaLine[form.GameForm.KaiwaMax + pos] = string.Empty;
			}
			form.GameForm.KaiwaPage = 0;
			form.GameForm.KaiwaMoforiForm = TModori;
			if (TWindow == 1)
			{
				form.GameForm.ModeForm = 14;
			}
		}
		/// <summary>
		/// Returns the first index with ObjecEnabled 0, or -1. It does not claim the slot, so the
		/// caller must set ObjecEnabled before calling again, or the same index comes back.
		/// </summary>
		public static int NewObjec()
		{
			int result = -1;
			for (int i = 0; i < form.GameForm.ObjecEnabled.Length; i++)
			{
				if (form.GameForm.ObjecEnabled[i] == 0)
				{
					result = i;
					break;
				}
			}
			return result;
		}
		public static int MapNedan(int TX, int TY)
		{
			int nedan = 0;
			int rate = 100;
			nedan = nedan * rate / 100;
			return nedan;
		}
		/// <summary>
		/// Adds the home building's CallBillKokudaka to job levels 0 to 4 weighted 5, 6, 2, 10 and
		/// 15. Job 3 then multiplies the total by 1.5 and job 4 by 2, with integer truncation. For
		/// example, home 20 with levels 1, 0, 0, 2, 0 gives 20 + 5 + 20 = 45, and job 3 makes it 45
		/// × 15 / 10 = 67. HumanHome and HumanZyumin must be valid indices.
		/// </summary>
		public static int CallHumanKokudaka(int TIndex)
		{
			int result = 0;
			result += form.GameForm.CallBillKokudaka(form.GameForm.HumanHome[TIndex]);
			result += form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[TIndex]][0] * 5;
			result += form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[TIndex]][1] * 6;
			result += form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[TIndex]][2] * 2;
			result += form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[TIndex]][3] * 10;
			result += form.GameForm.ZyuminJobLevel[form.GameForm.HumanZyumin[TIndex]][4] * 15;
			if (form.GameForm.HumanJobIndex[TIndex] == 3)
			{
				result = result * 15 / 10;
			}
			if (form.GameForm.HumanJobIndex[TIndex] == 4)
			{
				result = result * 20 / 10;
			}
			return result;
		}
	}
}
