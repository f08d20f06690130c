/*
 * Converts one scoring XML element for a PowerPoint shape check into a parameter object chosen by
 * the inherited ParseType through PptParseTypeFactory. The slide, shape and count values pass
 * through OfficeParseUtils.SetFindParam, while Find and the eight Define attributes are copied as
 * strings. The standard answer from SetStdAnswer is set last, and the filled object is returned.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptShape : ParseScoringRuleBase
    {
        private ILogger log = LoggerClient.GetLogger("ParseScoringOfPptShape");
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfShape _findParams = PptParseTypeFactory.GetParserOfPptShapeByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            _findParams.ShapeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ShapeNum));
            // Count is read with the same numeric conversion as the slide and shape locators,
            // unlike the text fields below.
            _findParams.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Count));
            _findParams.Find = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find); ;
            // Each Define field receives the attribute text verbatim, with an empty string where
            // the attribute is absent, since GetAttribute never returns null.
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define3);
            _findParams.Define4 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define4);
            _findParams.Define5 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define5);
            _findParams.Define6 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define6);
            _findParams.Define7 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define7);
            _findParams.Define8 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define8);

            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
