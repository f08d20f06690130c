/*
 * Builds find parameters for a custom slide check without going through a factory. Only the Com
 * parse type is handled, and it keeps the whole XML element on the parameter object along with the
 * Define8 attribute.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptSlideCustom : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            IFindParseParam _findParams = null;
            if (ParseType == (int)XmlWordParseType.Com) {
                PptParseParamOfSlideCustomCom _paraExt = new PptParseParamOfSlideCustomCom();
                _paraExt.xeFindParams = xe;
                _paraExt.Define8 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define8);
                _findParams = _paraExt;
            }
            else { throw new System.NotImplementedException(); }
             return _findParams;
        }

       
    }
}
