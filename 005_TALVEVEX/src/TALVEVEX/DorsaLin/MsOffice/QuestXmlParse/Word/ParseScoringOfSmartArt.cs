/*
 * Reads a Word SmartArt rule element into the parameter object that ParseTypeFactory selects for
 * ParseType, copying position numbers, search text, two Define values and the standard answer.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfSmartArt : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfSmartArt wordParseParamOfSmartArt = ParseTypeFactory.GetParserOfSmartArtByType(ParseType);

            // Para, SmartArtNum and SmartArtNodeNum are converted by SetFindParam and set
            // unconditionally, so each overwrites the default even when its attribute is absent.
            wordParseParamOfSmartArt.Para = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Para));
            wordParseParamOfSmartArt.SmartArtNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SmartArtNum));
            wordParseParamOfSmartArt.SmartArtNodeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SmartArtNodeNum));
            wordParseParamOfSmartArt.Find = xe.GetAttribute(XmlScoringResource.Find);
            // Only Define1 and Define2 are taken; absent attributes give empty strings.
            wordParseParamOfSmartArt.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfSmartArt.Define2 = xe.GetAttribute(XmlScoringResource.Define2);

            wordParseParamOfSmartArt.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfSmartArt;
        }
    }
}
