using System;
using MsExcel = Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// Excel COM 解析共用的查找
    /// </summary>
    internal static class ExcelComUtils
    {
        /// <summary>
        /// 按名称（不区分大小写）找工作表，找不到时取第sheetNameAlias个工作表；都没有时返回null
        /// </summary>
        internal static MsExcel.Worksheet FindSheet(MsExcel._Workbook book, string sheetName, int sheetNameAlias)
        {
            foreach (MsExcel.Worksheet ws in book.Worksheets)
            {
                if (ws.Name.Equals(sheetName, StringComparison.OrdinalIgnoreCase))
                {
                    return ws;
                }
            }
            if (sheetNameAlias > 0 && book.Worksheets.Count >= sheetNameAlias)
            {
                return (MsExcel.Worksheet)book.Worksheets[sheetNameAlias];
            }
            return null;
        }
    }
}
