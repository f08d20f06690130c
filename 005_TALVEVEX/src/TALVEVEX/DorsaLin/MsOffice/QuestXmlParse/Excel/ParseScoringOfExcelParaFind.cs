/*
 * Builds cell-search parameters for one rule element. The factory first selects the parameter type
 * by ParseType. Sheet, row, range, search text, expected result, border type, format string and
 * three free Define values are then copied from attributes, and the standard answer is attached
 * last.
 */
using System;
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelParaFind : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfExcelParaFindByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            fp.Row = xe.GetAttribute(XmlScoringResource.Row);
            fp.Range = xe.GetAttribute(XmlScoringResource.Range);
            fp.FindParams = xe.GetAttribute(XmlScoringResource.FindParams);
            fp.FindResult = xe.GetAttribute(XmlScoringResource.FindReault);
            fp.FindContent = xe.GetAttribute(XmlScoringResource.Find);
            // Sheet index comes from the FindTableIndex attribute; empty means 0, and non-integer
            // text makes Convert.ToInt32 throw.
            fp.SheetIndex = xe.GetAttribute(XmlScoringResource.FindTableIndex) == "" ? 0 : Convert.ToInt32(xe.GetAttribute(XmlScoringResource.FindTableIndex));
            // Border parsing works as in the conditional-format rule: empty becomes 0, otherwise a
            // BorderEnu name or number is expected.
            fp.BorderType =
                (BorderEnu)
                    Enum.Parse(typeof (BorderEnu),
                        xe.GetAttribute(XmlScoringResource.BorderType) == "" ? "0" : xe.GetAttribute(XmlScoringResource.BorderType));
            // Format string and Define values are passed on unparsed, so an absent attribute
            // arrives as an empty string.
            fp.FormatString = xe.GetAttribute(XmlScoringResource.FormatString);
            fp.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            fp.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            fp.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
