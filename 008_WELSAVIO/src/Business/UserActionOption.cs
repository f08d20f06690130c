/*
 * Names the part, item, subitem and option a user acted on, together with the AnswerState that
 * results.
 */
namespace WELSAVIO.Business
{
    public class UserActionOption
    {
        public string PartSid { get; set; }
        public string ItemSid { get; set; }
        public string SubItemSid { get; set; }
        public string OptionSid { get; set; }

        public AnswerState AnswerState { get; set; }

    }
}
