/*
 * Builds the find parameters for a PowerPoint SmartArt check from one scoring XML element. The
 * concrete parameter class is picked from ParseType by PptParseTypeFactory. Four locators, from
 * slide down to sub-node, are converted with OfficeParseUtils.SetFindParam, and Find and Define1
 * to Define8 are copied as strings. SetStdAnswer adds the standard answer before the object is
 * returned.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptSmartArt : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfSmartArt _findParams = PptParseTypeFactory.GetParserOfPptSmartArtByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            // The slide, SmartArt, node and sub-node numbers are read from separate attributes and
            // converted the same way, so each one can be set independently.
            _findParams.SmartArtNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SmartArtNum));
            _findParams.SmartArtNodeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SmartArtNodeNum));
            _findParams.SmartArtSubNodeNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SmartArtSubNodeNum));
            _findParams.Find = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Find);
            // Define attributes are copied as raw strings; a missing one becomes an empty string
            // because GetAttribute does not return null.
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define3);
            _findParams.Define4 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define4);
            _findParams.Define5 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define5);
            _findParams.Define6 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define6);
            _findParams.Define7 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define7);
            _findParams.Define8 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define8);
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }
    }
}
