/*
 * Turns a Word table row/column rule element into the parameter object that ParseTypeFactory picks
 * for ParseType. It reads cell position, compared columns, a table number clamped to at least 1,
 * cell type, linked Excel name, search text and count, Define1 to Define8, and the standard
 * answer. Every attribute is assigned unconditionally, so missing text attributes become empty
 * strings.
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
    public class ParseScoringOfTableTestRowCol : ParseScoringRuleBase
    {
        protected override IFindParseParam ParseFindParam(XmlElement xe)
        {
            AbstractWordParseParamOfTableTestRowCol wordParseParamOfTableTest = ParseTypeFactory.GetParserOfTableTestRowColByType(ParseType);
            wordParseParamOfTableTest.Row = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Row));
            wordParseParamOfTableTest.Col = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Col));
            wordParseParamOfTableTest.ColsToBeCompared = xe.GetAttribute(XmlScoringResource.ColsToBeCompared);

            // Any result below 1, for instance 0, becomes table 1. SetFindParam is evaluated
            // twice, once for the comparison and once for the value.
            wordParseParamOfTableTest.TableNo = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo)) < 1 ? 1 : OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.TableNo));
            wordParseParamOfTableTest.CellsType = xe.GetAttribute(XmlScoringResource.CellsType);

            // CellsType and LinkedExcelName are stored as raw attribute text, without conversion.
            wordParseParamOfTableTest.LinkedExcelName = xe.GetAttribute(XmlScoringResource.LinkedExcelName);
            wordParseParamOfTableTest.OpvbKey = SetStdAnswer(xe);

            wordParseParamOfTableTest.Find = xe.GetAttribute(XmlScoringResource.Find);
            // Count is set even when it converts to 0, unlike in ParseScoringOfParaFind, which
            // skips zero values.
            wordParseParamOfTableTest.Count = OfficeParseUtils.SetFindParam(xe.GetAttribute(XmlScoringResource.Count));
            wordParseParamOfTableTest.Define1 = xe.GetAttribute(XmlScoringResource.Define1);
            wordParseParamOfTableTest.Define2 = xe.GetAttribute(XmlScoringResource.Define2);
            wordParseParamOfTableTest.Define3 = xe.GetAttribute(XmlScoringResource.Define3);
            wordParseParamOfTableTest.Define4 = xe.GetAttribute(XmlScoringResource.Define4);
            wordParseParamOfTableTest.Define5 = xe.GetAttribute(XmlScoringResource.Define5);
            wordParseParamOfTableTest.Define6 = xe.GetAttribute(XmlScoringResource.Define6);
            wordParseParamOfTableTest.Define7 = xe.GetAttribute(XmlScoringResource.Define7);
            wordParseParamOfTableTest.Define8 = xe.GetAttribute(XmlScoringResource.Define8);

            return wordParseParamOfTableTest;
        }
    }

}
