/*
 * Converts a Word paragraph-search rule element into the parameter object that ParseTypeFactory
 * selects for ParseType. Numeric attributes are applied only when they convert to a non-zero
 * value, while the text attributes and the standard answer are always copied.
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
    public class ParseScoringOfParaFind : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfParaFind wordParseParamOfParaFind = ParseTypeFactory.GetParserOfParaFindByType(ParseType);

            int para = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Para));
            // A result of 0 counts as not given. For example, Para="3" sets Para to 3, while a
            // value that SetFindParam turns into 0 leaves the factory default in place. Count and
            // SectionsNum below follow the same rule.
            if (para != 0)
            {
                wordParseParamOfParaFind.Para = para;
            }

            // Find is copied even when the attribute is absent, in which case GetAttribute yields
            // an empty string.
            wordParseParamOfParaFind.Find = xe.GetAttribute(XmlScoringResource.Find);
            int count = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Count));
            if (count != 0)
            {
                wordParseParamOfParaFind.Count = count;
            }

            int sectionsNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.SectionsNum));
            if (sectionsNum != 0)
            {
                wordParseParamOfParaFind.SectionsNum = sectionsNum;
            }

            wordParseParamOfParaFind.OpvbKey = SetStdAnswer(xe);

            wordParseParamOfParaFind.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfParaFind.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordParseParamOfParaFind.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            wordParseParamOfParaFind.Define4 = xe.GetAttribute(XmlScoringResource.Define4);

            return wordParseParamOfParaFind;
        }
    }
}
