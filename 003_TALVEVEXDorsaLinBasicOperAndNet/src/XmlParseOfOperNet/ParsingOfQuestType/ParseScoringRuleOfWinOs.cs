/*
 * Turns one scoring-rule XML element into a Windows-operation find parameter by copying its
 * attributes, named through XmlScoringResource, onto a new OperParseParamOfWinOs that is returned
 * as IFindParseParam.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System;
using System.Linq;
using System.Xml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet.ParsingOfQuestType
{
    /// <summary>
    /// Description of ParseScoringRuleOfWinOs.
    /// </summary>
    public class ParseScoringRuleOfWinOs : ParseScoringRuleBase
    {

        /// <summary>
        /// XmlElement.GetAttribute returns an empty string for a missing attribute, so absent text
        /// fields end up empty rather than null.
        /// </summary>
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            OperParseParamOfWinOs operParam = new OperParseParamOfWinOs();
            operParam.PropKey = xe.GetAttribute(XmlScoringResource.PropKey); ;
            operParam.PropKeyDesc = xe.GetAttribute(XmlScoringResource.PropKeyDesc);
            operParam.PropKeyParam = xe.GetAttribute(XmlScoringResource.PropKeyParam);
            operParam.ReturnDataType = xe.GetAttribute(XmlScoringResource.ReturnDataType);
            operParam.RelativePath = xe.GetAttribute(XmlScoringResource.RelativePath); ;
            operParam.Find = xe.GetAttribute(XmlScoringResource.Find); ;
            // Count falls back to 1 when the attribute is missing or empty; for example, no Count
            // gives 1, while Count="3" gives 3.
            if (String.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.Count)))
            {
                operParam.Count = 1;
            }
            else
            {
                // A non-numeric value makes Convert.ToInt32 throw FormatException, and a value
                // outside the int range throws OverflowException, ending the parse.
                operParam.Count = Convert.ToInt32(xe.GetAttribute(XmlScoringResource.Count));
            }
            operParam.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            operParam.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            operParam.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            operParam.Define4 = xe.GetAttribute(XmlScoringResource.Define4);
            operParam.Define5 = xe.GetAttribute(XmlScoringResource.Define5);

            return operParam;
        }
    }
}
