/*
 * Fills pivot-table parameters for one rule element: field name and type, filter index, pivot
 * table number, range, cell and search text, plus the standard answer.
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
    public class ParseScoringOfExcelPivotTable : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfPivoTableByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            fp.ExcelFieldName = xe.GetAttribute(XmlScoringResource.ExcelFieldName);
            // FilterIndexNum has no empty default, while PivotTablesNum just below falls back to 1
            // when its attribute is empty.
            fp.FilterIndexNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.FilterIndexNum));
            fp.PivotTablesNum = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.PivotTablesNum)) ? 1 :
                OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.PivotTablesNum));
            fp.ExcelFieldType = xe.GetAttribute(XmlScoringResource.ExcelFieldType);
            fp.OpvbKey = SetStdAnswer(xe);
            fp.Range = xe.GetAttribute(XmlScoringResource.Range);
            // Cell is read from the Row attribute, so the rule XML must put that value under Row;
            // no separate Cell attribute is read here.
            fp.Cell = xe.GetAttribute(XmlScoringResource.Row);
            fp.Find = xe.GetAttribute(XmlScoringResource.Find);
            return fp;
        }
    }
}
