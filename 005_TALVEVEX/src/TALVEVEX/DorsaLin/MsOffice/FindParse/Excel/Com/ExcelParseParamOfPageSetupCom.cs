/*
 * Reads one page-setup property from a worksheet of an Excel workbook opened through COM and
 * returns it as text in a string answer object. The property is chosen by OpvbKey.PropKey, the
 * sheet by SheetName or, failing that, by the position in SheetNameAlias. Define1 and Define2
 * refine the header, footer and margin cases. Any setup problem is reported through ErrInfo on the
 * returned answer, except a wrong input type, which throws.
 */
using System;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using Microsoft.Office.Interop.Excel;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// excel页面设置
    /// </summary>
    public class ExcelParseParamOfPageSetupCom : AbstracExcelParamOfPageSetup
    {
        /// <summary>
        /// 获取单一操作的考点答案
        /// </summary>
        /// <param name="obj">异常返回null</param>
        /// <param name="scoringResourcePath"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Any object that is not a COM _Workbook, including null, fails this cast and triggers
            // the exception below.
            _Workbook book = obj as _Workbook;
            if (book == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfPageSetupCom", "不是要求的MSExcel._Workbook类型！");
            }
            ExcelPageSetupEnum propType;
            try
            {
                // The key is parsed case-insensitively. A null, empty or unknown key falls into
                // the catch and becomes NotSupport, so parsing errors never escape this method.
                propType = (ExcelPageSetupEnum)System.Enum.Parse(typeof(ExcelPageSetupEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                propType = ExcelPageSetupEnum.NotSupport;
            }
            // This one answer object is filled by whichever branch below matches. The early
            // returns hand it back with only ErrInfo set.
            KsAnswerOfString itemKsAwser = new KsAnswerOfString();
            //属性不支持错误！
            if (propType == ExcelPageSetupEnum.NotSupport)
            {
                itemKsAwser.ErrInfo = "不支持的属性类型！";
                return itemKsAwser;
            }

            dynamic sheet = null;
            //遍历，是否存在该sheet页签
            foreach (dynamic item in book.Sheets)
            {
                // Spaces are removed from the workbook's sheet name but not from SheetName. So a
                // sheet named "Sheet 1" matches "sheet1", while a SheetName that itself contains
                // spaces cannot match a sheet whose name has them.
                if (item.Name.Replace(" ", "").Equals(this.SheetName, StringComparison.OrdinalIgnoreCase))
                {
                    sheet = item;
                    break;
                }
            }
            //支持给常量传参数，页签 别名
            if (sheet == null)
            {
                // This falls back to picking the sheet by position in the Sheets collection. For
                // example, an alias of 2 in a three-sheet workbook picks the second sheet, while
                // an alias of 0 or of 4 produces the error below.
                if (SheetNameAlias > 0 && book.Sheets.Count >= SheetNameAlias)
                {
                    sheet = book.Sheets[SheetNameAlias];
                }
                else
                {
                    itemKsAwser.ErrInfo = "参数指定的sheet:'" + this.SheetName + "'不存在！";
                    return itemKsAwser;
                }
            }

            // The sheet is dynamic, so the PageSetup object is cast to the interop type here.
            PageSetup pageSetup = (PageSetup)sheet.PageSetup;

            if (propType == ExcelPageSetupEnum.PaperSize)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.PaperSize.ToString();
            }
            else if (propType == ExcelPageSetupEnum.PaperOrientation)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.Orientation.ToString();
            }
            else if (propType == ExcelPageSetupEnum.FitToPagesWide)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.FitToPagesWide.ToString();
            }
            else if (propType == ExcelPageSetupEnum.FitToPagesTall)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.FitToPagesTall.ToString();
            }
            else if (propType == ExcelPageSetupEnum.CenterHorizontally)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.CenterHorizontally.ToString();
            }
            else if (propType == ExcelPageSetupEnum.CenterVertically)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.CenterVertically.ToString();
            }
            else if (propType == ExcelPageSetupEnum.PrintArea)
            {
                // Absolute-reference markers are dropped so the answer can be compared as plain
                // text, for example "$A$1:$C$10" becomes "A1:C10".
                itemKsAwser.KsAnswerTxt = pageSetup.PrintArea.ToString().Replace("$", "");
            }
            else if (propType == ExcelPageSetupEnum.PrintTitleRows)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.PrintTitleRows.ToString();
            }
            else if (propType == ExcelPageSetupEnum.PrintTitleColumns)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.PrintTitleColumns.ToString();
            }
            else if (propType == ExcelPageSetupEnum.Header)
            {
                // Define1 picks the header section: 1 is left, 2 is center, 3 is right. Any other
                // number joins all three with no separator. A non-numeric Define1 makes
                // Convert.ToInt32 throw.
                switch (Convert.ToInt32(Define1))
                {
                    case 1:
                        itemKsAwser.KsAnswerTxt = pageSetup.LeftHeader.ToString();
                        break;
                    case 2:
                        itemKsAwser.KsAnswerTxt = pageSetup.CenterHeader.ToString();
                        break;
                    case 3:
                        itemKsAwser.KsAnswerTxt = pageSetup.RightHeader.ToString();
                        break;
                    default:
                        itemKsAwser.KsAnswerTxt = pageSetup.LeftHeader.ToString() + pageSetup.CenterHeader.ToString() + pageSetup.RightHeader.ToString();
                        break;
                }
            }
            else if (propType == ExcelPageSetupEnum.Footer)
            {
                // Footer sections are chosen the same way as the header sections above.
                switch (Convert.ToInt32(Define1))
                {
                    case 1:
                        itemKsAwser.KsAnswerTxt = pageSetup.LeftFooter.ToString();
                        break;
                    case 2:
                        itemKsAwser.KsAnswerTxt = pageSetup.CenterFooter.ToString();
                        break;
                    case 3:
                        itemKsAwser.KsAnswerTxt = pageSetup.RightFooter.ToString();
                        break;
                    default:
                        itemKsAwser.KsAnswerTxt = pageSetup.LeftFooter.ToString() + pageSetup.CenterFooter.ToString() + pageSetup.RightFooter.ToString();
                        break;
                }
            }
            else if (propType == ExcelPageSetupEnum.Zoom)
            {
                itemKsAwser.KsAnswerTxt = pageSetup.Zoom.ToString();
            }
            else if (propType == ExcelPageSetupEnum.HeaderMargin)
            {
                // Excel reports this margin in points. It is scaled by 0.03527, for example 72
                // gives 2.53944, and is left unrounded, unlike the Margin case below.
                itemKsAwser.KsAnswerTxt = ((double)(pageSetup.HeaderMargin * 0.03527)).ToString();
            }
            else if (propType == ExcelPageSetupEnum.FooterMargin)
            {
                itemKsAwser.KsAnswerTxt = ((double)(pageSetup.FooterMargin * 0.03527)).ToString();
            }
            else if (propType == ExcelPageSetupEnum.Margin)
            {
                // Each margin named in Define2 is appended, rounded to two decimals and followed
                // by '|'. The output order is always top, bottom, left, right, whatever order
                // Define2 lists them in.
                if (Define2.Contains("上边距"))
                {
                    itemKsAwser.KsAnswerTxt += ((double)(pageSetup.TopMargin * 0.03527)).ToString("0.00") + "|";
                }
                if (Define2.Contains("下边距"))
                {
                    itemKsAwser.KsAnswerTxt += ((double)(pageSetup.BottomMargin * 0.03527)).ToString("0.00") + "|";
                }
                if (Define2.Contains("左边距"))
                {
                    itemKsAwser.KsAnswerTxt += ((double)(pageSetup.LeftMargin * 0.03527)).ToString("0.00") + "|";
                }
                if (Define2.Contains("右边距"))
                {
                    itemKsAwser.KsAnswerTxt += ((double)(pageSetup.RightMargin * 0.03527)).ToString("0.00") + "|";
                }
                // This removes the trailing separator, for example "2.54|1.91|" becomes
                // "2.54|1.91".
                itemKsAwser.KsAnswerTxt = itemKsAwser.KsAnswerTxt.Trim('|');
                // The requested margin list is kept alongside the values so the pipe-separated
                // numbers can be matched back to their names.
                itemKsAwser.KsAnswerDescription = Define2;
            }
            // If the parsed key matched none of the branches above, the answer is returned with no
            // text and no error set.
            return itemKsAwser;
        }
    }
}
