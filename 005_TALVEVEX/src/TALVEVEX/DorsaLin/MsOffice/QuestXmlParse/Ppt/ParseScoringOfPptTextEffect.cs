/*
 * Builds the find parameters for a PowerPoint text-effect check, with ParseType picking the
 * parameter class via PptParseTypeFactory. The slide and shape numbers go through
 * OfficeParseUtils.SetFindParam, while the view type, the text and Define1 are copied as strings.
 * SetStdAnswer attaches the standard answer.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptTextEffect : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfTextEffect _findParams = PptParseTypeFactory.GetParserOfPptTextEffectByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SlideNum));
            _findParams.ShapeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.ShapeNum));
            // ViewType stays a string rather than being converted to a number.
            _findParams.ViewType = xe.GetAttribute(XmlScoringResource.ViewType);
            _findParams.TextCharactor = xe.GetAttribute(XmlScoringResource.TextCharactor);
            _findParams.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
