/*
 * Grades the formatting of a Word table by reading its Open XML markup and returning a text answer
 * that can be compared with an expected value. GetKsAnswer takes the document's main part and
 * parses the requested property from OpvbKey.PropKey. It then picks the table at the 1-based
 * position TableNo and runs one of seven branches: the table style, or the theme color, line type
 * or line width of the outer or inner borders. Border readers look first at table-level properties
 * and, for some properties, fall back to the first cell properties in the table, and the theme
 * color branches call word_TestContentChange_xml to turn raw attributes into display labels.
 * Unsupported properties and out-of-range table numbers are reported through ErrInfo, and only a
 * wrong input type is thrown explicitly.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Reads its inputs from TableNo and OpvbKey, and the table-style branch also assigns TableNo,
    /// so an instance can carry state from one call to the next.
    /// </summary>
    public class WordParseParamOfTableTestXml : AbstractWordParseParamOfTableTest
    {
        /// <summary>
        /// Logger created for each instance under the class name.
        /// </summary>
        ILogger log = LoggerClient.GetLogger("WordParseParamOfTableTestXml");
        /// <summary>
        /// Returns a KsAnswerOfString whose KsAnswerTxt holds the measured value. ErrInfo is set
        /// and the method returns early when the property name is unsupported or the table number
        /// is out of range, and obj must be a MainDocumentPart.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A single answer object is filled by whichever branch runs, then returned at the end
            // or at an early exit.
            KsAnswerOfString tKsAnswer = new KsAnswerOfString();

            // The as-cast yields null for any other type, including a whole
            // WordprocessingDocument, so callers must pass its MainDocumentPart.
            DocumentFormat.OpenXml.Packaging.MainDocumentPart ddt = obj as DocumentFormat.OpenXml.Packaging.MainDocumentPart;

            if (ddt == null)
            {
                // A wrong input type is the one case reported by an exception, while the explicit
                // checks below report through the returned answer.
                throw new IllegalMarkParamException("WordParseParamOfTableTestXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }

            // Starts as NotSupport so that a failed parse and an unsupported value end on the same
            // rejection path.
            WordTableTestEnum wordTableTest = WordTableTestEnum.NotSupport;

            try
            {
                // The parse ignores case, so "tablestyle" and "TableStyle" select the same branch.
                // Enum.Parse also accepts numeric text, which selects by underlying value, and a
                // null or unknown name throws and is caught below.
                wordTableTest = (WordTableTestEnum)Enum.Parse(typeof(WordTableTestEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                // Any parse failure, including a null PropKey, is treated as unsupported.
                wordTableTest = WordTableTestEnum.NotSupport;
            }
            // Unsupported properties are rejected before the document body is touched.
            if (wordTableTest == WordTableTestEnum.NotSupport)
            {
                tKsAnswer.ErrInfo = "不支持的属性类型！";
                return tKsAnswer;
            }

            // Each branch queries the body again, so the count, the loop and every ElementAt call
            // below use the same pre-order sequence of tables.
            Document tDocument = ddt.Document;

            // For every property except TableStyle, TableNo must lie between 1 and N, where N
            // counts all Table elements under the body in document order, nested tables included.
            // For example, with 3 tables a TableNo of 0 or 4 is rejected here, which keeps the
            // later ElementAt(TableNo - 1) calls in range.
            if (wordTableTest != WordTableTestEnum.TableStyle && (TableNo < 1 || TableNo > tDocument.Body.Descendants<Table>().Count()))
            {
                tKsAnswer.ErrInfo = "未找到指定的表格";
                return tKsAnswer;
            }

            // The table-style check is more lenient: a position past the end is rejected, but zero
            // or a negative position is treated as the first table.
            if (wordTableTest == WordTableTestEnum.TableStyle)
            {
                int TableCount = tDocument.Body.Descendants<Table>().Count();

                if (TableNo > TableCount)
                {
                    tKsAnswer.ErrInfo = "未找到指定的表格";
                    return tKsAnswer;
                }
                // This assigns TableNo itself, so after a call with TableNo 0 the instance holds
                // 1. Worked case: with no tables and TableNo 0, the check above passes (0 > 0 is
                // false), TableNo becomes 1, the loop finds nothing and only the description is
                // set.
                if (TableNo <= 1)
                {
                    TableNo = 1;
                }

                // A 1-based counter, matched against TableNo while tables are walked in the same
                // order the count above used.
                int tablen = 0;
                // Descendants walks in document order, so position n here is the same table that
                // ElementAt(n - 1) picks in the other branches.
                foreach (Table tableCopy in tDocument.Body.Descendants<Table>())
                {
                    tablen++;
                    if (tablen == TableNo)
                    {
                        // The style comes from the first TableProperties in pre-order under the
                        // chosen table, which in schema-ordered markup is the table's own tblPr
                        // because it comes before the rows.
                        if (tableCopy.Descendants<TableProperties>() != null)
                        {
                            if (tableCopy.Descendants<TableProperties>().FirstOrDefault().TableStyle != null)
                            {
                                // Returns the style id as stored in w:tblStyle, which can differ
                                // from the style name Word shows to users.
                                tKsAnswer.KsAnswerTxt = tableCopy.Descendants<TableProperties>().FirstOrDefault().TableStyle.Val.Value;
                                return tKsAnswer;
                            }
                        }
                    }
                }
                // Reached when the chosen table has no style reference. KsAnswerTxt is left as it
                // was and control falls through to the final return.
                tKsAnswer.KsAnswerDescription = "得到表格样式为空";
            }
            else if (wordTableTest == WordTableTestEnum.OutsideLine_ThemeColor)//获得外框线主题颜色
            {
                // t1 holds the theme color name from the markup, t2 its numeric enum value, t3 the
                // shade label and t4 the tint label. All four are reused for each side in turn.
                string t1 = "";
                string t2 = "";

                string t3 = "";
                string t4 = "";

                // One result per side, in the order top, right, bottom, left, compared at the end
                // of the branch.
                string rtnStr1 = "";
                string rtnStr2 = "";
                string rtnStr3 = "";
                string rtnStr4 = "";

                // The range check above already ran for this property, so this index is within the
                // table sequence.
                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                // A Table element enumerates its direct child elements, so this only tests that
                // the table has any child (properties, grid or rows), not that any border exists.
                if (resultTable.Count() > 0)
                {
                    // Prefers the table-level top border. When that is absent, it falls back to
                    // the top border of the first TableCellProperties in the table in document
                    // order.
                    TopBorder tTopBorder = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault() ??
                                           resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault();
                    if (tTopBorder != null)
                    {
                        // Only the theme color attribute sets t1 and t2, and an explicit color
                        // attribute is not read in this branch.
                        if (tTopBorder.ThemeColor != null)
                        {
                            // InnerText gives the attribute text as written, such as "accent1",
                            // which is what the name lookup expects. The enum Value converted to
                            // an integer gives the numeric code used by the second lookup.
                            t1 = tTopBorder.ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(tTopBorder.ThemeColor.Value).ToString();
                        }

                        if (tTopBorder.ThemeShade != null)
                        {
                            int tt4;
                            // ThemeShade is read as hexadecimal. Worked case: "BF" is 191, and 191
                            // / 255 × 100 = 74.9, which Convert.ToInt32 rounds to 75, so 100 − 75
                            // leaves t3 ending in "25%". A value that is not hex throws
                            // FormatException, which nothing in this method catches.
                            tt4 = Convert.ToInt32(tTopBorder.ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (tTopBorder.ThemeTint != null)
                        {
                            int ft2;
                            // Tint uses the same formula: "99" is 153, 153 / 255 × 100 = 60, and
                            // 100 − 60 gives 40, so t4 ends in "40%"; "FF" gives 0%.
                            ft2 = Convert.ToInt32(tTopBorder.ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }
                        // Both stay empty only when the border has no theme color attribute, so a
                        // shade or tint without a theme color still takes the standard-color
                        // message.
                        if (t1 == "" && t2 == "")
                        {
                            rtnStr1 = "外框线上边设置了标准色或其他颜色，而题目要求主题颜色。";
                        }
                        else
                        {
                            // The lookups turn t1 and t2 into labels, and the second lookup
                            // depends on the document's theme name.
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            // The result has the form "<t2 label> <t1 label>,<shade><tint>". With
                            // neither shade nor tint the string ends at the comma, and a code with
                            // no lookup entry gives an empty label, so the string can begin with a
                            // space.
                            rtnStr1 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else
                    {
                        // A side with no border element in either place gets its own side-specific
                        // message, so any missing side makes the four strings differ unless all
                        // are missing in the same way.
                        rtnStr1 = "未设置外框线的上边。";
                    }

                    // Clears the scratch values so the right side cannot inherit the top side's
                    // theme color, shade or tint when its own attributes are absent.
                    t1 = "";
                    t2 = "";
                    t3 = "";
                    t4 = "";

                    // The right side uses the same table-then-cell lookup as the top side.
                    RightBorder tRightBorder = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() ??
                                                resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault();
                    if (tRightBorder != null)
                    {
                        if (tRightBorder.ThemeColor != null)
                        {
                            t1 = tRightBorder.ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(tRightBorder.ThemeColor.Value).ToString();
                        }

                        if (tRightBorder.ThemeShade != null)
                        {
                            int tt4;
                            tt4 = Convert.ToInt32(tRightBorder.ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (tRightBorder.ThemeTint != null)
                        {
                            int ft2;
                            ft2 = Convert.ToInt32(tRightBorder.ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }

                        if (t1 == "" && t2 == "")
                        {
                            rtnStr2 = "外框线右边设置了标准色或其他颜色，而题目要求主题颜色。";
                        }
                        else
                        {
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            rtnStr2 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else
                    {
                        rtnStr2 = "未设置外框线的右边。";
                    }

                    t1 = "";
                    t2 = "";
                    t3 = "";
                    t4 = "";

                    // When taken from the cell properties, this is the first cell's bottom edge,
                    // not the lower outer edge of the table.
                    BottomBorder tBottomBorder = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() ??
                                               resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault();
                    if (tBottomBorder != null)
                    {
                        if (tBottomBorder.ThemeColor != null)
                        {
                            t1 = tBottomBorder.ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(tBottomBorder.ThemeColor.Value).ToString();
                        }

                        if (tBottomBorder.ThemeShade != null)
                        {
                            int tt4;
                            tt4 = Convert.ToInt32(tBottomBorder.ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (tBottomBorder.ThemeTint != null)
                        {
                            int ft2;
                            ft2 = Convert.ToInt32(tBottomBorder.ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }

                        if (t1 == "" && t2 == "")
                        {
                            rtnStr3 = "外框线底边设置了标准色或其他颜色，而题目要求主题颜色。";
                        }
                        else
                        {
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            rtnStr3 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else
                    {
                        rtnStr3 = "未设置外框线的底边。";
                    }

                    t1 = "";
                    t2 = "";
                    t3 = "";
                    t4 = "";

                    // The left side is the last of the four values compared below.
                    LeftBorder tLeftBorder = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault() ??
                                             resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault();
                    if (tLeftBorder != null)
                    {
                        if (tLeftBorder.ThemeColor != null)
                        {
                            t1 = tLeftBorder.ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(tLeftBorder.ThemeColor.Value).ToString();
                        }

                        if (tLeftBorder.ThemeShade != null)
                        {
                            int tt4;
                            tt4 = Convert.ToInt32(tLeftBorder.ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (tLeftBorder.ThemeTint != null)
                        {
                            int ft2;
                            ft2 = Convert.ToInt32(tLeftBorder.ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }

                        if (t1 == "" && t2 == "")
                        {
                            rtnStr4 = "外框线左边设置了标准色或其他颜色，而题目要求主题颜色。";
                        }
                        else
                        {
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            rtnStr4 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else
                    {
                        rtnStr4 = "未设置外框线的左边。";
                    }

                    // A single answer is kept when all four sides agree, e.g. "A","A","A","A"
                    // gives "A" while "A","A","B","A" gives the mixed message. The second clause
                    // accepts the top result when the table-level properties have no top border
                    // and top equals left, so right and bottom are then not compared; for example,
                    // cell-derived top and left of "A" with a bottom of "B" still yield "A".
                    if ((rtnStr1 == rtnStr2 && rtnStr2 == rtnStr3 && rtnStr3 == rtnStr4) || (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault() == null && rtnStr1 == rtnStr4))
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "外框线主题颜色设置了混合色。";
                    }
                }
                else
                {
                    // Reached only when the table element has no child elements at all.
                    tKsAnswer.KsAnswerTxt = "未设置外框线。";
                }
            }
            else if (wordTableTest == WordTableTestEnum.OutsideLineStyle)//获得外框线线型
            {
                // The line-type branch reads only table-level borders, with no cell fallback. A
                // side whose element is missing keeps its empty string, while a side whose element
                // lacks Val gets a not-set message.
                string rtnStr1 = "";
                string rtnStr2 = "";
                string rtnStr3 = "";
                string rtnStr4 = "";
                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (resultTable.Count() > 0)
                {
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault().Val != null)
                        {
                            // Val.ToString() returns the attribute text, such as "single" or
                            // "double", so the answer is the raw border type name from the markup.
                            rtnStr1 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr1 = "未设置外框线的上边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault().Val != null)
                        {
                            rtnStr2 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr2 = "未设置外框线的右边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault().Val != null)
                        {
                            rtnStr3 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr3 = "未设置外框线的底边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault().Val != null)
                        {
                            rtnStr4 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr4 = "未设置外框线的左边。"; }
                    }

                    // All four strings must match exactly. If all four elements are missing, every
                    // string is "" and the answer is an empty string. If only the top element is
                    // missing, "" against "single" gives the mixed message.
                    if (rtnStr1 == rtnStr2 && rtnStr2 == rtnStr3 && rtnStr3 == rtnStr4)
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "外框线线型设置了混合型。";
                    }
                }
                else
                {
                    tKsAnswer.KsAnswerTxt = "未设置外框线。";
                }
            }
            else if (wordTableTest == WordTableTestEnum.OutsideLineWidth)//获得外框线线型宽度
            {
                // Mirrors the line-type branch, but reads Size instead of Val.
                string rtnStr1 = "";
                string rtnStr2 = "";
                string rtnStr3 = "";
                string rtnStr4 = "";
                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (resultTable.Count() > 0)
                {
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault().Size != null)
                        {
                            // Size is the w:sz attribute, which WordprocessingML measures in
                            // eighths of a point, so "4" is half a point and "12" is 1.5 points.
                            // The answer keeps the raw number.
                            rtnStr1 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<TopBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr1 = "未设置外框线的上边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault().Size != null)
                        {
                            rtnStr2 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr2 = "未设置外框线的右边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault().Size != null)
                        {
                            rtnStr3 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr3 = "未设置外框线的底边。"; }
                    }
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault().Size != null)
                        {
                            rtnStr4 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<LeftBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr4 = "未设置外框线的左边。"; }
                    }

                    // With all four sides at "12" the answer is "12"; "12","12","12","8" gives the
                    // mixed message.
                    if (rtnStr1 == rtnStr2 && rtnStr2 == rtnStr3 && rtnStr3 == rtnStr4)
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "外框线线型宽度设置了混合型。";
                    }
                }
                else
                {
                    tKsAnswer.KsAnswerTxt = "未设置外框线。";
                }
            }
            else if (wordTableTest == WordTableTestEnum.InsideLine_ThemeColor)//获得内框线主题颜色
            {
                // Scratch values as in the outer-border branch. rtnStr1 collects the horizontal
                // inside line and rtnStr2 the vertical one.
                string t1 = "";
                string t2 = "";

                string t3 = "";
                string t4 = "";
                string rtnStr1 = "";
                string rtnStr2 = "";
                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (resultTable.Count() > 0)
                {
                    // Horizontal inside lines come from the table-level InsideHorizontalBorder.
                    // When that is absent, the first cell's bottom border stands in for them.
                    if ((resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault() != null))
                    {
                        string t7 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().Color?.Value;
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeColor != null)
                        {
                            t1 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeColor.Value).ToString();
                        }

                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeShade != null)
                        {
                            int tt4;
                            // Same shade formula as above, e.g. "80" is 128, 128 / 255 × 100 =
                            // 50.2, which rounds to 50, giving "50%".
                            tt4 = Convert.ToInt32(resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeTint != null)
                        {
                            int ft2;
                            ft2 = Convert.ToInt32(resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }
                        if (t1 == "" && t2 == "")
                        {
                            rtnStr1 = "内框线的水平线设置了标准色或其他颜色，而题目要求主题颜色。";
                        }
                        else
                        {
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            rtnStr1 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() != null)
                    {
                        BottomBorder tBottomBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault();

                        if (tBottomBorder != null)
                        {
                            if (tBottomBorder.ThemeColor != null)
                            {
                                t1 = tBottomBorder.ThemeColor.InnerText.ToString();
                                t2 = Convert.ToInt32(tBottomBorder.ThemeColor.Value).ToString();
                            }

                            if (tBottomBorder.ThemeShade != null)
                            {
                                int tt4;
                                tt4 = Convert.ToInt32(tBottomBorder.ThemeShade.Value, 16);
                                tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                                t3 = "深色 " + tt4.ToString() + "%";
                            }

                            if (tBottomBorder.ThemeTint != null)
                            {
                                int ft2;
                                ft2 = Convert.ToInt32(tBottomBorder.ThemeTint.Value, 16);
                                ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                                t4 = "淡色 " + ft2.ToString() + "%";
                            }

                            if (t1 == "" && t2 == "")
                            {
                                rtnStr1 = "外框线上边设置了标准色或其他颜色，而题目要求主题颜色。";
                            }
                            else
                            {
                                t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                                t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                                rtnStr1 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                            }
                        }
                        else
                        {
                            rtnStr1 = "未设置内框线的水平线。";
                        }
                    }
                    else
                    {
                        rtnStr1 = "未设置内框线的水平线";
                    }
                    //-------------------垂直线
                    t1 = "";
                    // Clears the scratch values so the vertical line does not inherit the
                    // horizontal line's theme attributes.
                    t2 = "";
                    t3 = "";
                    t4 = "";
                    // Vertical inside lines come from the table-level InsideVerticalBorder, then
                    // from an InsideVerticalBorder in the first cell properties, and only after
                    // that from that cell's right border below.
                    InsideVerticalBorder tInsideVerticalBorder = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault() ??
                                                                 resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault();

                    if (tInsideVerticalBorder != null)
                    {
                        if (tInsideVerticalBorder.ThemeColor != null)
                        {
                            t1 = tInsideVerticalBorder.ThemeColor.InnerText.ToString();
                            t2 = Convert.ToInt32(tInsideVerticalBorder.ThemeColor.Value).ToString();
                        }

                        if (tInsideVerticalBorder.ThemeShade != null)
                        {
                            int tt4;
                            tt4 = Convert.ToInt32(tInsideVerticalBorder.ThemeShade.Value, 16);
                            tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                            t3 = "深色 " + tt4.ToString() + "%";
                        }

                        if (tInsideVerticalBorder.ThemeTint != null)
                        {
                            int ft2;
                            ft2 = Convert.ToInt32(tInsideVerticalBorder.ThemeTint.Value, 16);
                            ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                            t4 = "淡色 " + ft2.ToString() + "%";
                        }

                        if (t1 == "" && t2 == "")
                        {
                            // Unlike the horizontal line, a vertical line without a theme color
                            // ends the method at once with this message, and the horizontal result
                            // is discarded.
                            tKsAnswer.KsAnswerTxt = "内框线的垂直线设置了标准色或其他颜色，而题目要求主题颜色。";
                            return tKsAnswer;
                        }
                        else
                        {
                            t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                            t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                            rtnStr2 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                        }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() != null)
                    {
                        RightBorder tRightBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault();

                        if (tRightBorder != null)
                        {
                            if (tRightBorder.ThemeColor != null)
                            {
                                t1 = tRightBorder.ThemeColor.InnerText.ToString();
                                t2 = Convert.ToInt32(tRightBorder.ThemeColor.Value).ToString();
                            }

                            if (tRightBorder.ThemeShade != null)
                            {
                                int tt4;
                                tt4 = Convert.ToInt32(tRightBorder.ThemeShade.Value, 16);
                                tt4 = 100 - Convert.ToInt32((((tt4 / 255.0) * 100.0)));
                                t3 = "深色 " + tt4.ToString() + "%";
                            }

                            if (tRightBorder.ThemeTint != null)
                            {
                                int ft2;
                                ft2 = Convert.ToInt32(tRightBorder.ThemeTint.Value, 16);
                                ft2 = 100 - Convert.ToInt32((((ft2 / 255.0) * 100.0)));
                                t4 = "淡色 " + ft2.ToString() + "%";
                            }

                            if (t1 == "" && t2 == "")
                            {
                                // The same early exit applies when the cell's right border has no
                                // theme color.
                                tKsAnswer.KsAnswerTxt = "外框线上边设置了标准色或其他颜色，而题目要求主题颜色。";
                                return tKsAnswer;
                            }
                            else
                            {
                                t1 = word_TestContentChange_xml("ThemeColorName1", ddt, t1);
                                t2 = word_TestContentChange_xml("ThemeColorName2", ddt, t2);
                                rtnStr2 = t2 + " " + t1 + "," + t3.Trim() + t4.Trim();
                            }
                        }
                        else
                        {
                            rtnStr2 = "未设置内框线的垂直线。";
                        }
                    }
                    else
                    {
                        rtnStr2 = "未设置内框线的垂直线。";
                    }

                    // Both inside lines must produce identical text. For example, two lines with
                    // the same colors but different tint percentages give the mixed message.
                    if (rtnStr1 == rtnStr2)
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "内框线主题颜色设置了混合色。";
                    }
                }
                else
                {
                    tKsAnswer.KsAnswerTxt = "未设置内框线。";
                }
            }
            else if (wordTableTest == WordTableTestEnum.InsideLineStyle)//获得内框线线型
            {
                // Horizontal comes from InsideHorizontalBorder or else the first cell's bottom
                // border, and vertical from InsideVerticalBorder or else the first cell's right
                // border. A line found in neither place keeps "".
                string rtnStr1 = "";
                string rtnStr2 = "";

                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (resultTable.Count() > 0)
                {
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().Val != null)
                        {
                            rtnStr1 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr1 = "未设置内框线的水平线。"; }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() != null)
                    {
                        BottomBorder tBottomBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault();

                        if (tBottomBorder != null)
                        {
                            // The raw border type text from the first cell's bottom border.
                            rtnStr1 = tBottomBorder.Val.ToString();
                        }
                        else
                        {
                            rtnStr1 = "未设置内框线的水平线。";
                        }
                    }

                    //-------------------------垂直线
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault().Val != null)
                        {
                            rtnStr2 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault().Val.ToString();
                        }
                        else { rtnStr2 = "未设置内框线的垂直线。"; }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() != null)
                    {
                        RightBorder tRightBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault();

                        if (tRightBorder != null)
                        {
                            // The raw border type text from the first cell's right border.
                            rtnStr2 = tRightBorder.Val.ToString();
                        }
                        else
                        {
                            rtnStr2 = "未设置内框线的水平线。";
                        }
                    }

                    // When neither line is found anywhere, both strings are "" and the answer is
                    // an empty string rather than a not-set message.
                    if (rtnStr1 == rtnStr2)
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "内框线线型设置了混合型。";
                    }
                }
                else
                {
                    tKsAnswer.KsAnswerTxt = "未设置内框线。";
                }
            }
            else if (wordTableTest == WordTableTestEnum.InsideLineWidth)//获得内框线线型宽度
            {
                // Same lookup order as the inside line-type branch, but it reads Size, in eighths
                // of a point, instead of Val.
                string rtnStr1 = "";
                string rtnStr2 = "";

                Table resultTable = ddt.Document.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (resultTable.Count() > 0)
                {
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().Size != null)
                        {
                            rtnStr1 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideHorizontalBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr1 = "未设置内框线的水平线。"; }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault() != null)
                    {
                        BottomBorder tBottomBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<BottomBorder>().FirstOrDefault();

                        if (tBottomBorder != null)
                        {
                            // Width text from the first cell's bottom border, e.g. "4" for half a
                            // point.
                            rtnStr1 = tBottomBorder.Size.ToString();
                        }
                        else
                        {
                            rtnStr1 = "未设置内框线的水平线。";
                        }
                    }

                    //-------------------------垂直线
                    if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault() != null)
                    {
                        if (resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault().Size != null)
                        {
                            rtnStr2 = resultTable.Descendants<TableProperties>().FirstOrDefault().Descendants<InsideVerticalBorder>().FirstOrDefault().Size.ToString();
                        }
                        else { rtnStr2 = "未设置内框线的垂直线。"; }
                    }
                    else if (resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault() != null)
                    {
                        RightBorder tRightBorder = resultTable.Descendants<TableCellProperties>().FirstOrDefault().Descendants<RightBorder>().FirstOrDefault();

                        if (tRightBorder != null)
                        {
                            rtnStr2 = tRightBorder.Size.ToString();
                        }
                        else
                        {
                            rtnStr2 = "未设置内框线的水平线。";
                        }
                    }

                    // Horizontal "4" and vertical "4" give "4", while "4" and "8" give the mixed
                    // message.
                    if (rtnStr1 == rtnStr2)
                    {
                        tKsAnswer.KsAnswerTxt = rtnStr1;
                    }
                    else
                    {
                        tKsAnswer.KsAnswerTxt = "内框线线型宽度设置了混合型。";
                    }
                }
                else
                {
                    tKsAnswer.KsAnswerTxt = "未设置内框线。";
                }
            }

            // Reached by every branch that did not return early, including the table-style branch
            // when no style was found.
            return tKsAnswer;
        }

        /// <summary>
        /// Maps a raw theme color value to a display label. tTestSource selects the table:
        /// ThemeColorName1 for attribute names and ThemeColorName2 for numeric codes. An unknown
        /// source or value returns an empty string, which callers embed as is.
        /// </summary>
        public string word_TestContentChange_xml(string tTestSource, MainDocumentPart mdPart, string tTestContent)
        {
            // Stays empty unless one of the cases below matches.
            string u = "";
            switch (tTestSource)
            {
                case "ThemeColorName1":
                    // Short and long spellings, such as "tx1" and "text1", map to the same label,
                    // so either form in the markup yields one answer.
                    switch (tTestContent)
                    {
                        case "none":
                            u = "无";
                            break;
                        case "accent1":
                            u = "强调文字颜色 1";
                            break;
                        case "accent2":
                            u = "强调文字颜色 2";
                            break;
                        case "accent3":
                            u = "强调文字颜色 3";
                            break;
                        case "accent4":
                            u = "强调文字颜色 4";
                            break;
                        case "accent5":
                            u = "强调文字颜色 5";
                            break;
                        case "accent6":
                            u = "强调文字颜色 6";
                            break;
                        case "background1"://与"bg1"等值
                            u = "背景 1";
                            break;
                        case "bg1":
                            u = "背景 1";
                            break;
                        case "background2"://与"bg2"等值
                            u = "背景 2";
                            break;
                        case "bg2":
                            u = "背景 2";
                            break;
                        case "hyperlink":
                            u = "超链接颜色";
                            break;
                        case "followedHyperlink":
                            u = "已访问的超链接颜色";
                            break;
                        case "dark1":
                            u = "深色主色 1";
                            break;
                        case "dk1":
                            u = "深色主色 1";
                            break;
                        case "dark2":
                            u = "深色主色 2";
                            break;
                        case "dk2":
                            u = "深色主色 2";
                            break;
                        case "light1":
                            u = "浅色主色 1";
                            break;
                        case "lt1":
                            u = "浅色主色 1";
                            break;
                        case "light2":
                            u = "浅色主色 2";
                            break;
                        case "lt2":
                            u = "浅色主色 2";
                            break;
                        case "text1":
                            u = "文本 1";
                            break;
                        case "tx1":
                            u = "文本 1";
                            break;
                        case "text2":
                            u = "文本 2";
                            break;
                        case "tx2":
                            u = "文本 2";
                            break;
                    }
                    break;

                case "ThemeColorName2":
                    // The label set depends on the document's theme name, so mdPart must have a
                    // ThemePart. The comparison is exact, and a name that differs by any
                    // character, including the two zero-width spaces in the case label, takes the
                    // default branch.
                    switch (mdPart.ThemePart.Theme.Name.ToString())
                    {
                        // For the matching theme, codes 13 to 16 and 4 to 9 map to color names,
                        // and any other code gives "".
                        case "Office 主题\u200B\u200B":
                            switch (tTestContent)
                            {
                                case "13":
                                    u = "白色";
                                    break;
                                case "14":
                                    u = "黑色";
                                    break;
                                case "15":
                                    u = "茶色";
                                    break;
                                case "16":
                                    u = "深蓝";
                                    break;
                                case "4":
                                    u = "蓝色";
                                    break;
                                case "5":
                                    u = "红色";
                                    break;
                                case "6":
                                    u = "橄榄色";
                                    break;
                                case "7":
                                    u = "紫色";
                                    break;
                                case "8":
                                    u = "水绿色";
                                    break;
                                case "9":
                                    u = "橙色";
                                    break;
                            }
                            break;
                        default:
                            // For any other theme, the same codes map to ordinal column labels,
                            // first through tenth, in the order 13, 14, 15, 16, then 4 through 9.
                            switch (tTestContent)
                            {
                                case "13":
                                    u = "第一列";
                                    break;
                                case "14":
                                    u = "第二列";
                                    break;
                                case "15":
                                    u = "第三列";
                                    break;
                                case "16":
                                    u = "第四列";
                                    break;
                                case "4":
                                    u = "第五列";
                                    break;
                                case "5":
                                    u = "第六列";
                                    break;
                                case "6":
                                    u = "第七列";
                                    break;
                                case "7":
                                    u = "第八列";
                                    break;
                                case "8":
                                    u = "第九列";
                                    break;
                                case "9":
                                    u = "第十列";
                                    break;
                            }
                            break;
                    }
                    break;

                default:
                    break;
            }
            return u;
        }
    }
}
