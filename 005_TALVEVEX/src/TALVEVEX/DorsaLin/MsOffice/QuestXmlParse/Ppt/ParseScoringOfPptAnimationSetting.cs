/*
 * Fills PowerPoint animation parameters for one rule element: slide number, text frame,
 * main-sequence index and three free Define strings, plus the standard answer, on an object chosen
 * by ParseType.
 */
using System.Xml;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.DorsaLinRule;
using SYNETOR.QB.FileOperationItem.Mark;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptAnimationSetting : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            var fp = PptParseTypeFactory.GetParserOfPptAnimationSettingByType(ParseType);
            // The three numeric fields have no empty-attribute default; each takes the
            // OfficeParseUtils.SetFindParam result as is.
            fp.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SlideNum));
            fp.TextFrame = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TextFrame));
            fp.MainSequenceIndex = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.MainSequenceIndex));
            // Define values are raw strings, empty when the attribute is absent.
            fp.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            fp.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            fp.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            fp.OpvbKey = SetStdAnswer(xe);
            return fp;
        }
    }
}
