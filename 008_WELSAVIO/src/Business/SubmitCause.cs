/*
 * Records whether a submission was triggered manually or programmatically, values zero and one.
 */
namespace WELSAVIO.Business
{
    public enum SubmitCause
    {
        Manually,
        Programatically
    }
}
