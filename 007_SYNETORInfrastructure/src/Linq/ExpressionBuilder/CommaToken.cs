/*
 * A token subclass with no fields of its own; only its type sets it apart.
 */
namespace SYNETOR.Infrastructure.Linq.ExpressionBuilder
{
    class CommaToken : Token
    {
        public CommaToken()
            : base()
        {
        }
    }
}
