/*
 * Builds the file-system parser's find parameters from the rule element's attributes: property
 * key, its description and parameter, return data type, and relative path.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System.Xml;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.XmlParseOfOperNet.ParsingOfQuestType
{
    public class ParseScoringRuleOfOperFileSys : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            // Absent attributes come back from GetAttribute as "", never null.
            return new OperParseParamOfFileSys
            {
                PropKey = xe.GetAttribute(XmlScoringResource.PropKey),
                PropKeyDesc = xe.GetAttribute(XmlScoringResource.PropKeyDesc),
                PropKeyParam = xe.GetAttribute(XmlScoringResource.PropKeyParam),
                ReturnDataType = xe.GetAttribute(XmlScoringResource.ReturnDataType),
                RelativePath = xe.GetAttribute(XmlScoringResource.RelativePath),                
            };
        }
    }
}
