/*
 * Answers one property query about a sheet in an Excel workbook reached through COM interop, and
 * returns the result as a string answer. GetKsAnswer parses OpvbKey.PropKey into a query kind. It
 * then either reads a sheet name by position, or scans the sheets for one whose name matches
 * SheetName and reports whether it exists, its kind, its tab colour or its position. For tab
 * colour and position, a sheet not found by name is taken by its 1-based index SheetNameAlias
 * instead. Problems are returned in ErrInfo rather than thrown, except when the input object is
 * not a workbook.
 */
using System;
using System.Linq;

using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// ExcelFindParse的参数
    /// 用于工作表
    /// </summary>
    public class ExcelParseParamOfWorkOrChartSheetTabCom : AbstractExcelParseParamOfWorkOrChartSheetTab //AbstractFindParseParam
    {
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //获取工作簿
            Excel._Workbook workbook = obj as Excel._Workbook;
            // This is the only case that throws; every later problem is reported in the returned
            // answer's ErrInfo.
            if (workbook == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfWorkOrChartSheetTabCom", "不是要求的MSExcel._Workbook类型！");
            }

            //获取关键题类型
            WorkOrChartSheetTabEnu keyType = WorkOrChartSheetTabEnu.NotSupport;
            try
            {
                // Parsing ignores case, so a key of "sheettabcolor" selects SheetTabColor; an
                // unknown or null key throws and falls back to NotSupport below.
                keyType = (WorkOrChartSheetTabEnu)Enum.Parse(typeof(WorkOrChartSheetTabEnu), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                //属性类不是要求的
                keyType = WorkOrChartSheetTabEnu.NotSupport;
            }
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (keyType == WorkOrChartSheetTabEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            // This query reads by position only, so it runs before the name scan; SheetNum is
            // 1-based, as COM sheet collections are.
            if (keyType == WorkOrChartSheetTabEnu.WookbookName)
            {
                //从1开始
                if (this.SheetNum > workbook.Sheets.Count)
                {
                    ksAnswer.ErrInfo = "在Excel文件中查找的第" + this.SheetNum + "工作薄不存在！";
                    return ksAnswer;
                }
                // Sheets mixes worksheets and chart sheets, so Name is read late-bound through
                // dynamic instead of by casting to one type.
                string num = ((dynamic)workbook.Sheets[this.SheetNum]).Name;
                ksAnswer.KsAnswerTxt = num;
                return ksAnswer;
            }

            Excel.Worksheet workSheet = null;
            Excel.Chart chartSheet = null;
            string actualSheetName = string.Empty;
            // Counts visited sheets; because the loop breaks on a match, count ends as the 1-based
            // position of the matched sheet, or as the total sheet count when nothing matched.
            int count = 0;

            //不区分大小写比较
            foreach (object sheet in workbook.Sheets)
            {
                count++;
                if (sheet is Excel.Worksheet)
                {
                    // Spaces are stripped from the sheet's name but not from SheetName, so a sheet
                    // named "Sales Data" matches SheetName "salesdata" but not "Sales Data".
                    if ((((Excel.Worksheet)sheet).Name.Replace(" ", "")).Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                    {
                        workSheet = (Excel.Worksheet)sheet;
                        actualSheetName = ((Excel.Worksheet)sheet).Name;
                        break;
                    }
                }
                else if (sheet is Excel.Chart)
                {
                    if ((((Excel.Chart)sheet).Name.Replace(" ", "")).Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                    {
                        chartSheet = (Excel.Chart)sheet;
                        actualSheetName = ((Excel.Chart)sheet).Name;
                        break;
                    }
                }
            }

            // Existence and type queries use only the name match and return before the index
            // fallback below.
            if (keyType == WorkOrChartSheetTabEnu.Wookbook)
            {
                //存在
                if ((workSheet != null) || (chartSheet != null))
                {
                    ksAnswer.KsAnswerTxt = "true";
                    ksAnswer.KsAnswerDescription = "工作表存在";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = "false";
                    ksAnswer.KsAnswerDescription = "工作表不存在";
                }
                return ksAnswer;
            }
            else if (keyType == WorkOrChartSheetTabEnu.WookbookType)
            {
                if (workSheet != null)
                {
                    ksAnswer.KsAnswerTxt = "普通工作表";
                    ksAnswer.KsAnswerDescription = string.Format("'{0}'工作表类型", this.SheetName);
                }
                else if (chartSheet != null)
                {
                    ksAnswer.KsAnswerTxt = "图表工作表";
                    ksAnswer.KsAnswerDescription = string.Format("'{0}'工作表类型", this.SheetName);
                }
                else
                {
                    ksAnswer.ErrInfo = string.Format("工作表'{0}'不存在", this.SheetName);
                }
                return ksAnswer;
            }

            //按名称未找到时按序号获取工作表
            if ((workSheet == null) && (chartSheet == null))
            {
                // Fallback for the remaining queries: SheetNameAlias must be a 1-based index
                // within the collection, for example 3 in a workbook of 5 sheets; otherwise the
                // missing sheet is reported.
                if ((this.SheetNameAlias > 0) && (workbook.Sheets.Count >= this.SheetNameAlias))
                {
                    if (workbook.Sheets[this.SheetNameAlias] is Excel.Worksheet)
                    {
                        workSheet = (Excel.Worksheet)workbook.Sheets[this.SheetNameAlias];
                    }
                    else if (workbook.Sheets[this.SheetNameAlias] is Excel.Chart)
                    {
                        chartSheet = (Excel.Chart)workbook.Sheets[this.SheetNameAlias];
                    }
                }
                else
                {
                    ksAnswer.ErrInfo = "参数指定的sheet:'" + this.SheetName + "'不存在！";
                    return ksAnswer;
                }
            }

            if (keyType == WorkOrChartSheetTabEnu.SheetTabColor)
            {
                if (workSheet != null)
                {
                    // A ColorIndex of -4142 is treated as no tab colour set; otherwise the tab's
                    // Color value is returned as its numeric text.
                    if ("-4142".Equals(((int)(workSheet.Tab.ColorIndex)).ToString()) || "xlColorIndexNone".Equals(((int)(workSheet.Tab.ColorIndex)).ToString()))
                    {
                        ksAnswer.KsAnswerTxt = "未设置标签颜色";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = workSheet.Tab.Color.ToString();
                    }
                }
                else
                {
                    if ("-4142".Equals(((int)(chartSheet.Tab.ColorIndex)).ToString()) || "xlColorIndexNone".Equals(((int)(chartSheet.Tab.ColorIndex)).ToString()))
                    {
                        ksAnswer.KsAnswerTxt = "未设置标签颜色";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = chartSheet.Tab.Color.ToString();
                    }
                }
                return ksAnswer;
            }
            else if (keyType == WorkOrChartSheetTabEnu.WookbookNum)
            {
                // Unlike the other branches, this one falls through to the shared return; after a
                // fallback by index, count still holds the total number of sheets, not
                // SheetNameAlias.
                ksAnswer.KsAnswerTxt = count.ToString();
            }

            return ksAnswer;
        }
    }
}
