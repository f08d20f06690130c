/*
 * Wraps the raw rule element for custom Excel checks and leaves all attribute reading to the
 * parameter object.
 */
using System;
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com;
using TALVEVEX.DorsaLin.DorsaLinRule;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelCustom : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            switch (ParseType)
            {
                case 1:
                    return new ExcelParseParamOfCustom
                    {
                        xeFindParams = xe
                    };
                // Only ParseType 1 is handled; any other value throws NotImplementedException
                // while the rule is being parsed.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
