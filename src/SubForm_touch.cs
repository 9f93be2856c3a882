/*
 * Turns touch input on the side panel into changes to the shared GameForm state. SetTouchValue
 * reads a packed code whose high 16 bits choose the action. OnTouchEvent sends component 17 to
 * OnTouchCamera, and in ModeForm 1 it also cycles through three tabs. OnTouchCamera keeps
 * touchBuildDrag_ and TDragStart from press to release, so that a drag can be told apart from a
 * click. The select_ and scrollValue_ fields are shared by selection and scrolling, and the
 * visible position is worked out again whenever either one changes.
 */
using main;

namespace form
{
	using TouchView = surface.TouchView;

	public partial class SubForm : MyFormBase
	{
		public override void SetTouchValue(int type, int value)
		{
			// Keeps only the high 16 bits, so 0x20005 becomes 0x20000. Any packed low bits are
			// dropped here, and the handlers use value instead.
			type &= unchecked((int)0xffff0000L);
			switch (type)
			{
			case 0x10000:
				canvas_.KeyClick(1 << value);
				break;
			case 0x20000:
				select_ = value;
				if (type_ == 1)
				{
				}
				else
				{
					if (GameForm.ModeForm == 1)
					{
						GameForm.FormY = 1;
						// In ModeForm 1 the list is a grid two cells wide and scrollValue_ counts
						// rows. For example, select_ 7 with scrollValue_ 2 gives offset 3, so
						// StatusX is 1 and StatusY is 1.
						GameForm.StatusX = (select_ - scrollValue_ * 2) % 2;
						GameForm.StatusY = (select_ - scrollValue_ * 2) / 2;
						GameForm.FormPageNow = scrollValue_;
					}
					else
					{
						// In other modes the list has one column. StatusY is the row inside the
						// visible window and FormY is the scroll offset.
						GameForm.StatusY = select_ - scrollValue_;
						GameForm.FormY = scrollValue_;
					}
				}
				break;
			case 0xc0000:
				GameForm.MenuSubY = value;
				GameForm.MenuSubTime = 0;
				GameForm.ModeForm = 0;
				break;
			case 0xd0000:
				GameForm.YesNoX = value;
				break;
			case 0xe0000:
				GameForm.EventYesNo = value;
				break;

			case 0xf0000:
				GameForm.StatusX = value;
				break;
			// Uses the same position maths as selection, so the highlighted cell stays on the same
			// item while the list scrolls.
			case 0x40000:
				scrollValue_ = value;
				if (GameForm.ModeForm == 1)
				{
					GameForm.FormY = 1;
					GameForm.StatusX = (select_ - scrollValue_ * 2) % 2;
					GameForm.StatusY = (select_ - scrollValue_ * 2) / 2;
					GameForm.FormPageNow = scrollValue_;
				}
				else
				{
					GameForm.StatusY = select_ - scrollValue_;
					GameForm.FormY = scrollValue_;
				}
				break;
			case 0x50000:
				GameForm.FormX = value;
				break;
			case 0x1a0000:
				// This code is consumed on purpose and is not passed on to the base class.
				break;

			default:
				base.SetTouchValue(type, value);
				break;
			}
		}

		public override bool OnTouchEvent(TouchEvent e)
		{
			TouchComponent c = e.component;

			if (e.component.id == 17)
			{
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			if (GameForm.ModeForm == 1)
			{
				bool b = true;

				int i = 0;

				switch (c.id)
				{
				case 3:
					// Only tab components, whose value carries 0x50000 in the high bits, change
					// the tab. The low bits give the tab index, and i is the distance from the
					// current tab.
					if ((c.value & unchecked((int)0xffff0000L)) != 0x50000)
					{
						break;
					}
					if (e.type == 1 || e.type == 2)
					{
						i = (c.value & 0xffff) - GameForm.FormX;
					}
					b = false;
					break;
				case 18:
					if (e.type == 5)
					{
						// The swipe direction comes from comparing c.value with 16. That
						// comparison picks the effect kind, its horizontal speed and a step of -1
						// or +1.
						surface.TouchEffect fx = view_.AddEffect(0, c.paintX, c.paintY, c.value == 16 ? 2 : 3, c);
						if (c.value == 16)
						{
							fx.vx_ = -10;
							i = -1;
						}
						else
						{
							fx.vx_ = 10;
							i = 1;
						}
						b = false;
					}
					break;
				}
				if (i != 0)
				{
					// Adding 3 keeps the result from going negative before the modulo. For
					// example, FormX 0 with i -1 gives 2.
					GameForm.FormX = (GameForm.FormX + i + 3) % 3;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormPageNow = 0;
					// Switching tabs resets the selection and scroll, so that no old index points
					// into the new tab's list.
					scrollValue_ = 0;
					select_ = 0;
					TouchComponent menuComponent = view_.GetComponent(3, 0x50000 | GameForm.FormX);
					if (menuComponent != null)
					{
						view_.AddEffect(1, menuComponent.paintX, menuComponent.paintY, -1, menuComponent);
					}
				}
				return b;
			}
			else
			{
				return true;
			}
		}

		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
			int x = (e.x - view_.GetGameWidth() / 2 + 120);
			int y = (e.y - view_.GetGameHeight() / 2 + 120);
			int ex = e.x;
			int ey = e.y;
			float dx = e.dx;
			float dy = e.dy;

			switch (type)
			{
			case TouchView.TYPE_DOWN:
				TDragOn = 0;
				TDragStart = 0;
				Log.Info("TYPE_DOWN " + x + "," + y, null);
				touchCameraPoint_.RemoveAllElements();
				touchCameraSpeed_.Set(0, 0, 0);
				touchDragCamera_ = true;
				touchBuildDrag_ = false;
				// WX is the left edge of the mini-map. The hit test checks whether the press falls
				// inside the camera rectangle, which is the game view scaled down by 7 and drawn
				// on the map.
				int WX = view_.GetGameWidth() / 2 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2;
				if (KairoMath.CheckHitPointRect(ex, ey, WX + GameForm.CameraX / 7, view_.GetGameHeight() / 2 - 60 + GameForm.CameraY / 7, view_.GetGameWidth() / 7, view_.GetGameHeight() / 7) == true)
				{
					touchBuildDrag_ = true;
				}
				break;
			case 8:
				Log.Info("TYPE_GRID_DRAG " + x + "," + y + " " + dx + "," + dy, null);
				if (touchBuildDrag_ == true)
				{
					// A move of 2 or more on either axis marks the gesture as a drag. After that,
					// every later move repositions the pointer.
					if (dx >= 2f || dx <= -2f || dy >= 2f || dy <= -2f)
					{
						TDragStart = 1;
					}
					if (TDragStart == 1)
					{
						if (dx != 0f || dy != 0f)
						{
							// Converts the touch point to map coordinates by taking away the
							// mini-map origin and scaling up by 7.
							GameForm.PointerX = (x - (120 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2)) * 7;
							GameForm.PointerY = (y - 60) * 7;
						}
					}
				}
				break;
			case TouchView.TYPE_CLICK:
				Log.Info("TYPE_CLICK " + x + "," + y + " " + touchCameraPoint_.Size() + " dx=" + dx + "," + dy, null);
				// A click counts only if no drag began. On the camera rectangle it sends key
				// 0x100000, and anywhere else it moves the pointer.
				if (TDragStart == 0)
				{
					if (touchBuildDrag_ == true)
					{
						canvas_.KeyClick(Canvas.SELECT);
					}
					else
					{
						GameForm.PointerX = (x - (120 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2)) * 7;
						GameForm.PointerY = (y - 60) * 7;
					}
				}
				break;
			case TouchView.TYPE_UP:
				Log.Info("TYPE_UP " + x + "," + y + "    " + touchCameraPoint_.Size() + "  dx=" + dx + "," + dy, null);
				// Clears the drag state so that the next press starts over.
				touchBuildDrag_ = false;
				TDragStart = 0;
				break;
			case TouchView.TYPE_PINCH:
				Log.Info("TYPE_PINCH " + x + "," + y, null);
				break;

			}
		}

		public static int TYPE_PURCHASE
		{ get; internal set; }

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
