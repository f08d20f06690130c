/*
 * Lists question categories, from Choice at zero to Unknown at six.
 */
namespace WELSAVIO.Business
{
    public enum QuestionType
    {
        Choice,
        WindowsBasic,
        InternetBasic,
        Word,
        Excel,
        PowerPoint,
        Unknown
    }
}
