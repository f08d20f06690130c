/*
 * Returns a new parser object for one kind of Excel check, such as paragraph search, borders,
 * conditional formats, charts, fonts, subtotals, tables, page setup, pivot tables or workbooks,
 * based on an integer parse type. Each static method compares the integer with the Com member of
 * XmlWordParseType. On a match it returns the Com-based parser; otherwise it returns the
 * OpenXml-based parser where one exists. Several methods build only one of the two variants and
 * throw NotImplementedException for the other, so callers must pass a type that each kind
 * supports. The class keeps no state, and every call creates a fresh instance.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel
{
    public class ExcelParseTypeFactory
    {
        /// <summary>
        /// Any value other than the Com one, including an integer outside the enum, selects the
        /// OpenXml parser, so this method never rejects a parse type.
        /// </summary>
        public static AbstractExcelParseParamOfParaFind GetParserOfExcelParaFindByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfParaFindCom();
            }
            else
            {
                return new ExcelParseParamOfParaFindXml();
            }
        }

        /// <summary>
        /// Only the Com value yields a border parser; every other value throws
        /// NotImplementedException.
        /// </summary>
        public static AbstractExcelParseParamOfBorder GetParserOfExcelBorderByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfBorderCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        public static AbstractExcelParseParamOfFormatCondition GetParserOfExcelFormatConditionByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfFormatConditionCom();
            }
            else
            {
                return new ExcelParseParamOfFormatConditionXml();
            }
        }

        public static AbstractExcelParseParamOfWorkSheetTab GetParserOfExcelWorkSheetTabByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfWorkSheetTabCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// The Com branch returns ExcelParseParamOfCharts, which has no Com suffix. The other
        /// branch returns ExcelParseParamOfChartsXml, which reads series fill colors from a
        /// SpreadsheetDocument.
        /// </summary>
        public static Excel.ExcelParseParam.AbstracExcelParseParamOfCharts GetParserOfExcelChartsTabByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfCharts();
            }
            else
            {
                return new ExcelParseParamOfChartsXml();
            }
        }

        public static AbstracExcelParamOfParaTitleFind GetParserOfExcelParaTitleFind(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfParaTitleFindCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        public static AbstracExcelParamOfParaFont GetParserOfParaFontByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfParaFont();
            }
            else
            {
                return new ExcelParseParamOfParaFontXml();
            }
        }

        /// <summary>
        /// This method is the reverse of the others: the Com value throws NotImplementedException,
        /// and every other value falls through to the OpenXml subtotal parser.
        /// </summary>
        public static AbstracExcelParamOfSubtotal GetParserOfSubtotalByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                throw new System.NotImplementedException();
            }
            return new ExcelParseParamOfSubtotalXml();
        }

        public static AbstracExcelParamOfTable GetParserOfTableByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfTableCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        public static AbstracExcelParamOfPageSetup GetParserOfPageSetup(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfPageSetupCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        public static AbstracExcelParamOfPivotTable GetParserOfPivoTableByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfPivotTableCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Workbook parsing has both variants, so any parse type gets a parser here.
        /// </summary>
        public static AbstractExcelParseParamOfWorkbook GetParserOfWorkbookByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfWorkbookCom();
            }
            else
            {
                return new ExcelParseParamOfWorkbookXml();
            }
        }

        public static AbstractExcelParseParamOfWorkOrChartSheetTab GetParserOfExcelWorkOrChartSheetTabByType(int parseType)
        {
            if (parseType == (int)XmlWordParseType.Com)
            {
                return new ExcelParseParamOfWorkOrChartSheetTabCom();
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }
    }
}
