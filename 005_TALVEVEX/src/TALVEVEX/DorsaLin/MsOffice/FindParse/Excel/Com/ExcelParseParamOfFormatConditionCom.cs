/*
 * Reads one property of the conditional formats on a range in an Excel workbook opened through COM
 * interop, and returns it as a string answer. GetKsAnswer maps OpvbKey.PropKey to a
 * FormatConditionEnu value. It then finds the worksheet by its trimmed, case-insensitive name, or
 * else by the 1-based SheetNameAlias position, and takes the range from Row and Range. Finally it
 * either reports whether any condition is formula-based or collects GetFcPropValue results for one
 * condition or for all of them. Problems are returned in ErrInfo rather than thrown, except when
 * the object is not a workbook.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using MsExcel = Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    using MsOffice.FindParse.Excel.ExcelParseParam;
    using MsOffice.FindParse.QuestPropKey;
    using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
    using System;
    using System.Text;

    /// <summary>
    /// 分析excel中条件格式的参数
    /// </summary>
    public partial class ExcelParseParamOfFormatConditionCom : AbstractExcelParseParamOfFormatCondition
    {
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Only a COM _Workbook is accepted; any other object throws IllegalMarkParamException
            // instead of being reported in ErrInfo.
            if (!(obj is MsExcel._Workbook excelBook))
            {
                throw new IllegalMarkParamException("ExcelParseParamOfFormatConditionCom", "不是要求的MSExcel._Workbook类型！");
            }

            FormatConditionEnu match;
            try
            {
                // Parsing ignores case; an unknown or null key makes Enum.Parse throw, and that is
                // mapped to NotSupport so it ends in the unsupported-property answer below.
                match = (FormatConditionEnu)Enum.Parse(typeof(FormatConditionEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                match = FormatConditionEnu.NotSupport;
            }
            var ksa = new KsAnswerOfString();
            if (match == FormatConditionEnu.NotSupport)
            {
                ksa.ErrInfo = "不支持的属性类型！";
                return ksa;
            }
            var found = false;
            var sheetName = string.Empty;
            foreach (MsExcel.Worksheet wo in excelBook.Worksheets)
            {
                // Only the worksheet's name is trimmed before comparing; the untrimmed real name
                // is kept for the indexer lookup later.
                if (wo.Name.Trim().Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                {
                    sheetName = wo.Name;
                    found = true;
                    break;
                }
            }
            MsExcel.Worksheet worksheet;
            if (!found)
            {
                // SheetNameAlias is a 1-based sheet position, e.g. alias 2 in a three-sheet
                // workbook picks the second sheet and overwrites SheetName with that sheet's name.
                if (this.SheetNameAlias > 0 && excelBook.Worksheets.Count >= this.SheetNameAlias)
                {
                    worksheet = (MsExcel.Worksheet)excelBook.Worksheets[this.SheetNameAlias];
                    this.SheetName = worksheet.Name;
                }
                else
                {
                    ksa.ErrInfo = "参数指定的sheet:'" + this.SheetName + "'不存在！";
                    return ksa;
                }
            }
            else
            {
                worksheet = (MsExcel.Worksheet)excelBook.Worksheets[sheetName];
            }

            var range = worksheet.Range[Row, Range];
            if (range == null)
            {
                ksa.ErrInfo = "根据参数未找到指定的Range";
                return ksa;
            }
            // COM FormatConditions collections are 1-based, so both loops below run from 1 through
            // fcCount.
            var fcCount = range.FormatConditions.Count;
            if (fcCount == 0)
            {
                ksa.ErrInfo = "没有设置条件格式";
                return ksa;
            }
            /*这种格式比较少，提前置顶*/
            /*条件格式   设置为公式为true才通过*/
            if (match == FormatConditionEnu.IsFormatConditionsFormula)
            {
                // The answer is "True" as soon as any condition is formula-based, whatever
                // Find_FormatConditionsIndex holds.
                var isFormula = false;
                for (var i = 1; i <= fcCount; i++)
                {
                    dynamic fcItem = range.FormatConditions[i];
                    if (fcItem.Type == 2)//xlExpression
                    {
                        isFormula = true;
                        break;
                    }
                }
                ksa.KsAnswerTxt = isFormula ? "True" : "False";
                return ksa;
            }
            // An index above the count fails, e.g. index 3 when only 2 conditions exist; an index
            // of 0 or less selects every condition.
            if (fcCount < this.Find_FormatConditionsIndex && this.Find_FormatConditionsIndex > 0)
            {
                ksa.ErrInfo = "在指定的sheet'" + sheetName + "'中未找到第【" + this.Find_FormatConditionsIndex + "】个条件格式...";
                return ksa;
            }

            var sb = new StringBuilder();
            for (var i = 1; i <= fcCount; i++)
            {
                var fc = range.FormatConditions[i];
                // In all-conditions mode each value gets a trailing comma and line break, and a
                // condition whose property read throws is skipped silently; in single mode the
                // value is appended bare and the loop stops.
                if (this.Find_FormatConditionsIndex <= 0)
                {
                    try
                    {
                        sb.AppendLine(this.GetFcPropValue(fc, match) + ",");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (i == this.Find_FormatConditionsIndex)
                    {
                        sb.Append(this.GetFcPropValue(fc, match));
                        break;
                    }
                }
            }
            // If nothing was appended, the answer text is an empty string and ErrInfo stays unset.
            ksa.KsAnswerTxt = sb.ToString();
            return ksa;
        }
    }
}
