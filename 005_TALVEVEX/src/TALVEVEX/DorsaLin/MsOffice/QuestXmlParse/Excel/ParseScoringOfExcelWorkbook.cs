/*
 * Fills workbook-level parameters for one rule element: the search text, the sheet alias and the
 * standard answer.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelWorkbook : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfWorkbookByType(ParseType);
            // No SheetName is read for workbook rules; only Find and the alias come from
            // attributes.
            fp.Find = xe.GetAttribute(XmlScoringResource.Find);
            // An empty alias defaults to 1.
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
