/*
 * Builds the find parameters for a PowerPoint slide-master effect check. PptParseTypeFactory picks
 * the parameter class from the inherited ParseType, and the shape locator and count are converted
 * by OfficeParseUtils.SetFindParam. The watermark text and Define1 to Define8 are copied as read,
 * and SetStdAnswer attaches the standard answer before the object is returned.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptSlideMasterEffect : ParseScoringRuleBase
    {

        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfSlideMasterEffect _findParams = PptParseTypeFactory.GetParserOfPptSlideMasterEffectByType(ParseType);
            // No slide number is read in this rule; the shape is located by ShapeNum alone.
            _findParams.ShapeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ShapeNum));
            // WatermarkText is kept verbatim and is an empty string when the attribute is absent.
            _findParams.WatermarkText = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.WatermarkText);
            _findParams.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Count));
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
