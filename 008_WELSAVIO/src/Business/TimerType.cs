/*
 * Counting direction of a timer, with Up as zero and Down as one.
 */
namespace WELSAVIO.Business
{
    public enum TimerType
    {
        Up, Down
    }
}
