/*
 * Supplies the Http parser's find parameters by copying attributes of the rule element into an
 * OperParseParamOfHttp. These are the property key, its description and parameter, the return data
 * type, a file name and five Define slots.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System.Xml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet.ParsingOfQuestType
{
    public class ParseScoringRuleOfHttp : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            // XmlElement.GetAttribute returns an empty string for an absent attribute, so every
            // property not set in the rule becomes "" rather than null.
            return new OperParseParamOfHttp
            {
                PropKey = xe.GetAttribute(XmlScoringResource.PropKey),
                PropKeyDesc = xe.GetAttribute(XmlScoringResource.PropKeyDesc),
                PropKeyParam = xe.GetAttribute(XmlScoringResource.PropKeyParam),
                ReturnDataType = xe.GetAttribute(XmlScoringResource.ReturnDataType),                
                FileName = xe.GetAttribute(XmlScoringResource.FileName),            
                Define1 = xe.GetAttribute(XmlScoringResource.Define1),
                Define2 = xe.GetAttribute(XmlScoringResource.Define2),
                Define3 = xe.GetAttribute(XmlScoringResource.Define3),
                Define4 = xe.GetAttribute(XmlScoringResource.Define4),
                Define5 = xe.GetAttribute(XmlScoringResource.Define5),
            };
        }
    }
}
