/*
 * Groups a list of tokens as a single token, keeping the caller's list itself rather than a copy.
 */
using System.Collections.Generic;

namespace SYNETOR.Infrastructure.Linq.ExpressionBuilder
{
    class BracketsToken : Token
    {
        private List<Token> tokens;
        public List<Token> Tokens { get { return tokens; } }
        public BracketsToken(List<Token> tokens)
        {
            this.tokens = tokens;
        }
    }
}
