/*
 * Builds the find parameters for a Word chart check, with ParseTypeFactory picking the parameter
 * class from ParseType. The chart and series numbers go through OfficeParseUtils.SetFindParam. The
 * text attributes and the standard answer from SetStdAnswer are copied in.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfChart : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfChart _findParams = ParseTypeFactory.GetParserOChartByType(ParseType);
            _findParams.ChartNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ChartNum));
            _findParams.SeriesIndex = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SeriesIndex));
            _findParams.ExtendDefine = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ExtendDefine);
            _findParams.Find_SeriesPointsFormat = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find_SeriesPointsFormat);
            // The converted series-point value is raised to at least 1: a result of 0 or -1
            // becomes 1, while 3 stays 3. SetFindParam runs twice on the same attribute when the
            // result is positive.
            _findParams.Find_SeriesPoints =   OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find_SeriesPoints))<=0 ? 1: OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find_SeriesPoints));
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
