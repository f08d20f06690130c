/*
 * Reads properties of an Excel table (a ListObject) on one worksheet as a candidate's answer, with
 * OpvbKey.PropKey naming the property. The sheet is located through ExcelComUtils.FindSheet and
 * the table is picked by 1-based position. The existence key is answered before the table itself
 * is touched; the other keys each read one property of that table through a dynamic reference.
 */
using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using MsExcel = Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfTableCom : AbstracExcelParamOfTable
    {
        /// <summary>
        /// 获取考生答案：Sheet中第FndTableIndex个表格（ListObject，未指定时为第1个）的属性
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var book = obj as MsExcel._Workbook;
            if (book == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfTableCom", "不是要求的MSExcel._Workbook类型！");
            }
            ExcelTableEnu tableEnu;
            try
            {
                // An unknown key maps to NotSupport and becomes an error answer, not an exception.
                tableEnu = (ExcelTableEnu)Enum.Parse(typeof(ExcelTableEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                tableEnu = ExcelTableEnu.NotSupport;
            }
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (tableEnu == ExcelTableEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            MsExcel.Worksheet sheet = ExcelComUtils.FindSheet(book, SheetName, SheetNameAlias);
            if (sheet == null)
            {
                ksAnswer.ErrInfo = "参数指定的sheet:'" + SheetName + "'不存在！";
                return ksAnswer;
            }
            // Zero or a negative FndTableIndex means the first table; with two tables on the
            // sheet, index 3 makes exists false.
            int index = FndTableIndex <= 0 ? 1 : FndTableIndex;
            bool exists = sheet.ListObjects.Count >= index;
            if (tableEnu == ExcelTableEnu.FndTable)
            {
                // The answer is "True" or "False", as written by bool.ToString.
                ksAnswer.KsAnswerTxt = exists.ToString();
                return ksAnswer;
            }
            if (!exists)
            {
                ksAnswer.ErrInfo = "在指定的sheet'" + sheet.Name + "'中未找到第" + index + "个表格";
                return ksAnswer;
            }
            dynamic table = sheet.ListObjects[index];
            // A key not listed here leaves the answer text unset.
            switch (tableEnu)
            {
                case ExcelTableEnu.ExcelTableStyle:
                    ksAnswer.KsAnswerTxt = table.TableStyle.NameLocal;
                    break;
                case ExcelTableEnu.ColAutoFilter:
                    ksAnswer.KsAnswerTxt = table.ShowAutoFilter.ToString();
                    break;
                case ExcelTableEnu.ExcelTableName:
                    ksAnswer.KsAnswerTxt = table.Name;
                    break;
                case ExcelTableEnu.ExcelTableRange:
                    // Dollar signs are removed, so "$B$2:$E$20" becomes "B2:E20".
                    ksAnswer.KsAnswerTxt = ((string)table.Range.Address).Replace("$", "");
                    break;
                case ExcelTableEnu.ExcelTableShowHeaders:
                    ksAnswer.KsAnswerTxt = table.ShowHeaders.ToString();
                    break;
            }
            return ksAnswer;
        }
    }
}
