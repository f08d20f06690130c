/*
 * Builds the find parameters for a PowerPoint slide transition check, with the parameter class
 * coming from ParseType via PptParseTypeFactory. Only the slide number is converted by
 * OfficeParseUtils.SetFindParam, and Define1 to Define8 are copied verbatim. SetStdAnswer attaches
 * the standard answer before returning.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptTransition : ParseScoringRuleBase
    {

        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfTransition _findParams = PptParseTypeFactory.GetParserOfPptTransitionByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SlideNum));
            // All eight Define values are plain strings; GetAttribute yields an empty string for
            // any attribute the element lacks, so none of them is null.
            _findParams.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            _findParams.Define4 = xe.GetAttribute(XmlScoringResource.Define4);
            _findParams.Define5 = xe.GetAttribute(XmlScoringResource.Define5);
            _findParams.Define6 = xe.GetAttribute(XmlScoringResource.Define6);
            _findParams.Define7 = xe.GetAttribute(XmlScoringResource.Define7);
            _findParams.Define8 = xe.GetAttribute(XmlScoringResource.Define8);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
