/*
 * Reads tab-related properties of one worksheet, or of the whole workbook, from a COM Excel
 * workbook and returns them as a string answer. The property comes from parsing OpvbKey.PropKey
 * into WorkSheetTabEnu. Sheet-number and name-list requests return first. Every other property
 * first finds a sheet by its trimmed name, with case ignored, and falls back to the 1-based
 * SheetNameAlias index if none matches. Failures are put in ErrInfo rather than thrown, except
 * when the object is not a workbook.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 参数说明：SheetName指定查找的工作表名；
    /// </summary>
    public class ExcelParseParamOfWorkSheetTabCom:AbstractExcelParseParamOfWorkSheetTab
    {
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Any other object, null included, raises IllegalMarkParamException instead of giving
            // an error answer.
            _Workbook o = obj as _Workbook;
            if (o == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfWorkSheetTabCom", "不是要求的MSExcel._Workbook类型！");
            }

            WorkSheetTabEnu paTp;
            try
            {
                // The parse ignores case, so "ishide" matches IsHide; any parse failure falls back
                // to NotSupport.
                paTp = (WorkSheetTabEnu)Enum.Parse(typeof(WorkSheetTabEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                paTp = WorkSheetTabEnu.NotSupport;
            }


            KsAnswerOfString ksAnswer = new KsAnswerOfString();

            if (paTp == WorkSheetTabEnu.NotSupport)
            {
                ksAnswer.ErrInfo="不支持的属性类型！";
                return ksAnswer;
            }

            bool bFind = false;
            string shNm = string.Empty ;

            if (paTp == WorkSheetTabEnu.WookbookNum)
            {
                // Worksheets are 1-based: with 3 sheets, SheetNum 3 returns the third sheet's name
                // and 4 gives the error.
                if (SheetNum>o.Worksheets.Count)
                {
                    ksAnswer.ErrInfo="在Excel文件中查找的第" +SheetNum+"工作薄不存在！";
                    return ksAnswer;
                }

                string strTemp = o.Worksheets[SheetNum].Name;
                ksAnswer.KsAnswerTxt = strTemp;
                return ksAnswer;
            }

            if (paTp == WorkSheetTabEnu.WookbookLst)
            {
                // SheetName holds names separated by "|"; empty pieces are dropped, so "A||B"
                // gives A and B.
                string[] arrSheetName = this.SheetName.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                ksAnswer.KsAnswerTxt = String.Empty;

                // The outer loop follows workbook order, so sheets B, A, C with SheetName "A|B"
                // give "B|A". Output uses the spelling from SheetName; only the sheet's own name
                // is trimmed before comparing.
                foreach (Worksheet sheet in o.Worksheets)
                {
                    foreach (var tempSheetName in arrSheetName)
                    {
                        if (sheet.Name.Trim().Equals(tempSheetName, StringComparison.OrdinalIgnoreCase))
                        {
                            ksAnswer.KsAnswerTxt += tempSheetName + "|";
                            break;
                        }
                    }
                }

                // Strips the trailing separator; if nothing matched, the answer is an empty
                // string.
                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(new char[] { '|' });

                ksAnswer.KsAnswerDescription = "工作表[" + SheetName + "]的显示顺序";//SheetName 为sheet名字列表，每个sheet名字以“|”间隔。如果某个工作表不存在，则返回中不含该名字。
                return ksAnswer;
            }


            // The first match wins, and shNm keeps the untrimmed sheet name so the later
            // Worksheets[shNm] lookup finds the same sheet.
            foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in o.Worksheets)
            {
                if (sheet.Name.Trim().Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                {
                    shNm = sheet.Name;
                    bFind = true;
                    break;
                }
            }

            // The existence check sets no ErrInfo; a missing sheet is reported as "false".
            if (paTp == WorkSheetTabEnu.Wookbook)
            {
                if (bFind)
                {
                    ksAnswer.KsAnswerTxt = "true";
                    ksAnswer.KsAnswerDescription = "工作表存在";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = "false";
                    ksAnswer.KsAnswerDescription = "工作表不存在";
                }
            }
            else
            {
                Worksheet wksheet = null;
                if (!bFind)
                {
                    // When the name is not found, SheetNameAlias is used as a 1-based index; zero
                    // or a value above the sheet count gives the error instead.
                    if (SheetNameAlias>0 && o.Worksheets.Count >=SheetNameAlias)
                    {
                        wksheet = (Worksheet)o.Worksheets[SheetNameAlias];
                    }
                    else
                    {
                        ksAnswer.ErrInfo="参数指定的sheet:'" + SheetName + "'不存在！";
                        return ksAnswer;
                    }


                }
                else
                {
                    wksheet = (Worksheet)o.Worksheets[shNm];
                    
                }

                switch (paTp)
                {
                    case WorkSheetTabEnu.WorkSheetTabColor:
                        // ColorIndex is boxed and turned into text; if that text is either of
                        // these two forms, the tab counts as uncolored, otherwise Tab.Color is
                        // returned as text.
                        if ("-4142".Equals(((object)wksheet.Tab.ColorIndex).ToString())
                            || "xlColorIndexNone".Equals(((object)wksheet.Tab.ColorIndex).ToString())) 
                        {
                            ksAnswer.KsAnswerTxt = "未设置标签颜色";
                        }
                        else 
                        {
                            ksAnswer.KsAnswerTxt = wksheet.Tab.Color.ToString();                        
                        }

                        break;
                    case WorkSheetTabEnu.IsHide:
                        switch (wksheet.Visible)
                        {
                            case XlSheetVisibility.xlSheetVisible:
                                ksAnswer.KsAnswerTxt = "Show";
                                break;
                            case XlSheetVisibility.xlSheetHidden:
                                ksAnswer.KsAnswerTxt = "Hide";
                                break;
                            case XlSheetVisibility.xlSheetVeryHidden:
                            // Any visibility value other than visible or hidden is reported as
                            // VeryHide.
                            default:
                                ksAnswer.KsAnswerTxt = "VeryHide";
                                break;
                        }

                        break;
                    case WorkSheetTabEnu.DisplayGridlines:
                        // Activating the located sheet makes the first window's gridline reading
                        // come from that sheet rather than from whichever sheet was active.
                        wksheet.Activate();
                        ksAnswer.KsAnswerTxt = o.Windows[1].DisplayGridlines.ToString();
                        break;
                    case WorkSheetTabEnu.DisplayWorkbookTabs:
                        // This case and ActivateSheetName read only from the first window, yet the
                        // named or aliased sheet must still exist to reach them.
                        ksAnswer.KsAnswerTxt = o.Windows[1].DisplayWorkbookTabs.ToString();
                        break;
                    case WorkSheetTabEnu.ActivateSheetName:
                        // Reports the name of the first selected sheet in the first window.
                        ksAnswer.KsAnswerTxt = o.Windows[1].SelectedSheets[1].Name.ToString();
                        break;
                    default:
                        break;
                }

                return ksAnswer;
            }

            return ksAnswer;
        }
    }
}
