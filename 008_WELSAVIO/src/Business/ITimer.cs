/*
 * Contract for a start, pause, resume and stop timer with a queryable state and a readable,
 * settable remaining duration.
 */
namespace WELSAVIO.Business
{
    public interface ITimer
    {
        Elapsed Elapsed { get; set; }

        void StartTimer();
        void ResumeTimer();
        void PauseTimer();
        void StopTimer();
        ulong GetRemainDuration();
        TimerState GetState();
        void SetRemainDuration(ulong remainDuration);
    }
}
