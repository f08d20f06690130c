/*
 * Enumerates three problem kinds: missing file, unclosed process, unmarked item.
 */
namespace WELSAVIO.Business
{
    public enum ProblemType
    {
        FileNotExists,
        ProcessNotClose,
        ItemNotMark
    }
}
