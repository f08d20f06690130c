/*
 * Reads one conditional-formatting property of a worksheet from an opened SpreadsheetDocument and
 * returns it as a string answer. GetKsAnswer turns the configured property key into a
 * FormatConditionEnu and finds the sheet by name, or else by relationship id alias. It then walks
 * the sheet's conditional formatting rules, pairing each with a differential format from the
 * workbook stylesheet by index. Only rules whose reference list contains Row:Range contribute, and
 * a later match overwrites an earlier one. An unknown key or a missing sheet is reported through
 * ErrInfo; a wrong argument type throws.
 */
using System;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.Log;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    /// <summary>
    /// 从对宜的xml里找指定值。
    /// </summary>
    public class ExcelParseParamOfFormatConditionXml: AbstractExcelParseParamOfFormatCondition
    {
        private ILogger log = LoggerClient.GetLogger("ExcelParseParamOfFormatConditionXml");
        /// <summary>
        /// 获取知识点的答案。
        /// </summary>
        /// <param name="obj">困难显示性拓息而自定义的对宜。</param>
        /// <param name="scoringResourcePath">答卷的解压缩根目录。</param>
        /// <returns>答案的文本与描述。</returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The caller must pass the opened package itself; any other object, or null, fails the
            // as-cast and throws.
            SpreadsheetDocument package = obj as SpreadsheetDocument;
            if (null == package)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfFormatConditionXml", "不是要求的SpreadsheetDocument类型");
            }
            FormatConditionEnu proType;
            try
            {
                // Matching ignores case, so a key such as "formatconditionsrank" still selects
                // FormatConditionsRank; a null or unknown key lands in the catch.
                proType = (FormatConditionEnu)Enum.Parse(typeof(FormatConditionEnu), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                proType = FormatConditionEnu.NotSupport;
            }

            KsAnswerOfString answer = new KsAnswerOfString();
            if (FormatConditionEnu.NotSupport == proType)
            {
                answer.ErrInfo = "不支持的属性类型！";
                return answer;
            }

            //Read the workbook part.
            WorkbookPart workbookPart = package.WorkbookPart;

            //Search for Sheet1 in the workbook for position. Get the corresponding sheet.
            //先使用名称查找，再使用别名查找
            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == SheetName).FirstOrDefault();
            // Fallback: the alias is treated as the numeric part of a relationship id, so alias 2
            // matches a sheet whose Id is "rId2".
            if (null == sheet)
            {
                sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Id == "rId" + SheetNameAlias).FirstOrDefault();
                if (null == sheet)
                {
                    answer.ErrInfo = "不存在'" + SheetName + "'Sheet";
                    return answer;
                }
            }

            //Get to the worksheet part from that sheet.
            WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);

            // The rules are copied into a list before the walk.
            foreach (ConditionalFormattingRule dfRu in worksheetPart.Worksheet.Descendants<ConditionalFormattingRule>().ToList())
            {
                // The rule's parent holds the space-separated cell ranges it applies to, for
                // example "A1:B5 D1:D3".
                string range = ((ConditionalFormatting)dfRu.Parent).SequenceOfReferences.InnerText;
                DifferentialFormat dbFormat;
                try
                {
                    // FormatId is a zero-based index into the stylesheet's dxf list. A missing
                    // styles part, a missing FormatId or an index past the end throws, and that
                    // rule is skipped.
                    dbFormat = workbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats.Descendants<DifferentialFormat>().ToList()[Convert.ToInt32(dfRu.FormatId.Value)];
                }
                catch (Exception)
                {
                    continue;
                }

                //条件格式仅会定义，则需要加以区分
                if (range.Contains(this.Row + ":" + this.Range))
                {
                    // Substring match: Row "A1" with Range "B5" looks for "A1:B5", which "A1:B5
                    // D1:D3" contains.
                    if (FormatConditionEnu.FormatConditionsRank == proType)
                    {
                        if (dfRu.Rank != null)
                        {
                            answer.KsAnswerTxt = dfRu.Rank.Value.ToString();
                        }
                    }
                    else if (FormatConditionEnu.FormatConditionsColor == proType)
                    {
                        if (dbFormat.Font != null && dbFormat.Font.Color != null && ((ColorType)dbFormat.Font.Color).Rgb != null)
                        {
                            answer.KsAnswerTxt = ((ColorType)dbFormat.Font.Color).Rgb.Value;
                        }
                    }
                    else if (FormatConditionEnu.FormatConditionsBold == proType)
                    {
                        if (dbFormat.Font != null && dbFormat.Font.Bold != null)
                        {
                            // A bold element without a val attribute yields "true"; with val set,
                            // bool.ToString gives "True" or "False".
                            answer.KsAnswerTxt = (((BooleanPropertyType)dbFormat.Font.Bold).Val == null) ? "true" : ((BooleanPropertyType)dbFormat.Font.Bold).Val.Value.ToString();
                        }
                    }
                    else if (FormatConditionEnu.FormatConditionsInteriorColor == proType)
                    {
                        // Takes the first background colour found anywhere under the differential
                        // format.
                        BackgroundColor bgColor = dbFormat.Descendants<BackgroundColor>().FirstOrDefault();
                        if (bgColor != null && ((ColorType)bgColor).Rgb != null)
                        {
                            answer.KsAnswerTxt = ((ColorType)bgColor).Rgb.Value;
                        }
                    }
                }
            }

            // If no rule matched or none carried the property, the answer has neither text nor
            // error set.
            return answer;
        }

    }
}
