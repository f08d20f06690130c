/*
 * Declares two empty internal classes, named for Excel and PowerPoint document property keys.
 */
using System.Linq.Expressions;
using Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    /// <summary>
    /// microsoft Excel文档属性Key枚举类
    /// </summary>
    class MsExcelPropKeyEnum
    {
    }
    class MsPptPropKeyEnum
    {
    }
}
