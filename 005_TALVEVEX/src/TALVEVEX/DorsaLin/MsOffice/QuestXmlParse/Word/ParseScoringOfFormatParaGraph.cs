/*
 * Builds the find parameters for a Word paragraph-format check, with ParseTypeFactory picking the
 * parameter class from ParseType. The paragraph, count and drop-cap numbers are converted with
 * OfficeParseUtils.SetFindParam, and the search string is copied verbatim. SetStdAnswer attaches
 * the standard answer.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfFormatParaGraph : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfFormatParaGraph _findParams = ParseTypeFactory.GetParserOfFormatParaGraphByType(ParseType);
            _findParams.Para = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Para));
            _findParams.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Count));
            // DropCapNum uses the same numeric conversion as Para and Count.
            _findParams.DropCapNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.DropCapNum));
            _findParams.FindWordString = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.FindWordString);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }

    }
}
