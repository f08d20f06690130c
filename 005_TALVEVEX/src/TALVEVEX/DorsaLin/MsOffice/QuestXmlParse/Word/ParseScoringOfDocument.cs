/*
 * Builds the find parameters for a Word document check from one scoring XML element, with the
 * parameter class chosen from ParseType by ParseTypeFactory. The page index and section count are
 * set only when their attributes are present. The paragraph numbers and count go through
 * OfficeParseUtils.SetFindParam, and the text attributes and the standard answer are copied in.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word
{
    public class ParseScoringOfDocument : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfDocument _findParams = ParseTypeFactory.GetParserOfDocumentByType(ParseType);
            string _PageIndex = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.PageIndex);
            // An absent or empty PageIndex attribute leaves PageIndex at whatever value the object
            // from the factory already holds.
            if (!string.IsNullOrEmpty(_PageIndex))
            {
                _findParams.PageIndex = OfficeParseUtils.SetFindParam(_PageIndex);
            }
            _findParams.Find = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find);
            _findParams.Para = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Para));
            // The paragraph range is read from the Row and Col attributes: Row feeds BeginPara and
            // Col feeds EndPara.
            _findParams.BeginPara = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Row));
            _findParams.EndPara = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Col));

            _findParams.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Count));
            _findParams.ExtendDefine = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.ExtendDefine);
            _findParams.Find_Result = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find_Result);
            string _SectionsNum = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SectionsNum);
            if (!string.IsNullOrEmpty(_SectionsNum))
            {
                // Convert.ToInt32 throws FormatException on non-numeric text such as "two"; empty
                // text never reaches it because of the check above.
                _findParams.SectionsNum = System.Convert.ToInt32(_SectionsNum);
            }
            _findParams.OpvbKey = SetStdAnswer(xe);
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            return _findParams;
        }
    }

}
