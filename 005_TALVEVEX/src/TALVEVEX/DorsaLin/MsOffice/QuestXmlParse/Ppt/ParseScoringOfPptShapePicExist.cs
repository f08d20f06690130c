/*
 * Builds the find parameters for a PowerPoint picture-existence check, with the concrete class
 * chosen from ParseType via PptParseTypeFactory. The slide and picture-frame locators are
 * converted through OfficeParseUtils.SetFindParam, and Define1 is copied verbatim. SetStdAnswer
 * supplies the standard answer before the object is returned.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptShapePicExist : ParseScoringRuleBase
    {

        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfShapePicExist _findParams = PptParseTypeFactory.GetParserOfPptShapePicExistByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            _findParams.PicFrame = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.PicFrame));
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }


    }
}
