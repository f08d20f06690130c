/*
 * Reads a candidate's answer from an Excel workbook. It scans a rectangular block of cells for one
 * whose text equals Find, then reads a cell in the same column at row FindNum+1. The property key
 * in OpvbKey.PropKey decides whether to return that cell's text or to report whether it has a
 * formula. Parameter problems come back as ErrInfo on the answer rather than as exceptions; only a
 * non-workbook argument throws. The sheet is picked by name first and by 1-based position second.
 */
using System;
using System.Linq;
using System.Text;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.FileOperationParamsDefine;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using MSExcel=Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfParaTitleFindCom:AbstracExcelParamOfParaTitleFind
    {
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            MSExcel._Workbook eworkbook = obj as MSExcel._Workbook;
            if (eworkbook == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfFormatConditionCom", "不是要求的MSExcel._Workbook类型！");
            }
            // PropKey is parsed ignoring case; any key that is not a member of the enum falls back
            // to NotSupport and produces an error answer.
            ExcelParaTitleFindEnu telKeyType = ExcelParaTitleFindEnu.NotSupport;
            try
            {
                telKeyType = (ExcelParaTitleFindEnu)Enum.Parse(typeof(ExcelParaTitleFindEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                telKeyType = ExcelParaTitleFindEnu.NotSupport;
            }
            KsAnswerOfString ksanswer = new KsAnswerOfString();
            if (telKeyType == ExcelParaTitleFindEnu.NotSupport)
            {
                ksanswer.ErrInfo = "不支持的属性类型！";
                return ksanswer;
            }
            bool IsFound = false;
            // Name matching here ignores case; when it succeeds, the sheet is fetched by name
            // again below.
            foreach (MSExcel.Worksheet worksheet in eworkbook.Worksheets)
            {
                if (worksheet.Name.Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                {
                    IsFound = true;
                    break;
                }
            }
            MSExcel.Worksheet sheet = null;
            //如果没有找到指定的sheet，则使用SheetNameAlias来找
            if (!IsFound)
            {
                // SheetNameAlias is a 1-based sheet position, so with three sheets only values 1
                // to 3 are accepted.
                if (SheetNameAlias > 0 && eworkbook.Worksheets.Count >= SheetNameAlias)
                {
                    sheet = (MSExcel.Worksheet)eworkbook.Worksheets[SheetNameAlias];
                }
                else
                {
                    ksanswer.ErrInfo = $"参数指定的sheet:'{SheetName}'不存在！";
                    return ksanswer;
                }
            }
            else
            {
                sheet = (MSExcel.Worksheet)eworkbook.Worksheets[SheetName];
            }
            ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
            // Only the first character of Row and Range is read as the column, as its ASCII code.
            // For Row "B2" and Range "D10" this gives srow 66 and erow 68, and the digits after it
            // give scell 2 and ecell 10.
            int srow = (int)(aSCIIEncoding.GetBytes(this.Row))[0];
            int erow = (int)(aSCIIEncoding.GetBytes(this.Range))[0];
            if(!ScoringConst.IsNumeric(this.Row.Substring(1)) || !ScoringConst.IsNumeric(this.Range.Substring(1)))
            {
                ksanswer.ErrInfo = "指定的单元格范围定义错误,请查看";
                return ksanswer;
            }
            int scell = Convert.ToInt32(this.Row.Substring(1));
            int ecell = Convert.ToInt32(this.Range.Substring(1));
            string FindTag = "";
            MSExcel.Range cell = null;
            // Rows are the outer loop and columns the inner one, so with the bounds above the
            // order is B2, C2, D2, B3 and so on. The inner break ends the row, and the FindTag
            // test in this condition ends the outer loop, so the first match is kept.
            for (int i = scell; i <= ecell && string.IsNullOrEmpty(FindTag); i++)
            {
                for (int j = srow; j <= erow; j++)
                {
                    if(j < 0 || j > 255 )
                    {
                        continue;
                    }
                    // The column code is turned back into a letter and joined with the row number
                    // to form an address such as "C5".
                    byte[] byte1 = new byte[] { (byte)j };
                    string chars = aSCIIEncoding.GetString(byte1);
                    chars += i;
                    cell = (MSExcel.Range)sheet.Range[chars];
                    if (cell != null)
                    {
                        if (cell.Text != null && cell.Text.ToString() == Find)
                        {
                            FindTag = chars;
                            break;
                        }
                    }
                }
            }
            //Find_Value 取FindTag所在列第FindNum+1行的值
            //FindHasTitleFormula判断FindTag所在列第FindNum+1行是否含有指定的标题公式
            if (telKeyType == ExcelParaTitleFindEnu.Find_Value || telKeyType == ExcelParaTitleFindEnu.FindHasTitleFormula)
            {
                string RightCell = "";
                if (!string.IsNullOrEmpty(FindTag))
                {
                    // The target row is fixed at FindNum+1 and does not depend on where the match
                    // was: a match at "C5" with FindNum 1 gives "C2". No match leaves RightCell
                    // empty, which leads to the not-found description.
                    RightCell = FindTag.Substring(0, 1) + (FindNum + 1).ToString();
                }
                MSExcel.Range rightCell = string.IsNullOrEmpty(RightCell) ? null : (MSExcel.Range)sheet.Range[RightCell];
                if (rightCell != null)
                {
                    if (telKeyType == ExcelParaTitleFindEnu.Find_Value)
                    {
                        ksanswer.KsAnswerTxt = rightCell.Text;
                    }
                    else if (telKeyType == ExcelParaTitleFindEnu.FindHasTitleFormula)
                    {
                        string headerText = rightCell.Text;

                        // If the text does not contain FindResult, no answer text is set and the
                        // answer goes back without it.
                        if (headerText.Contains(FindResult))
                        {
                            if (rightCell.HasFormula)
                            {
                                ksanswer.KsAnswerTxt = "true";
                            }
                            else
                            {
                                ksanswer.KsAnswerTxt = "false";
                            }
                        }
                    }
                }
                else
                {
                    ksanswer.KsAnswerDescription = "没有找到指定的目标";
                }
            }
            return ksanswer;
        }

    }
}
