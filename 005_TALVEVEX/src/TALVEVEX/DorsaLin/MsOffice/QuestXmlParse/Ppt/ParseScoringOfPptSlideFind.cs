/*
 * Builds the find parameters for a PowerPoint slide text search from one scoring XML element, with
 * the parameter class picked from ParseType by PptParseTypeFactory. The slide and text-frame
 * locators are converted by OfficeParseUtils.SetFindParam. The search text, the Define fields and
 * the slide list stay raw strings, and SetStdAnswer supplies the standard answer last.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptSlideFind : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfSlideFind _findParams = PptParseTypeFactory.GetParserOfPptSlideFindByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            _findParams.TextFrame = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.TextFrame));
            // The search text comes from the TextCharactor attribute, not from the Find attribute
            // that the other rules in this folder read.
            _findParams.Find = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.TextCharactor);
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define3);
            // SlideNums is taken from the FindNum attribute as an unparsed string.
            _findParams.SlideNums = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.FindNum);
            _findParams.Define8 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define8);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
