/*
 * Fills font-check parameters for one rule element from sheet, row, column, sort index and two
 * Define attributes, then attaches the standard answer.
 */
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    internal class ParseScoringOfExcelParaFont : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfParaFontByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            // Row and column are kept as raw attribute strings, empty when absent.
            fp.Row = xe.GetAttribute(XmlScoringResource.Row);
            fp.Col = xe.GetAttribute(XmlScoringResource.Col);
            // Unlike the chart rule, sort index has no empty-attribute default here; whatever
            // StringUtils.SetFindParam returns for empty text is used as is.
            fp.SortIndexNum = StringUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SortIndexNum));
            fp.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            fp.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
