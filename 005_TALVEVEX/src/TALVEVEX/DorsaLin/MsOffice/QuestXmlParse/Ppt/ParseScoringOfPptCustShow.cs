/*
 * Builds the find parameters for a PowerPoint custom-show check; only the custom show name and the
 * standard answer are read from the element, and nothing goes through numeric conversion.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptCustShow : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfCustShow _findParams = PptParseTypeFactory.GetParserOfPptCustShowByType(ParseType);
          
            _findParams.CustShowName = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.CustShowName);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }


    }
}
