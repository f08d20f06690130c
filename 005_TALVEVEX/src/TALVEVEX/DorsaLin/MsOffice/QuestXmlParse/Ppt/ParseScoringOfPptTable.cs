/*
 * Builds the find parameters for a PowerPoint table check from one scoring XML element.
 * PptParseTypeFactory returns the parameter class matching the inherited ParseType. The slide,
 * table, row, column, cell-type and count values all pass through OfficeParseUtils.SetFindParam,
 * and the linked Excel name and Define1 to Define8 are copied as text. SetStdAnswer sets the
 * standard answer just before the return.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt
{
    public class ParseScoringOfPptTable : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractPptParseParamOfTable _findParams = PptParseTypeFactory.GetParserOfPptTableByType(ParseType);
            _findParams.SlideNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.SlideNum));
            _findParams.TableNum = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.TableNum));
            // Row and Col are read independently, so a rule can give one without the other; how an
            // unset value is treated is decided by SetFindParam.
            _findParams.Row = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Row));
            _findParams.Col = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Col));
            // CellsType is converted to a number here, unlike LinkedExcelName on the next line,
            // which stays a raw string.
            _findParams.CellsType = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.CellsType));
            _findParams.LinkedExcelName = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.LinkedExcelName);
            _findParams.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Count));

            // Every Define attribute is copied verbatim and is an empty string when absent.
            _findParams.Define1 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define1);
            _findParams.Define2 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define2);
            _findParams.Define3 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define3);
            _findParams.Define4 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define4);
            _findParams.Define5 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define5);
            _findParams.Define6 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define6);
            _findParams.Define7 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define7);
            _findParams.Define8 = xe.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.Define8);

            // The standard answer is read from the same element by the inherited SetStdAnswer.
            _findParams.OpvbKey = SetStdAnswer(xe);
            return _findParams;
        }


    }
}
