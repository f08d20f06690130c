/*
 * Fills table-lookup parameters for one rule element: sheet name and alias, a table index and the
 * standard answer, on a parameter object picked by ParseType.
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
    public class ParseScoringOfExcelTable : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfTableByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            // An empty alias defaults to 1.
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            // The index is read from FindTableIndex; empty gives 0, and non-integer text makes
            // Convert.ToInt32 throw FormatException.
            fp.FndTableIndex = xe.GetAttribute(XmlScoringResource.FindTableIndex) == "" ? 0 : Convert.ToInt32(xe.GetAttribute(XmlScoringResource.FindTableIndex));
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
