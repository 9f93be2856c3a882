/*
 * Runs the game screen's frames. Update chooses how many steps to run this frame, and _update runs
 * each step: it answers a pending dialog, advances the frame counter, runs MainProcess, refreshes
 * the soft labels and pushes a SubForm when a mode or menu is open. The step loop checks Active()
 * on every pass, so once a step pushes a form, the rest of that frame's steps are skipped. The two
 * static helpers tie the camera and pointer together, with the pointer at the centre of the camera
 * view.
 */
using System;
using main;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        public override bool Update()
        {
            base.Update();

            // In the trial build, system save slot 12 is set to 1 on every frame. The settings
            // screen reads this slot back through touch value 0xB0000.
            if (Config.TRIAL_VERSION && apdat_.sysSave_.ints[12] != 1)
            {
                apdat_.sysSave_.ints[12] = 1; //体験版フラグ
            }

            // One step per frame by default. It becomes two when no form or menu mode is open and
            // save slot 1 is 1, the slot the settings screen writes for touch value 0x70000. In
            // debug builds, held keys raise it to 60 or 400.
            int count = 1;
            if (ModeForm == 0 && ModeMenu == 0 && apdat_.save_.ints[1] == 1)
            {
                count = 2;
            }
            if (Config.DEBUG)
            {
                if (canvas_.CheckKeyState(16))
                {
                    ModeFormZenkai = -1;
                    count = 60;
                    if (canvas_.CheckKeyState(32))
                    {
                        count = 400;
                    }
                }
            }
            // The tap flag is read and cleared once per frame, and when it was set it brings count
            // back to 1, even after a debug raise.
            bool touchSkip = touchSkip_;
            touchSkip_ = false;
            if (touchSkip) count = 1;  //タップ時はスキップ優先

            for (int i = 0; i < count && Active(); ++i)
            {
                _update(i);
            }

            // Auto-save runs once, after all of the frame's steps.
            if (autoSave_)
            {
                apdat_.SaveGame(true);
                autoSave_ = false;
            }

            return true;
        }

        bool _update(int frameCount)
        {
            VIEW_W = view_.GetGameWidth();
            VIEW_H = view_.GetGameHeight();

            // A dialog result is read and cleared before anything else. The step then only pushes
            // the matching message dialog, and MainProcess does not run on this pass.
            if (dialog_ != null)
            {
                int r = dialog_.result_;
                dialog_ = null;
                if (r == 0)
                {
                    return Push(SubForm.MakeDialog("『はい』が選ばれました"));
                }
                else
                {
                    return Push(SubForm.MakeDialog("『いいえ』が選ばれました"));
                }
            }

            apdat_.PlayBgm(SoundBGM);

            // The counter wraps instead of overflowing: with frame_ at int.MaxValue - 1, (frame_ +
            // 1) % int.MaxValue gives 0.
            frame_ = (frame_ + 1) % int.MaxValue;

            // Exceptions from MainProcess are caught so the soft labels below are still updated.
            // They are logged only when Config.PRINT is set, with errorFunc_ in front.
            try
            {
                MainProcess(frameCount);
            }
            catch (Exception ex)
            {
                if (Config.PRINT)
                {
                    Log.Info("GameForm_update \n" + errorFunc_ + " " + ex.ToString(), null);
                }
            }

            SoftKeyChange();
            SetSoftLabel(SoftLabelTemp1, SoftLabelTemp2);
            canvas_.UpdateSoftLabel();

            // The soft labels are blanked before the SubForm that draws the open mode or menu is
            // pushed.
            if (ModeForm != 0 || ModeMenu != 0)
            {
                SoftLabelTemp1 = " "; SoftLabelTemp2 = " ";
                return Push(new SubForm(SubForm.TYPE_DEFAULT));
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Puts the pointer at the camera's centre. CameraControl does the reverse, so running one
        /// right after the other changes nothing. For example, with GameWidth 240 and CameraX 100,
        /// PointerX becomes 220.
        /// </summary>
        public static void SetCursorCamera()
        {
            if (CameraX != PointerX - GameWidth / 2)
            {
                PointerX = CameraX + GameWidth / 2;
            }
            if (CameraY != PointerY - GameHeight / 2)
            {
                PointerY = CameraY + GameHeight / 2;
            }
        }

        public static void CameraControl()
        {
            DebugCode = 10005;
            CameraX = PointerX - GameWidth / 2;
            CameraY = PointerY - GameHeight / 2;
        }
    }
}
