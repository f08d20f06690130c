/*
 * Fills title-search parameters for one rule element: sheet, row, range, search text, a FindNum
 * value and the expected result, followed by the standard answer.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelParaTitleFind : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfExcelParaTitleFind(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            // Row, range, search text and result are raw attribute strings, empty when absent.
            fp.Row = xe.GetAttribute(XmlScoringResource.Row);
            fp.Range = xe.GetAttribute(XmlScoringResource.Range);
            fp.Find = xe.GetAttribute(XmlScoringResource.Find);
            // Unlike SheetNameAlias, FindNum gets no empty default, so an absent attribute yields
            // whatever OfficeParseUtils.SetFindParam returns for empty text.
            fp.FindNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.FindNum));
            fp.FindResult = xe.GetAttribute(XmlScoringResource.FindResult);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
