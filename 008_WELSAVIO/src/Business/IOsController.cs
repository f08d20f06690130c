namespace WELSAVIO.Business
{
    /// <summary>
    /// 考试时对操作系统的控制：锁定与解锁屏幕
    /// </summary>
    public interface IOsController
    {
        void LockScreen();

        void UnlockScreen();
    }
}
