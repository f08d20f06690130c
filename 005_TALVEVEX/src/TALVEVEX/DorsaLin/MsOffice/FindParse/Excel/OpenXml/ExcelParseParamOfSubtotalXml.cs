/*
 * Inspects a worksheet for an Excel subtotal and reports one aspect of it as a string answer: the
 * summarized column headers, the summary function number, the category column headers, or whether
 * totals appear below the data. GetKsAnswer finds the sheet, reads its used range from the sheet
 * dimension, and scans that range row by row for the first cell whose formula begins with
 * "SUBTOTAL(". The row of that cell and the range inside the formula decide where the header row
 * is and whether the totals sit below the data. GetCellValue reads the workbook and worksheet
 * parts stored in fields by GetKsAnswer, so it works only after GetKsAnswer has set them. ToIndex
 * and ToName convert between column letters and zero-based indexes.
 */
using System;
using System.Collections.Generic;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    /// <summary>
    /// 解析语法 之 Excel分类汇总
    /// </summary>
    public class ExcelParseParamOfSubtotalXml : FindParse.Excel.ExcelParseParam.AbstracExcelParamOfSubtotal
    {
        /// <summary>
        /// The result comes from the first SUBTOTAL cell found, scanning rows top to bottom and,
        /// within each row, columns left to right.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            SpreadsheetDocument doc = obj as SpreadsheetDocument;
            if (doc == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfSubtotalXml", "不是要求的SpreadsheetDocument类型");
            }
            //取得 配置项  " SummaryItem / "SummaryWay" / CategoryField "扩展属性Key
            QuestPropKey.ExcelSubtotalEnu skey = QuestPropKey.ExcelSubtotalEnu.NotSupport;
            try
            {
                skey = (QuestPropKey.ExcelSubtotalEnu)Enum.Parse(typeof(QuestPropKey.ExcelSubtotalEnu), OpvbKey.PropKey, true);
            }
            catch (Exception ex)
            {
                skey = QuestPropKey.ExcelSubtotalEnu.NotSupport;
            }
            //初始化返回对象 声明为字符串
            IKsAnswer aAnswe = new KsAnswerOfString();
            KsAnswerOfString qAnswe = (KsAnswerOfString)aAnswe;
            //如果扩展属性不支持
            if (skey == QuestPropKey.ExcelSubtotalEnu.NotSupport)
            {
                qAnswe.ErrInfo = "不支持的属性类型！";
                return aAnswe;
            }
            //取得 解析对象	WorkbookPart	//wkbook:WorkbookPart
            wbPart = doc.WorkbookPart;

            Sheet theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Name == this.SheetName).FirstOrDefault();
            if (theSheet == null)
            {
                // Falls back to matching the relationship id "rId" plus SheetNameAlias when no
                // sheet has the configured name.
                theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Id == "rId" + SheetNameAlias).FirstOrDefault();
                if (theSheet == null)
                {
                    qAnswe.ErrInfo = "不存在'" + this.SheetName + "'Sheet";
                    return aAnswe;
                }
            }

            sp = (WorksheetPart)wbPart.GetPartById(theSheet.Id);
            //基准答案单元格的地址 
            Worksheet worksheet = sp.Worksheet;
            // Assumes the worksheet has a dimension element; "$" signs are stripped so that, for
            // example, "A1:D5" can be split into letters and row numbers.
            string SheetDimension = worksheet.SheetDimension.Reference.ToString().Replace("$", "");//A1:D5
            string baseCellRow = "";
            string baseCellColumn = "";
            string Formula3 = "";
            string anwsePos1 = "";
            string TempString1 = "";
            string TempString2 = "";
            string Txt = "";

            int ColonPos = 0;
            int breakFlag = 0;
            int rowScope = 0;
            Cell aCell = null;

            ColonPos = SheetDimension.IndexOf(":");
            // A dimension with no ":" covers a single cell, and that case is reported as no
            // subtotal having been set.
            if (ColonPos == -1)
            {
                qAnswe.ErrInfo = "未设置过分类汇总";
                return aAnswe;
            }
            // Despite their names, baseCellRow holds the first column's letters and baseCellColumn
            // holds the last column's letters. For "A1:D5" they are "A" and "D", ColonPos is 2,
            // bRow is 1 and eRow is 5.
            baseCellRow = Regex.Match(SheetDimension, "^[A-Za-z]+").Value;
            baseCellColumn = Regex.Match(SheetDimension.Substring(ColonPos + 1), "^[A-Za-z]+").Value;
            int bRow = Convert.ToInt32(SheetDimension.Substring(baseCellRow.Length, ColonPos - baseCellRow.Length));
            int eRow = Convert.ToInt32(SheetDimension.Substring(ColonPos + 1 + baseCellColumn.Length));
            int RowsMax = ScoringConst.GetExcelRowsMax();
            int ColsMax = ScoringConst.GetExcelColsMax();
            // The scan is limited to the configured maximum rows and columns so that a very large
            // dimension does not make the nested loop run too long.
            if (eRow > RowsMax)
            {
                eRow = RowsMax;
            }
            int eColumn = ToIndex(baseCellColumn);

            if (eColumn > ColsMax)
            {
                eColumn = ColsMax;
            }

            //取得使用了小计公式的CellReference值
            List<string> subtotalFormulaCells = new List<string>();

            //将所有有“SUBTOTAL”公式的Cell单元格地址存放到subtotalFormulaCells列表中
            foreach (CellFormula f in worksheet.Descendants<CellFormula>())
            {
                // Only formulas that sit directly in a cell are counted. Matching is
                // case-sensitive on the uppercase prefix "SUBTOTAL(", and the text must be longer
                // than the nine-character prefix.
                if (f.Parent.GetType() == typeof(Cell))
                {
                    Cell aitemCell = f.Parent as Cell;
                    if (f.Text.Length > 9 && f.Text.Substring(0, 9) == "SUBTOTAL(")
                    {
                        subtotalFormulaCells.Add(aitemCell.CellReference.ToString().ToUpper());
                    }
                }
            }
            if (subtotalFormulaCells.Count > 0)
            {
                for (int r = bRow; r <= eRow; r++)
                {
                    breakFlag = 0;
                    // The column loop starts at the first column of the dimension, converted to a
                    // zero-based index, and stops at eColumn.
                    for (int c = ToIndex(baseCellRow); c <= eColumn; c++)
                    {
                        Formula3 = ToName(c) + r.ToString();
                        if (subtotalFormulaCells.Contains(Formula3.ToUpper()))
                        {
                            // The cell is located again by its exact reference so its formula text
                            // can be checked. The earlier list only narrows the search, and its
                            // comparison is uppercase.
                            aCell = worksheet.Descendants<Cell>().Where(s => s.CellReference == Formula3).FirstOrDefault();
                            if (aCell != null)
                            {
                                if (aCell.Descendants<CellFormula>().FirstOrDefault() != null)
                                {
                                    TempString1 = aCell.Descendants<CellFormula>().FirstOrDefault().Text.ToString();
                                    if (TempString1.Length > 9 && TempString1.Substring(0, 9) == "SUBTOTAL(")
                                    {
                                        breakFlag = 1;
                                        rowScope = r;
                                        // rowScope keeps the row of the first subtotal found;
                                        // every answer below is measured from this row.
                                        Txt = TempString1.Replace("$", "");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (breakFlag == 1)
                    {
                        break;
                    }
                }
            }
            // A breakFlag of 0 means no SUBTOTAL cell lies within the scanned range. This message
            // goes in the answer text, not in ErrInfo.
            if (breakFlag == 0)
            {
                qAnswe.KsAnswerTxt = "未设置过分类汇总";
                return aAnswe;
            }
            // The formula's range is taken from the text between the first "," and the first ":".
            // For "SUBTOTAL(9,C2:C4)", dotPos is 11 and colonPos is 14, so Text1 is "C2" and Text2
            // is "C4".
            int dotPos = Txt.IndexOf(",") + 1;
            int colonPos = Txt.IndexOf(":") + 1;
            string Text1 = Txt.Substring(dotPos, colonPos - dotPos - 1).Trim();
            string Text2 = Txt.Substring(colonPos).Replace(")", "").Trim();
            baseCellRow = Regex.Match(Text1, "^[A-Za-z]+").Value;
            baseCellColumn = Regex.Match(Text2, "^[A-Za-z]+").Value;
            // For the example above, bRow becomes 2 and eRow becomes 4. The letters are used only
            // to skip past the column part.
            bRow = Convert.ToInt32(Text1.Substring(baseCellRow.Length));
            eRow = Convert.ToInt32(Text2.Substring(baseCellColumn.Length));
            int ShowAsPosition = -1;
            int eItemRow = -1;
            // A subtotal row below both ends of its range (for example row 5 for C2:C4) means the
            // totals appear below the data. The first data row is then bRow, so eItemRow - 1 (row
            // 1) is the header row.
            if (rowScope > bRow && rowScope > eRow)
            {
                ShowAsPosition = 1;
                eItemRow = bRow;
            }
            else
            {
                // Otherwise the totals are treated as sitting above the data. The header is then
                // taken from the row just above the subtotal row.
                ShowAsPosition = 0;
                eItemRow = rowScope;
            }
            if (skey == QuestPropKey.ExcelSubtotalEnu.SummaryItem)
            {
                baseCellRow = Regex.Match(SheetDimension, "^[A-Za-z]+").Value;
                baseCellColumn = Regex.Match(SheetDimension.Substring(ColonPos + 1), "^[A-Za-z]+").Value;
                eColumn = ToIndex(baseCellColumn);
                if (eColumn > ColsMax)
                {
                    eColumn = ColsMax;
                }
                // Each column of the subtotal row that holds a formula and a non-empty value
                // counts as a summarized column. Its header text from row eItemRow - 1 is joined
                // with "、".
                for (int c = ToIndex(baseCellRow); c <= eColumn; c++)
                {
                    Formula3 = ToName(c) + rowScope.ToString();
                    // GetCellValue also replaces aCell with the cell it found, or null, and the
                    // checks below depend on that replaced value.
                    anwsePos1 = GetCellValue(ref aCell, Formula3);
                    if (aCell != null)
                    {
                        if (aCell.Descendants<CellFormula>().FirstOrDefault() != null)
                        {
                            if (!string.IsNullOrEmpty(anwsePos1))
                            {
                                Formula3 = ToName(c) + (eItemRow - 1).ToString();
                                anwsePos1 = GetCellValue(ref aCell, Formula3);
                                TempString2 = string.IsNullOrEmpty(TempString2) ? anwsePos1 : TempString2 + "、" + anwsePos1;
                            }
                        }
                    }
                }
                qAnswe.KsAnswerTxt = TempString2;
            }
            else if (skey == QuestPropKey.ExcelSubtotalEnu.SummaryWay)
            {
                // The text after "SUBTOTAL(" up to the first comma is the function number; for
                // "SUBTOTAL(9,C2:C4)" the answer is "9".
                TempString2 = Txt.Substring(9);
                ColonPos = TempString2.IndexOf(",");
                TempString2 = TempString2.Substring(0, ColonPos);
                qAnswe.KsAnswerTxt = TempString2;
            }
            else if (skey == QuestPropKey.ExcelSubtotalEnu.CategoryField)
            {
                baseCellRow = Regex.Match(SheetDimension, "^[A-Za-z]+").Value;
                baseCellColumn = Regex.Match(SheetDimension.Substring(ColonPos + 1), "^[A-Za-z]+").Value;
                eColumn = ToIndex(baseCellColumn);
                if (eColumn > ColsMax)
                {
                    eColumn = ColsMax;
                }
                for (int c = ToIndex(baseCellRow); c <= eColumn; c++)
                {
                    Formula3 = ToName(c) + rowScope.ToString();
                    anwsePos1 = GetCellValue(ref aCell, Formula3);
                    if (aCell != null)
                    {
                        // This mirrors the SummaryItem loop but selects subtotal-row cells without
                        // a formula that still hold a value, such as the category labels written
                        // beside the totals.
                        if (aCell.Descendants<CellFormula>().FirstOrDefault() == null)
                        {
                            if (!string.IsNullOrEmpty(anwsePos1))
                            {
                                Formula3 = ToName(c) + (eItemRow - 1).ToString();
                                anwsePos1 = GetCellValue(ref aCell, Formula3);
                                TempString2 = string.IsNullOrEmpty(TempString2) ? anwsePos1 : TempString2 + "、" + anwsePos1;
                            }
                        }
                    }
                }
                qAnswe.KsAnswerTxt = TempString2;
            }
            else if (skey == QuestPropKey.ExcelSubtotalEnu.SubTotalDataShowPosition)
            {
                // The answer is "true" only when the subtotal row lies below its own range.
                if (ShowAsPosition == 1)
                {
                    qAnswe.KsAnswerTxt = "true";
                }
                else
                {
                    qAnswe.KsAnswerTxt = "false";
                }

            }
            return aAnswe;
        }

        /// <summary>
        /// Looks up the cell by its exact reference in the worksheet stored in sp and returns its
        /// text. Shared strings are resolved through the workbook's shared string table, and
        /// boolean cells become "TRUE" or "FALSE". Other cell types return the raw InnerText.
        /// </summary>
        public string GetCellValue(ref Cell ExcelCell, string addressName)
        {
            // The found cell, or null, is written back to the caller's variable through the ref
            // parameter.
            ExcelCell = sp.Worksheet.Descendants<Cell>().Where(c => c.CellReference == addressName).FirstOrDefault() as Cell;

            // handle value
            string value = "";
            if (ExcelCell != null)
            {
                value = ExcelCell.InnerText;
            }
            // Any exception leaves value as it stood: a missing cell makes the DataType access
            // throw and the method returns "". A missing shared string part or a bad index returns
            // the raw InnerText.
            try
            {
                if (ExcelCell.DataType != null)
                {
                    switch (ExcelCell.DataType.Value)
                    {
                        case CellValues.SharedString:
                            SharedStringTablePart stringTablePart = wbPart.GetPartsOfType<SharedStringTablePart>().First();
                            if (stringTablePart != null)
                            {
                                // The cell's text is a zero-based index into the shared string
                                // table, so a value of "3" returns the fourth entry's text.
                                value = stringTablePart.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
                            }
                            break;
                        /*
                         * 数据类型（ST_CellType）的枚举。
                       b:Boolean类型。
                       d:Date类型。
                       e:Error类型。
                       inlineStr:Inline字符串类型。
                       n:Number类型。
                       s:Shared字符串类型。
                       str:String格式化类型。                         
                         */
                        case CellValues.Boolean:
                            // Any boolean value other than "0" is reported as TRUE.
                            switch (value)
                            {
                                case "0":
                                    value = "FALSE";
                                    break;
                                default:
                                    value = "TRUE";
                                    break;
                            }
                            break;
                    }
                }
            }
            catch { };
            return value; ;
        }

        /// <summary>
        /// ToIndex
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int ToIndex(string columnName)
        {

            columnName = columnName.ToUpper();

            if (!Regex.IsMatch(columnName, "[A-Z]+"))

                throw new Exception("invalid parameter");



            int index = 0;



            char[] chars = columnName.ToUpper().ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {

                // Column letters are read as a base-26 number with A = 1, then shifted to
                // zero-based. For example, "AB" gives 1*26 + 2 = 28, so the method returns 27.
                index += ((int)chars[i] - (int)'A' + 1) * (int)Math.Pow(26, chars.Length - i - 1);

            }

            return index - 1;
        }

        /// <summary>
        /// ToName
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string ToName(int index)
        {

            // ToName is the inverse of ToIndex for zero-based indexes: 0 gives "A" and 26 gives
            // "AA".
            if (index < 0)

                throw new Exception("invalid parameter");



            List<string> chars = new List<string>();

            do
            {

                // After the first letter, the remaining quotient is decremented because the higher
                // letters count from A = 1, not 0. For 27, the first pass yields "B" and a
                // quotient of 1, and the second pass turns 1 into 0 and yields "A", giving "AB".
                if (chars.Count > 0) index--;

                // Each new letter is inserted at the front, so the digits are built from least
                // significant to most significant.
                chars.Insert(0, ((char)(index % 26 + (int)'A')).ToString());

                index = (int)((index - index % 26) / 26);

            } while (index > 0);



            return String.Join(string.Empty, chars.ToArray());
        }

        /// <summary>
        /// //wkbook:WorkbookPart
        /// </summary>
        WorkbookPart wbPart = null;

        //sp:WorksheetPart
        WorksheetPart sp = null;

        ILogger log = LoggerClient.GetLogger("ExcelParseParamOfSubtotalXml");

    }
}
