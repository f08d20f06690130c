/*
 * Reads the line style of a cell range's borders from an Excel workbook through COM interop and
 * returns it as a string answer. GetKsAnswer turns OpvbKey.PropKey into an ExcelBorderEnu, finds
 * the worksheet, takes Range[Row, Range] from it, and then reads the style. The style comes from
 * all borders when BorderType is XlInBorder. For any other BorderType it comes from the single
 * border that GetBorderStyle maps BorderType to. A wrong input type throws, while an unsupported
 * property, a missing sheet or a null range come back as ErrInfo on the returned answer.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// MsExcel--边框 列表元素的解析类
    /// sheet名--可以为空
    /// 行--支持通配符N
    /// 列
    /// </summary>
    public class ExcelParseParamOfBorderCom : AbstractExcelParseParamOfBorder
    {

        /// <summary>
        /// 获取边框对象
        /// </summary>
        /// <param name="borderEnu"></param>
        /// <returns></returns>
        public static Excel.XlBordersIndex GetBorderStyle(BorderEnu borderEnu)
        {
            // Any BorderEnu not matched by a case below leaves this 0 in place and returns it as
            // is.
            Excel.XlBordersIndex xlBordersIndex = 0;
            switch (borderEnu)
            {
                // XlInBorder maps to the same index as xlInsideHorizontal, but GetKsAnswer reads
                // XlInBorder through the whole Borders collection and never calls this method for
                // it.
                case BorderEnu.XlInBorder:
                    xlBordersIndex = Excel.XlBordersIndex.xlInsideHorizontal;
                    break;
                case BorderEnu.xlInsideHorizontal:
                    xlBordersIndex = Excel.XlBordersIndex.xlInsideHorizontal;
                    break;
                case BorderEnu.xlinsidevertical:
                    xlBordersIndex = Excel.XlBordersIndex.xlInsideVertical;
                    break;
                case BorderEnu.xldiagonaldown:
                    xlBordersIndex = Excel.XlBordersIndex.xlDiagonalDown;
                    break;
                case BorderEnu.xldiagonalup:
                    xlBordersIndex = Excel.XlBordersIndex.xlDiagonalUp;
                    break;
                case BorderEnu.xledgebottom:
                    xlBordersIndex = Excel.XlBordersIndex.xlEdgeBottom;
                    break;
                case BorderEnu.xledgeleft:
                    xlBordersIndex = Excel.XlBordersIndex.xlEdgeLeft;
                    break;
                case BorderEnu.xledgeright:
                    xlBordersIndex = Excel.XlBordersIndex.xlEdgeRight;
                    break;
                case BorderEnu.xledgetop:
                    xlBordersIndex = Excel.XlBordersIndex.xlEdgeTop;
                    break;
                default:
                    break;
            }
            return xlBordersIndex;
        }
        /// <summary>
        /// 获取答案
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var msExcel = obj as Excel._Workbook;
            if (msExcel == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfBorderCom", "不是要求的MSExcel._Workbook类型！");
            }
            //属性选项
            ExcelBorderEnu excelBorderEnu = ExcelBorderEnu.NotSupport;
            try
            {
                // The parse ignores case, so "bordersize" also matches BorderSize; any parse
                // failure, such as an unknown name, falls into the catch and becomes NotSupport.
                excelBorderEnu = (ExcelBorderEnu)Enum.Parse(typeof(ExcelBorderEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                excelBorderEnu = ExcelBorderEnu.NotSupport;
            }

            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (excelBorderEnu == ExcelBorderEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            ///获取对象
            ///Workbook--Sheet Range
            bool flag = false;
            // The match ignores case, and the loop only records whether a sheet exists; the sheet
            // itself is fetched by name further down.
            foreach (Excel.Worksheet msheet in msExcel.Worksheets)
            {
                if (msheet.Name.Equals(SheetName, StringComparison.OrdinalIgnoreCase))
                {
                    flag = true;
                    break;
                }
            }
            Excel.Worksheet msWorksheet = null;
            if (flag == false)
            {
                // Worksheets is indexed from 1, so with three sheets an alias of 2 picks the
                // second sheet, while an alias of 0 or of 4 gives the missing-sheet error.
                if (SheetNameAlias > 0 && msExcel.Worksheets.Count >= SheetNameAlias)
                {
                    msWorksheet = (Excel.Worksheet)msExcel.Worksheets[SheetNameAlias];
                }
                else
                {
                    ksAnswer.ErrInfo = "参数指定的sheet:'" + SheetName + "'不存在！";
                    return ksAnswer;
                }
            }
            else
            {
                msWorksheet = (Excel.Worksheet)msExcel.Worksheets[SheetName];
            }

            // Row and Range are passed as the two corner arguments of Range, so for example "A1"
            // and "C3" select the block A1:C3.
            Excel.Range msRange =
                ((Excel._Worksheet)msWorksheet).Range[Row, Range];
            if (msRange == null)
            {
                ksAnswer.ErrInfo = "根据参数未找到指定的Range";
                return ksAnswer;
            }
            string answerTxt = string.Empty;
            // Only BorderSize fills KsAnswerTxt; any other supported property returns the answer
            // as it was constructed.
            if (excelBorderEnu == ExcelBorderEnu.BorderSize)
            {
                answerTxt = "";
                //边框大小
                //查找时，需要在原有的边框样式的基础上进行判分
                if (BorderType == BorderEnu.XlInBorder)
                {
                    // When the borders in the range have differing styles, LineStyle comes back as
                    // DBNull and the answer becomes "混合型" (mixed); otherwise it is the style
                    // value's text.
                    answerTxt = !DBNull.Value.Equals(msRange.Borders.LineStyle)
                        ? (msRange.Borders.LineStyle.ToString())
                        : "混合型"; 
                }
                else
                {
                    // The same DBNull test is applied to the single border selected through
                    // GetBorderStyle.
                    answerTxt = !DBNull.Value.Equals(msRange.Borders[
                         GetBorderStyle(
                        BorderType)]
                        .LineStyle)
                        ? (msRange.Borders[
                            GetBorderStyle(
                            BorderType)].LineStyle.ToString())
                        : "混合型";
                }


                ksAnswer.KsAnswerTxt = answerTxt;
            }
            return ksAnswer;
        }
    }
}
