/*
 * Chooses the scoring-rule parser for a score point's WepType. It matches "OperFileSys", "Http",
 * "Outlook" or "WinOs" regardless of case and returns a new parser instance on each call.
 */
using TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet.ParsingOfQuestType;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOan
{
    public class OperNetXmlSimpleFactory
    {
        public static ParseScoringRuleBase GetParserByType(string wepType)
        {
            if ("OperFileSys".Equals(wepType, StringComparison.OrdinalIgnoreCase))
            {
                return new ParseScoringRuleOfOperFileSys();
            }
            if ("Http".Equals(wepType, StringComparison.OrdinalIgnoreCase))
            {
                return new ParseScoringRuleOfHttp();
            }
            if ("Outlook".Equals(wepType, StringComparison.OrdinalIgnoreCase))
            {
                return new ParseScoringRuleOfOutlook();
            }
            if ("WinOs".Equals(wepType, StringComparison.OrdinalIgnoreCase))
            {
                return new ParseScoringRuleOfWinOs();
            }
            // Unknown types return null, and OperNetParseQuestScoreXml turns that into an
            // IllegalMarkParamException. Calling Equals on the literal means a null wepType also
            // lands here instead of throwing.
            return null;
        }
    }
}
