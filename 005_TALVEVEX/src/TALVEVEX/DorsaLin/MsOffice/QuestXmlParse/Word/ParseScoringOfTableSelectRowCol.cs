/*
 * Builds the Word table row/column selection parameter object for ParseType from the rule
 * element's row, column, table number, compared columns and standard answer.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfTableSelectRowCol : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfTableSelectRowCol wordParseParamOfTableSelectRowCol = ParseTypeFactory.GetParserOfTableSelectRowColByType(ParseType);
            wordParseParamOfTableSelectRowCol.Row = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Row));
            wordParseParamOfTableSelectRowCol.Col = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Col));

            // TableNo is forced to at least 1: a converted value of 0 or -2 becomes 1, while 3
            // stays 3. SetFindParam runs twice on the same attribute, once for the test and once
            // for the result.
            wordParseParamOfTableSelectRowCol.TableNo = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo)) < 1 ? 1 : OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo));
            wordParseParamOfTableSelectRowCol.ColsToBeCompared = xe.GetAttribute(XmlScoringResource.ColsToBeCompared);
            wordParseParamOfTableSelectRowCol.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfTableSelectRowCol;
        }
    }
}
