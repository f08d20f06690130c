/*
 * Contract of plain getters supplying header strings, timer durations in seconds, a timer-type
 * string and app-bar buttons.
 */
namespace WELSAVIO.Business
{
    public interface IPaperEngine
    {
        string GetKsAvatar();
        string GetKsTicketNumber();
        string GetKsName();
        ulong GetTotalDurationSeconds();
        string GetTimerType();
        ulong GetRemainDurationSeconds();
        string GetAppBarButtons();
        bool IsEnabledTimer();
    }
}
