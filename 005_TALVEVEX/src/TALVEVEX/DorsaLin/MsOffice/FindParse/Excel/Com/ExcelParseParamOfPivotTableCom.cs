/*
 * Reads properties of pivot tables on one worksheet as a candidate's answer, with OpvbKey.PropKey
 * naming the property. Checks for any pivot table, or for one covering Cell, are answered before a
 * specific table is needed. After that, the table at 1-based position PivotTablesNum is read in
 * one of two ways. The first switch reads table-level values. Otherwise it reads a property of one
 * field, taken from the collection named by ExcelFieldType and matched by ExcelFieldName through
 * FindField. Pivot objects are handled as dynamic, so their members are resolved at run time and a
 * bad member fails only when its branch runs.
 */
using System;
using System.Collections.Generic;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.APIUtils.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfPivotTableCom : AbstracExcelParamOfPivotTable
    {
        /// <summary>
        /// Logger named after this class; it records how many pivot tables the chosen sheet holds.
        /// </summary>
        ILogger log = LoggerClient.GetLogger("TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com.ExcelParseParamOfPivotTableCom");

        /// <summary>
        /// 获取考生答案：Sheet中第PivotTablesNum个数据透视表的属性；字段属性取ExcelFieldType指定的字段集合中名为ExcelFieldName的字段
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            _Workbook book = obj as _Workbook;
            if (book == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfPivotTableCom", "不是要求的MSExcel._Workbook类型！");
            }
            ExcelPivoTableEnu pivotEnu;
            try
            {
                pivotEnu = (ExcelPivoTableEnu)Enum.Parse(typeof(ExcelPivoTableEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pivotEnu = ExcelPivoTableEnu.NotSupport;
            }
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (pivotEnu == ExcelPivoTableEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            // ExcelComUtils.FindSheet does the sheet lookup by name and fallback position; a null
            // result becomes an error answer.
            Worksheet sheet = ExcelComUtils.FindSheet(book, SheetName, SheetNameAlias);
            if (sheet == null)
            {
                ksAnswer.ErrInfo = "参数指定的sheet:'" + SheetName + "'不存在！";
                return ksAnswer;
            }
            int count = sheet.PivotTables().Count;
            log.Debug("Sheet'" + sheet.Name + "'中的数据透视表数量为：'" + count + "'");
            if (pivotEnu == ExcelPivoTableEnu.HasPivotTable)
            {
                // The answer text is "True" or "False", as produced by bool.ToString.
                ksAnswer.KsAnswerTxt = (count > 0).ToString();
                return ksAnswer;
            }
            if (pivotEnu == ExcelPivoTableEnu.IsExistPivotOfRange)
            {
                try
                {
                    ksAnswer.KsAnswerTxt = (sheet.Range[Cell].PivotTable != null).ToString();
                }
                catch (Exception)
                {
                    //单元格不在数据透视表中时PivotTable属性引发异常
                    ksAnswer.KsAnswerTxt = false.ToString();
                }
                return ksAnswer;
            }
            // Excel's PivotTables collection is 1-based, so with two tables PivotTablesNum 2
            // passes this check and 3 produces the error.
            if (count < PivotTablesNum)
            {
                ksAnswer.ErrInfo = "在指定的sheet'" + sheet.Name + "'中未找到第" + PivotTablesNum + "个数据透视表";
                return ksAnswer;
            }
            dynamic pivot = sheet.PivotTables(PivotTablesNum);
            // Cases here return at once; any other key falls through to the field-level switch
            // below.
            switch (pivotEnu)
            {
                case ExcelPivoTableEnu.PivoTableRow:
                    // FieldNames yields the fields in collection order, and they are joined with
                    // commas, for example "Region,Product".
                    ksAnswer.KsAnswerTxt = string.Join(",", FieldNames(pivot.RowFields()));
                    return ksAnswer;
                case ExcelPivoTableEnu.PivoTableCol:
                    ksAnswer.KsAnswerTxt = string.Join(",", FieldNames(pivot.ColumnFields()));
                    return ksAnswer;
                case ExcelPivoTableEnu.PivoTableData:
                    ksAnswer.KsAnswerTxt = string.Join(",", FieldNames(pivot.DataFields()));
                    return ksAnswer;
                case ExcelPivoTableEnu.PivoTablePage:
                    ksAnswer.KsAnswerTxt = string.Join(",", FieldNames(pivot.PageFields()));
                    return ksAnswer;
                case ExcelPivoTableEnu.IsExistRowField:
                    ksAnswer.KsAnswerTxt = (FindField(pivot.RowFields()) != null).ToString();
                    return ksAnswer;
                case ExcelPivoTableEnu.IsExistColField:
                    ksAnswer.KsAnswerTxt = (FindField(pivot.ColumnFields()) != null).ToString();
                    return ksAnswer;
                case ExcelPivoTableEnu.IsExistDataField:
                    ksAnswer.KsAnswerTxt = (FindField(pivot.DataFields()) != null).ToString();
                    return ksAnswer;
                case ExcelPivoTableEnu.PivotTableStyle:
                    ksAnswer.KsAnswerTxt = pivot.TableStyle2.NameLocal;
                    return ksAnswer;
                case ExcelPivoTableEnu.ShowDrillIndicators:
                    ksAnswer.KsAnswerTxt = pivot.ShowDrillIndicators.ToString();
                    return ksAnswer;
                case ExcelPivoTableEnu.PivotRange:
                    // Address returns the absolute form, such as "$A$3:$C$10"; stripping the
                    // dollar signs gives "A3:C10".
                    ksAnswer.KsAnswerTxt = ((string)pivot.TableRange1.Address).Replace("$", "");
                    return ksAnswer;
                case ExcelPivoTableEnu.GetPivotCellValueLst:
                case ExcelPivoTableEnu.GetPivotCellTextLst:
                    //未指定单元格时取整个数据透视表区域
                    dynamic cells = string.IsNullOrEmpty(Cell) ? pivot.TableRange1 : string.IsNullOrEmpty(Range) ? sheet.Range[Cell] : sheet.Range[Cell, Range];
                    List<string> values = new List<string>();
                    foreach (dynamic cell in cells)
                    {
                        // Text gives the displayed string and Value2 the underlying value,
                        // converted with Convert.ToString so that an empty cell becomes an empty
                        // string.
                        values.Add(pivotEnu == ExcelPivoTableEnu.GetPivotCellTextLst ? (string)cell.Text : Convert.ToString(cell.Value2));
                    }
                    // This branch returns a list answer instead of the single-string answer built
                    // above.
                    return new KsAnswerOfStringList { LstResult = values };
            }
            //字段的属性
            dynamic fields;
            // "Fields" and "CountOfFields" both map to the data fields; any other value, including
            // "PivotFilters" or an empty string, searches all PivotFields.
            switch (ExcelFieldType)
            {
                case "RowFields":
                    fields = pivot.RowFields();
                    break;
                case "ColumnFields":
                    fields = pivot.ColumnFields();
                    break;
                case "PageFields":
                    fields = pivot.PageFields();
                    break;
                case "Fields":
                case "CountOfFields":
                    fields = pivot.DataFields();
                    break;
                default:
                    fields = pivot.PivotFields();
                    break;
            }
            dynamic field = FindField(fields);
            if (field == null)
            {
                ksAnswer.ErrInfo = "数据透视表中未找到字段'" + ExcelFieldName + "'";
                return ksAnswer;
            }
            // Filter positions are 1-based in Excel; zero or a negative FilterIndexNum is taken as
            // the first filter.
            int filterIndex = FilterIndexNum <= 0 ? 1 : FilterIndexNum;
            // A key handled by neither switch leaves the answer text unset.
            switch (pivotEnu)
            {
                case ExcelPivoTableEnu.LabelRange:
                    ksAnswer.KsAnswerTxt = ((string)field.LabelRange.Address).Replace("$", "");
                    break;
                case ExcelPivoTableEnu.DataRange:
                    ksAnswer.KsAnswerTxt = ((string)field.DataRange.Address).Replace("$", "");
                    break;
                case ExcelPivoTableEnu.DataItems:
                    ksAnswer.KsAnswerTxt = string.Join(",", FieldNames(field.PivotItems()));
                    break;
                case ExcelPivoTableEnu.PivotFiltersDataField:
                    // Reads the name of the value field that the filter at position filterIndex
                    // applies to.
                    ksAnswer.KsAnswerTxt = field.PivotFilters(filterIndex).DataField.Name;
                    break;
                case ExcelPivoTableEnu.PivotFiltersValue:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.PivotFilters(filterIndex).Value1);
                    break;
                case ExcelPivoTableEnu.PivotSortOrder:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.AutoSortOrder);
                    break;
                case ExcelPivoTableEnu.PivotSortField:
                    ksAnswer.KsAnswerTxt = field.AutoSortField;
                    break;
                case ExcelPivoTableEnu.DataFieldFunction:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.Function);
                    break;
                case ExcelPivoTableEnu.DataRangeAlignment:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.DataRange.HorizontalAlignment);
                    break;
                case ExcelPivoTableEnu.LabelRangeAlignment:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.LabelRange.HorizontalAlignment);
                    break;
                case ExcelPivoTableEnu.DataRangeNumberFormat:
                    ksAnswer.KsAnswerTxt = Convert.ToString(field.DataRange.NumberFormat);
                    break;
            }
            return ksAnswer;
        }

        /// <summary>
        /// 字段集合（或字段项集合）中各项的名称
        /// </summary>
        private static List<string> FieldNames(dynamic fields)
        {
            // Works on any COM collection whose items have a Name, so it serves both field
            // collections and the PivotItems of one field. An empty collection yields an empty
            // list, which joins to an empty string.
            List<string> names = new List<string>();
            foreach (dynamic field in fields)
            {
                names.Add(field.Name);
            }
            return names;
        }

        /// <summary>
        /// 按名称或源名称（值字段如“求和项:金额”的源名称为“金额”）查找ExcelFieldName字段，没有时返回null
        /// </summary>
        private dynamic FindField(dynamic fields)
        {
            // The first match in collection order wins, and Name is checked before SourceName on
            // each item.
            foreach (dynamic field in fields)
            {
                if (ExcelFieldName.Equals((string)field.Name, StringComparison.OrdinalIgnoreCase) || ExcelFieldName.Equals((string)field.SourceName, StringComparison.OrdinalIgnoreCase))
                {
                    return field;
                }
            }
            return null;
        }

    }
}
