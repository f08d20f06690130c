/*
 * Fills the conditional-formatting parameters for one rule element. The parameter type is chosen
 * by ParseType, then sheet, range and index attributes are read and the standard answer is
 * attached.
 */
using System;
using System.Xml;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelFormatCondition : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfExcelFormatConditionByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            fp.Row = xe.GetAttribute(XmlScoringResource.Row);
            fp.Range = xe.GetAttribute(XmlScoringResource.Range);
            // A missing or empty index becomes 0; any other text must be an integer, or
            // Convert.ToInt32 throws FormatException.
            fp.Find_FormatConditionsIndex =
                Convert.ToInt32(xe.GetAttribute(XmlScoringResource.Find_FormatConditionsIndex) == "" ? "0" : xe.GetAttribute(XmlScoringResource.Find_FormatConditionsIndex));
            // Enum.Parse accepts either a BorderEnu member name or a number. Empty maps to 0, and
            // an unknown name throws ArgumentException.
            fp.BorderType =
                (BorderEnu)
                    Enum.Parse(typeof (BorderEnu),
                        xe.GetAttribute(XmlScoringResource.BorderType) == "" ? "0" : xe.GetAttribute(XmlScoringResource.BorderType));
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
