/*
 * Fills worksheet-tab parameters for one rule element: sheet name, alias, sheet number and the
 * standard answer, on an object chosen by ParseType.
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
    public class ParseScoringOfExcelWorksheetTab : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfExcelWorkSheetTabByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            // An empty alias defaults to 1, whereas the work-or-chart-sheet rule uses 0.
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            // SheetNum has no empty default; the OfficeParseUtils.SetFindParam result is used
            // directly.
            fp.SheetNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNum));
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
