/*
 * Base of the tokens an expression is split into; the subclasses tell the kinds apart.
 */
namespace SYNETOR.Infrastructure.Linq.ExpressionBuilder
{
    abstract class Token
    {
    }
}
