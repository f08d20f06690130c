/*
 * Builds the find parameters for Word custom checks and supports only the Com parse type.
 */
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.FindParse;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com;
using TALVEVEX.DorsaLin.DorsaLinRule;
using System;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfCustom : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            if (ParseType == (int)XmlWordParseType.Com)
            {
                WordParseParamOfCustomCom w = new WordParseParamOfCustomCom();
                // The whole element is handed over unread, so attribute parsing is left to
                // WordParseParamOfCustomCom rather than done here.
                w.xeFindParams = xe;
                return w;
            }

            throw new NotSupportedException();
        }
    }
}
