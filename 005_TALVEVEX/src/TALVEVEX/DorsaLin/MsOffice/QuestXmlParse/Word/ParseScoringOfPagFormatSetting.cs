/*
 * Creates the Word page format-setting parameter object that ParseTypeFactory chooses for
 * ParseType and fills in only its standard answer, reading no other attributes.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfPagFormatSetting : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfPageFromatSetting wordParseParamOfPageFromatSetting = ParseTypeFactory.GetParserOfFormatSettingByType(ParseType);
            // OpvbKey comes from the base class's SetStdAnswer; every other property keeps the
            // value the factory gave it.
            wordParseParamOfPageFromatSetting.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfPageFromatSetting;
        }
    }
}
