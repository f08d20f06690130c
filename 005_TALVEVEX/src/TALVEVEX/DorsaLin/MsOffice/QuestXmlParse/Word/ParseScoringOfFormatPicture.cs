/*
 * Turns a Word picture-format rule element into a parameter object: ParseTypeFactory picks the
 * concrete class for ParseType, and the element's attributes are then copied onto it.
 */
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using SYNETOR.QB.FileOperationItem.Mark;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfFormatPicture : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfFormatPicture wordParseParamOfFormatPicture = ParseTypeFactory.GetParserOfFormatPictureByType(ParseType);

            // Para, Row and Col go through OfficeParseUtils.SetFindParam to become integers and
            // are assigned unconditionally, so whatever it returns for a missing attribute
            // overwrites the object's default.
            wordParseParamOfFormatPicture.Para = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Para));
            wordParseParamOfFormatPicture.Row = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Row));
            wordParseParamOfFormatPicture.Col = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Col));
            // Pic_Name and Define1 to Define4 stay raw strings; XmlElement.GetAttribute returns an
            // empty string, not null, when an attribute is absent.
            wordParseParamOfFormatPicture.Pic_Name = xe.GetAttribute(XmlScoringResource.PictureName);
            wordParseParamOfFormatPicture.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfFormatPicture.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordParseParamOfFormatPicture.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            wordParseParamOfFormatPicture.Define4 = xe.GetAttribute(XmlScoringResource.Define4);
            wordParseParamOfFormatPicture.OpvbKey = SetStdAnswer(xe);

            return wordParseParamOfFormatPicture;
        }
    }
}
