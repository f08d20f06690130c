/*
 * Reads a Word page-setup rule element into the parameter object that ParseTypeFactory picks for
 * ParseType. Optional numeric attributes are assigned only when present and otherwise leave the
 * factory's defaults, while the chosen Define values and the standard answer are always copied.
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
    public class ParseScoringOfPageSetup : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfPageSetup wordParseParamOfPageSetup = ParseTypeFactory.GetParserOfPageSetupByType(ParseType);

            string sectionsNum = xe.GetAttribute(XmlScoringResource.SectionsNum);
            if (!String.IsNullOrEmpty(sectionsNum))
            {
                // Unlike the SetFindParam calls, this uses Convert.ToInt32 directly. An attribute
                // of "2" gives 2, but non-numeric text such as "a" throws FormatException out of
                // ParseFindParam. HeaderFooterIndex below behaves the same way.
                wordParseParamOfPageSetup.SectionsNum = Convert.ToInt32(sectionsNum);
            }

            // The text-frame number is read only when the attribute has non-whitespace content;
            // otherwise Find_TextFrameNum keeps its default.
            if (!String.IsNullOrWhiteSpace(xe.GetAttribute(XmlScoringResource.Find_TextFrameNum)))
            {
                wordParseParamOfPageSetup.Find_TextFrameNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Find_TextFrameNum));
            }

            string headerFooterIndex = xe.GetAttribute(XmlScoringResource.HeaderFooterIndex);
            if (!String.IsNullOrEmpty(headerFooterIndex))
            {
                wordParseParamOfPageSetup.HeaderFooterIndex = Convert.ToInt32(headerFooterIndex);
            }

            // Only Define1, Define2, Define7 and Define8 are read; the element's other Define
            // attributes are ignored.
            wordParseParamOfPageSetup.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfPageSetup.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordParseParamOfPageSetup.Define7 = xe.GetAttribute(XmlScoringResource.Define7);
            wordParseParamOfPageSetup.Define8 = xe.GetAttribute(XmlScoringResource.Define8);
            wordParseParamOfPageSetup.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfPageSetup;
        }
    }
}
