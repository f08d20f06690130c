
/*
 * Abstract subclass of ParseScoringRuleBase that adds no members.
 */
namespace TALVEVEX.DorsaLin.DorsaLinRule.DB
{
    public abstract class ParseScoringRuleOfDB : ParseScoringRuleBase
    {
    }
}
