namespace form
{
	public partial class SubForm : MyFormBase
	{
		// Indices into the windowret layout arrays (box edges).
		private const int WNDRET_BOX_TOP = 6, WNDRET_BOX_RIGHT = 7, WNDRET_BOX_BOTTOM = 8, WNDRET_BOX_LEFT = 9;

		/// <summary>
		/// One frame of the top sub-window. A dialog moves between its buttons and, on select,
		/// keeps the button in result_ and closes; the save-slot menu answers 0 continue, 1 new
		/// game, 2 delete. The game's screen form (TYPE_DEFAULT) runs the one UpdateN that handles
		/// the open screen, and closes when no screen or menu is open.
		/// </summary>
		public override bool Update()
		{
			base.Update();
			untilActiveHide_ = false;
			loopCounter_++;
			if (wait_ > 0) {
				wait_--;
				return true;
			}
			if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
				if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT)) {
					select_ = (select_ + selectButtons_.Length - 1) % selectButtons_.Length;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT)) {
					select_ = (select_ + 1) % selectButtons_.Length;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT)) {
					result_ = select_;
					Pop();
				}
			} else if (type_ == TYPE_SAVE_MENU) {
				int[] menu = FrameMenu();
				GameForm.StatusY = select_;	// the row the menu draws marked
				if (menu != null) {
					result_ = menu[0] - MENU_CONTINUE;
					Pop();
				}
			} else if (type_ == TYPE_DEFAULT && GameForm.PanelMode == 0) {
				// The game form stands still under this form, so its screen clocks go on here.
				GameForm.KeyAnimeT = (GameForm.KeyAnimeT + 1) % 10000;
				GameForm.FormTime++;
				// Update1 holds the back exit of every screen. The screen's own UpdateN runs only
				// when Update1 left the screen open, so a key never acts on two screens.
				int form = GameForm.ModeForm;
				Update1();
				if (form == GameForm.ModeForm) {
					if (form >= 98) {
						Update5();
					} else if (form >= 29) {
						Update4();
					} else if (form >= 19) {
						Update3();
					} else if (form >= 10) {
						Update2();
					}
				}
				GameForm.SoftKeyChange();
				SetSoftLabel(GameForm.SoftLabelTemp1, GameForm.SoftLabelTemp2);
				canvas_.UpdateSoftLabel();
				if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 0) {
					Pop();
				}
			}
			return true;
		}
	}
}
