/*
 * Holds four flags that decide how the outcome of one answer is handled and shown.
 */
namespace WELSAVIO.Business
{
    public class AnswerState
    {
        public bool IsCorrect { get; set; }
        public bool ShowAnswerStatus { get; set; }
        public bool CanReAnswer { get; set; }
        public bool AutomaticNext { get; set; }
    }
}
