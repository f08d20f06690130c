/*
 * Four timer states, numbered zero to three, from Idle to Destroyed.
 */
namespace WELSAVIO.Business
{
    public enum TimerState
    {
        Idle, Running,Paused, Destroyed
    }
}
