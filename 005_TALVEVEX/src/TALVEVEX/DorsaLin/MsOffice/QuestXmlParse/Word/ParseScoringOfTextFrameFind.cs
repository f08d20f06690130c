/*
 * Reads a Word text-frame search rule element into the parameter object that ParseTypeFactory
 * selects for ParseType. The text-frame number is applied only when present. Count, Para and
 * DropCapNum are converted and always assigned, and the search text, relative object, three Define
 * values and standard answer are copied as text.
 */
using System;
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfTextFrameFind : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfTextFrameFind wordparseparamoftextframefind = ParseTypeFactory.GetParserOfTextFrameFindByType(ParseType);

            // A missing or whitespace-only attribute leaves Find_TextFrameNum at the factory's
            // default instead of whatever SetFindParam would return for it.
            if (!String.IsNullOrWhiteSpace(xe.GetAttribute(XmlScoringResource.Find_TextFrameNum)))
            {
                wordparseparamoftextframefind.Find_TextFrameNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_TextFrameNum));
            }
            wordparseparamoftextframefind.Find = xe.GetAttribute(XmlScoringResource.Find);
            wordparseparamoftextframefind.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Count));

            wordparseparamoftextframefind.OpvbKey = SetStdAnswer(xe);
            wordparseparamoftextframefind.Para = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Para));
            wordparseparamoftextframefind.DropCapNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.DropCapNum));
            // RelativeObj is stored as raw attribute text, which is an empty string when the
            // attribute is absent.
            wordparseparamoftextframefind.RelativeObj= xe.GetAttribute(XmlScoringResource.RelativeObj);

            wordparseparamoftextframefind.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordparseparamoftextframefind.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordparseparamoftextframefind.Define3 = xe.GetAttribute(XmlScoringResource.Define3);

            return wordparseparamoftextframefind;
        }
    }
}
