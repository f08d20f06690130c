/*
 * Builds the find parameters for a PowerPoint chart check from one scoring XML element. The
 * parameter class is chosen from the inherited ParseType through PptParseTypeFactory. The slide,
 * chart and series locators are converted with OfficeParseUtils.SetFindParam, and Find and Define1
 * to Define5 are copied as raw strings. The standard answer from SetStdAnswer is attached before
 * returning.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptChart : ParseScoringRuleBase
    {
        private ILogger log = LoggerClient.GetLogger("ParseScoringOfPptChart");
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfChart _findParams = PptParseTypeFactory.GetParserOfPptChartByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            _findParams.ChartNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ChartNum));
            // The three numeric locators share one conversion path, so a change to how
            // SetFindParam treats blank or non-numeric text changes all of them at once.
            _findParams.SeriesIndex = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SeriesIndex));
            _findParams.Find = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find);
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define3);
            _findParams.Define4 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define4);
            _findParams.Define5 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define5);

            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
