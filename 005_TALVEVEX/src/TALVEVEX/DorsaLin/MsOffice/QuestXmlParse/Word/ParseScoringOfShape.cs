/*
 * Fills the Word shape parameter object chosen by ParseType with the shape number, search text,
 * standard answer and three Define values from the rule element.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfShape : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfShape wordParseParamOfShape = ParseTypeFactory.GetParserOfShapeByType(ParseType);
            // ShapeNum takes whatever SetFindParam returns, with no zero check, so it always
            // overwrites the factory default.
            wordParseParamOfShape.ShapeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.ShapeNum));
            wordParseParamOfShape.Find = xe.GetAttribute(XmlScoringResource.Find);
            wordParseParamOfShape.OpvbKey = SetStdAnswer(xe);
            // Only Define1 to Define3 are read; missing ones become empty strings.
            wordParseParamOfShape.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfShape.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordParseParamOfShape.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            return wordParseParamOfShape;
        }
    }
}
