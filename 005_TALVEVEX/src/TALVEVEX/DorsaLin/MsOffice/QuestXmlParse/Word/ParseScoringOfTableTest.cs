/*
 * Reads a Word table-check rule element into the parameter object that ParseTypeFactory selects
 * for ParseType, taking row, column, compared columns, table number and standard answer.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfTableTest : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfTableTest wordParseParamOfTableTest = ParseTypeFactory.GetParserOfTableTestByType(ParseType);
            // Row and Col are set from SetFindParam without any zero check, so they always replace
            // the defaults.
            wordParseParamOfTableTest.Row = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Row));
            wordParseParamOfTableTest.Col = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Col));
            wordParseParamOfTableTest.ColsToBeCompared = xe.GetAttribute(XmlScoringResource.ColsToBeCompared);

            // The table number has a floor of 1, so a result such as 0 maps to table 1 and 5 stays
            // 5.
            wordParseParamOfTableTest.TableNo = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo)) < 1 ? 1 : OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo));
            wordParseParamOfTableTest.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfTableTest;
        }
    }
}
