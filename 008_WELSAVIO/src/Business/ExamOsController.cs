/*
 * Locks and unlocks the workstation for an exam through a keyboard hook. LockScreen kills any
 * running taskmgr.exe, attaches the keyboard filter to the shared WinHookBase, starts shielding
 * through WinTaskManager and hides the language bar. UnlockScreen only stops the shielding and
 * detaches the filter.
 */
using SYNETOR.Infrastructure.OS;
using SYNETOR.Infrastructure.SupportFunction;
using SYNETOR.Infrastructure.TSF;

namespace WELSAVIO.Business
{
    public class ExamOsController : IOsController
    {
        private readonly WinHookBase _winHook;

        public ExamOsController(WinHookBase winHook)
        {
            _winHook = winHook;
        }

        public void OnHookKeyboardEvent(object sender, WinHookEventArgs e)
        {
            var khStruct = KeyboardHookStruct.MakeFromWinMsg(e.WinMsg);
            // Setting CallNext to false drops the key, so only keys that WinKeyboard reports as
            // shielded are held back from the next hook.
            e.CallNext = !WinKeyboard.IsShielded(khStruct);
        }

        public void LockScreen()
        {
            ProcessHelper.KillProcess("taskmgr.exe");
            _winHook.KeyboardEvent += OnHookKeyboardEvent;
            WinTaskManager.StartShieldingAll();
            TSFWrapper.HideLangBar();
        }

        public void UnlockScreen()
        {
            WinTaskManager.StopShieldingAll();
            _winHook.KeyboardEvent -= OnHookKeyboardEvent;
        }
    }
}
