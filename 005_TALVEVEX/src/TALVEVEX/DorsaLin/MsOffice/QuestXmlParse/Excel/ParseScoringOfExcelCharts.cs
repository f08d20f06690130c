/*
 * Builds the chart-lookup parameters for one scoring-rule XML element. A factory picks the
 * parameter object by the inherited ParseType, each field is filled from an attribute of that
 * element, and the standard answer from SetStdAnswer is attached before the object is returned.
 */
using System.Xml;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.CommonUtils;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel
{
    public class ParseScoringOfExcelCharts : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = ExcelParseTypeFactory.GetParserOfExcelChartsTabByType(ParseType);
            fp.SheetName = xe.GetAttribute(XmlScoringResource.SheetName);
            fp.FndChartIndex = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.FndChartIndex));
            // Series index and series point are raised to at least 1, so a parsed result of 0 or
            // below becomes 1. Each attribute is parsed twice, once for the test and once for the
            // value.
            fp.Find_SeriesIndex = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_SeriesIndex)) <= 0 ? 1 : OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_SeriesIndex));
            fp.Find_SeriesPoints = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_SeriesPoints)) <= 0 ? 1 : OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_SeriesPoints));
            fp.Find_SeriesPointsFormat = xe.GetAttribute(XmlScoringResource.Find_SeriesPointsFormat);
            fp.SeriesName = xe.GetAttribute(XmlScoringResource.SeriesName);
            // Alias and sort index default to 1 only when the attribute is empty or missing.
            // Unlike the series fields, a present value of 0 or below is kept as parsed.
            fp.SheetNameAlias = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SheetNameAlias)) ? 1 :
                ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SheetNameAlias));
            fp.SortIndexNum = string.IsNullOrEmpty(xe.GetAttribute(XmlScoringResource.SortIndexNum)) ?
                                    1
                                    : ScoringConst.SetFindParam(xe.GetAttribute(XmlScoringResource.SortIndexNum));
            fp.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
