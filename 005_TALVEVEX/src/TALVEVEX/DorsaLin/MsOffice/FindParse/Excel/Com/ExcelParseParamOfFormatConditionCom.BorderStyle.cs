/*
 * Converts the project's BorderEnu border choices into the Excel interop XlBordersIndex values, so
 * that callers can pick a cell border without referring to the COM enum directly. The method is
 * static and keeps no state.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    using Microsoft.Office.Interop.Excel;
    using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;

    /// <summary>
    /// 该类采用com组件实现,当系统中没有office时生成系统报错
    /// </summary>
    public partial class ExcelParseParamOfFormatConditionCom : AbstractExcelParseParamOfFormatCondition
    {
        public static XlBordersIndex GetBorderStyle(BorderEnu BEnu)
        {
            // A BorderEnu value that no case matches falls through to here and comes back as the
            // enum's zero value, not as an exception.
            XlBordersIndex borderIndex = default(XlBordersIndex);
            switch (BEnu)
            {
                // XlInBorder and xlInsideHorizontal both give xlInsideHorizontal, so the reverse
                // mapping cannot tell them apart.
                case BorderEnu.XlInBorder:
                    return XlBordersIndex.xlInsideHorizontal;

                case BorderEnu.xlInsideHorizontal:
                    return XlBordersIndex.xlInsideHorizontal;

                case BorderEnu.xlinsidevertical:
                    return XlBordersIndex.xlInsideVertical;

                case BorderEnu.xldiagonaldown:
                    return XlBordersIndex.xlDiagonalDown;

                case BorderEnu.xldiagonalup:
                    return XlBordersIndex.xlDiagonalUp;

                case BorderEnu.xledgebottom:
                    return XlBordersIndex.xlEdgeBottom;

                case BorderEnu.xledgeleft:
                    return XlBordersIndex.xlEdgeLeft;

                case BorderEnu.xledgeright:
                    return XlBordersIndex.xlEdgeRight;

                case BorderEnu.xledgetop:
                    return XlBordersIndex.xlEdgeTop;
            }
            return borderIndex;
        }
    }
}
