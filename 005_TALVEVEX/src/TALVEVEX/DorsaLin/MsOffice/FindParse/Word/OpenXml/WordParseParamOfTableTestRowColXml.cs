/*
 * Answers table questions about a Word main document, selected by parsing OpvbKey.PropKey into
 * WordTableTestRowColEnum: searching table text, reading a table's width, or whether its layout is
 * automatic. Tables are the Table descendants of the body in document order, so nested tables are
 * counted too, and TableNo picks one by position counting from 1. Answers go into KsAnswerTxt with
 * a readable KsAnswerDescription; an unknown key or a missing table gives ErrInfo instead.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Word2007文档OpenXml解析参数of表格测试行列
    /// </summary>
    public class WordParseParamOfTableTestRowColXml : AbstractWordParseParamOfTableTestRowCol
    {
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfTableTestRowColXml");

        /// <summary>
        /// 处理具体的解析方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="scoringResourcePath"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            MainDocumentPart maindocpart = obj as MainDocumentPart;
            if (maindocpart == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfTableTestRowColXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }
            WordTableTestRowColEnum enuOpType = WordTableTestRowColEnum.NotSupport;
            try
            {
                // Case is ignored; a key that is not a member throws and is mapped to NotSupport,
                // giving an ErrInfo answer.
                enuOpType = (WordTableTestRowColEnum)Enum.Parse(typeof(WordTableTestRowColEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                enuOpType = WordTableTestRowColEnum.NotSupport;
            }
            if (enuOpType == WordTableTestRowColEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            Document doc = maindocpart.Document;
            if (enuOpType == WordTableTestRowColEnum.FindTableInnerText)
            {
                Table tableFind = null;
                Regex reg = null;
                ksAnswer.KsAnswerTxt = "false";
                // The search never looks past the first GetWordTableMax() tables, even when
                // TableNo is 999 or greater than that limit.
                int num = ScoringConst.GetWordTableMax();
                for (int mm = 0; mm < doc.Body.Descendants<Table>().Count() && mm < num; mm++)
                {
                    //TableNo:    （1-n）表示顺数表格数第几个表格，999所有表格
                    if (TableNo == 999 || TableNo == mm + 1)
                    {
                        tableFind = doc.Body.Descendants<Table>().ElementAt(mm);
                        int fdnum = 0;
                        if (TableNo == 999 || TableNo == mm + 1)
                        {
                            // With an empty Find the answer is the plain text of the first
                            // selected table, so TableNo 999 returns only the first table's text.
                            if (Find == "")//tables innertext
                            {
                                ksAnswer.KsAnswerTxt = tableFind.InnerText;
                                break;
                            }
                            else
                            {
                                // Spaces are stripped from pattern and text and the text is
                                // upper-cased before the case-insensitive match; e.g. Find "a b"
                                // against text "AB xab" matches "ab" twice in "ABXAB".
                                reg = new Regex(Find.Replace(" ", ""), RegexOptions.IgnoreCase);
                                fdnum = reg.Matches(tableFind.InnerText.ToUpper().Replace(" ", "")).Count;
                                // The first selected table with at least Count matches sets true
                                // and stops the search; otherwise the answer stays false.
                                if (fdnum >= Count)
                                {
                                    ksAnswer.KsAnswerTxt = "true";
                                    ksAnswer.KsAnswerDescription = string.Format("----查找结果在第{0}张表", mm + 1);
                                    break;
                                }
                            }
                        }
                    }
                }
                string tablecaption = TableNo.ToString();
                // The caption becomes 所有表 (all tables) for 999 and 表n for any other number n; the
                // hit description set above, if any, is appended as the last argument, so that
                // text is kept.
                ksAnswer.KsAnswerDescription = string.Format("在{0}中查找'{1}'{2}处(.+ 表示任意字符 .*表示空或者任意字符){3}", tablecaption.Replace("999", "所有表").Replace(tablecaption, "表" + tablecaption), this.Find, this.Count, ksAnswer.KsAnswerDescription);
            }
            else if (enuOpType == WordTableTestRowColEnum.TableWidth || enuOpType == WordTableTestRowColEnum.TableLayout)
            {
                // TableNo counts from 1; a number above the table count returns ErrInfo without
                // reading any table.
                if (doc.Body.Descendants<Table>().Count() < TableNo)
                {
                    ksAnswer.ErrInfo = string.Format("不存在表{0}", TableNo);
                    return ksAnswer;
                }
                Table t = doc.Body.Descendants<Table>().ElementAt(TableNo - 1);
                if (enuOpType == WordTableTestRowColEnum.TableWidth)
                {
                    // The first TableWidth in document order is the table's own width when it has
                    // one, because table properties come before its rows.
                    TableWidth tablewidth = t.Descendants<TableWidth>().FirstOrDefault();
                    // Find with a 格式| prefix removed is used as the numeric format string for the
                    // width.
                    string newDefine1 = Find.Replace("格式|", "");
                    if (tablewidth == null)
                    {
                        ksAnswer.KsAnswerTxt = "自动";
                    }
                    else if (tablewidth.Type == TableWidthUnitValues.Pct)
                    {
                        // Pct widths are in fiftieths of a percent, so 5000 becomes 100; an empty
                        // format prints the number in general form, e.g. "100%".
                        ksAnswer.KsAnswerTxt = (Convert.ToDouble(tablewidth.Width.Value) / 50.0).ToString(newDefine1) + "%";
                    }
                    else if (tablewidth.Type == TableWidthUnitValues.Dxa)
                    {
                        // Dxa widths are in twentieths of a point, about 567 per centimetre; e.g.
                        // 8505 with the default 0.00 format gives "15.00厘米".
                        if (string.IsNullOrWhiteSpace(newDefine1)) newDefine1 = "0.00";
                        ksAnswer.KsAnswerTxt = (Convert.ToDouble(tablewidth.Width.Value) / 567.0).ToString(newDefine1) + "厘米";
                    }
                    else if (tablewidth.Type == TableWidthUnitValues.Auto)
                    {
                        ksAnswer.KsAnswerTxt = "自动";
                    }
                    else
                    {
                        // Other unit types are reported as the raw width value without conversion.
                        ksAnswer.KsAnswerTxt = tablewidth.Width.ToString();
                    }
                    ksAnswer.KsAnswerDescription = string.Format("表{0}的宽度：{1}", TableNo, ksAnswer.KsAnswerTxt);
                }
                else if (enuOpType == WordTableTestRowColEnum.TableLayout)
                {
                    TableLayout tablelayout = t.Descendants<TableLayout>().FirstOrDefault();
                    // Only the presence of a layout element is tested, not its value: any
                    // TableLayout makes the answer false, none makes it true.
                    if (tablelayout != null)
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "true";
                    }
                    ksAnswer.KsAnswerDescription = string.Format("表{0}是否自动重调尺寸以适应内容", TableNo);
                }
            }
            return ksAnswer;
        }
    }
}
