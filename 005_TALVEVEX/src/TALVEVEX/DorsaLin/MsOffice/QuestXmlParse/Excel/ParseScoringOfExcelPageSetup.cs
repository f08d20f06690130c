/*
 * Fills page-setup parameters for one rule element from its sheet and Define attributes, plus the
 * standard answer.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.CommonUtils;
using SYNETOR.QB.FileOperationItem.Mark;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    internal class ParseScoringOfExcelPageSetup : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfPageSetup(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            // Define1 is stored as text but goes through a numeric parse: empty or missing yields
            // "0", otherwise the ScoringConst.SetFindParam result is turned back into a string.
            // Define2 is copied verbatim.
            fp.Define1 = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.Define1)) ? "0" :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.Define1)).ToString();
            fp.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
