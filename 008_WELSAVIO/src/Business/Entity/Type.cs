/*
 * Declares a single-member enum whose only value is FileOp.
 */
namespace WELSAVIO.Business.Entity
{
    public enum Type
    {
        FileOp
    }
}
