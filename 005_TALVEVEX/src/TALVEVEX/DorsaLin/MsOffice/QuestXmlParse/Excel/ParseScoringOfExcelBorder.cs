/*
 * Reads one Excel border scoring rule from its XML element into a find-parameter object for a
 * later border check. The concrete parameter class comes from a factory keyed by the rule's
 * ParseType, and the sheet name, alias mode, row, range, border type and standard-answer key are
 * filled from the element's attributes.
 */
namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    using SYNETOR.QB.FileOperationItem.Mark;
    using TALVEVEX.DorsaLin.CommonUtils;
    using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
    using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
    using TALVEVEX.DorsaLin.DorsaLinRule;
    using System;
    using System.Xml;

    public class ParseScoringOfExcelBorder : TALVEVEX.DorsaLin.DorsaLinRule.ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractExcelParseParamOfBorder parserOfExcelBorderByType = ExcelParseTypeFactory.GetParserOfExcelBorderByType(base.ParseType);
            parserOfExcelBorderByType.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            // A missing or empty SheetNameAlias attribute defaults to 1; otherwise
            // ScoringConst.SetFindParam converts the attribute text.
            parserOfExcelBorderByType.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 : ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            parserOfExcelBorderByType.Row = xe.GetAttribute(XmlScoringResource.Row);
            parserOfExcelBorderByType.Range = xe.GetAttribute(XmlScoringResource.Range);
            // Enum.Parse is case-sensitive and throws ArgumentException when the attribute is
            // missing (GetAttribute returns an empty string) or is not a BorderEnu member name.
            parserOfExcelBorderByType.BorderType = (BorderEnu) Enum.Parse(typeof(BorderEnu), xe.GetAttribute(XmlScoringResource.BorderType));
            parserOfExcelBorderByType.OpvbKey = base.SetStdAnswer(xe);
            return parserOfExcelBorderByType;
        }
    }
}
