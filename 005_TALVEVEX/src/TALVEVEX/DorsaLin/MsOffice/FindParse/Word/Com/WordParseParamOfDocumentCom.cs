using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml;
using MSWord = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// word查找文档（Com版本），与 WordParseParamOfDocumentXml 解析相同的属性，结果的写法与其相同
    /// </summary>
    public class WordParseParamOfDocumentCom : AbstractWordParseParamOfDocument
    {
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfDocumentCom");

        /// <summary>
        /// WdSectionStart（0-4）对应的 OpenXml 分节符类型名称
        /// </summary>
        private static readonly string[] SectionTypeNames = { "Continuous", "NextColumn", "NextPage", "EvenPage", "OddPage" };

        /// <summary>
        /// WdParagraphAlignment（0-9）对应的 OpenXml 对齐方式
        /// </summary>
        private static readonly string[] JustificationNames = { "left", "center", "right", "both", "distribute", "mediumKashida", "", "highKashida", "lowKashida", "thaiDistribute" };

        /// <summary>
        /// WdRelativeHorizontalPosition（0-7）对应的 OpenXml 水平位置的相对对象
        /// </summary>
        private static readonly string[] RelativeFromNames = { "margin", "page", "column", "character", "leftMargin", "rightMargin", "insideMargin", "outsideMargin" };

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            MSWord._Document doc = obj as MSWord._Document;
            if (doc == null) { throw new IllegalMarkParamException("WordParseParamOfDocumentCom", "不是要求的MSWord._Document类型"); }
            WordDocumentEnum dEnum = WordDocumentEnum.NotSupport;
            try { dEnum = (WordDocumentEnum)Enum.Parse(typeof(WordDocumentEnum), this.OpvbKey.PropKey, true); }
            catch (Exception) { dEnum = WordDocumentEnum.NotSupport; }
            if (dEnum == WordDocumentEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！"; return ksAnswer;
            }

            switch (dEnum)
            {
                case WordDocumentEnum.InSertExcel: //插入Excel：链接到 .xlsx 文件的域代码
                    ksAnswer.KsAnswerTxt = "";
                    foreach (MSWord.Field f in doc.Fields)
                    {
                        if (f.Code.Text.Contains(".xlsx"))
                        {
                            ksAnswer.KsAnswerTxt = f.Code.Text;
                            break;
                        }
                    }
                    break;
                case WordDocumentEnum.MailMergeFile: //邮件合并数据源的文件名与查询
                    ksAnswer.KsAnswerTxt = GetMailMergeFile(doc);
                    break;
                case WordDocumentEnum.InSertMERGEFIELD: //第一个含合并域的段落中的合并域
                    ksAnswer.KsAnswerTxt = GetMergeFields(doc);
                    break;
                case WordDocumentEnum.GetAllFieldCode:
                case WordDocumentEnum.FindFieldCodeCount:
                    StringBuilder allCode = new StringBuilder();
                    foreach (MSWord.Field f in doc.Fields)
                    {
                        allCode.Append(f.Code.Text);
                    }
                    if (dEnum == WordDocumentEnum.GetAllFieldCode)
                    {
                        ksAnswer.KsAnswerTxt = allCode.ToString();
                    }
                    else
                    {
                        this.Find = this.Find.Replace(" ", "").ToUpper();
                        int findCnt = allCode.ToString().Replace(" ", "").ToUpper().Split(new string[] { this.Find }, StringSplitOptions.None).Count() - 1;
                        ksAnswer.KsAnswerTxt = findCnt.ToString();
                        ksAnswer.KsAnswerDescription = string.Format("有{0}个域包含域代码'{1}'", findCnt, this.Find);
                    }
                    break;
                case WordDocumentEnum.GetOfficeMath: //获取公式
                    StringBuilder maths = new StringBuilder();
                    int idxI = 1;
                    foreach (dynamic item in doc.OMaths)
                    {
                        if (string.IsNullOrWhiteSpace(this.Find) || this.Find.Contains(idxI.ToString().PadLeft(3, '0')))
                        {
                            maths.Append((string)item.Range.Text);
                        }
                        idxI++;
                    }
                    ksAnswer.KsAnswerTxt = maths.ToString();
                    break;
                case WordDocumentEnum.GetAllHeaderFieldCode:
                case WordDocumentEnum.GetAllFooterFieldCode:
                case WordDocumentEnum.GetAllHeaderInnerText:
                case WordDocumentEnum.GetAllFooterInnerText:
                    bool header = dEnum == WordDocumentEnum.GetAllHeaderFieldCode || dEnum == WordDocumentEnum.GetAllHeaderInnerText;
                    bool fieldCode = dEnum == WordDocumentEnum.GetAllHeaderFieldCode || dEnum == WordDocumentEnum.GetAllFooterFieldCode;
                    StringBuilder hfText = new StringBuilder();
                    foreach (dynamic hf in GetHeadersFooters(doc, header))
                    {
                        if (fieldCode)
                        {
                            foreach (MSWord.Field f in hf.Range.Fields)
                            {
                                hfText.Append(f.Code.Text);
                            }
                        }
                        else
                        {
                            hfText.Append(((string)hf.Range.Text).Replace("\r", ""));
                        }
                    }
                    ksAnswer.KsAnswerTxt = hfText.ToString();
                    break;
                case WordDocumentEnum.PageNumberAtMarginPosition: //页眉中按对齐方式定位的图形：相对对象_对齐方式
                    StringBuilder positions = new StringBuilder();
                    foreach (dynamic hf in GetHeadersFooters(doc, true))
                    {
                        foreach (MSWord.Shape shp in hf.Range.ShapeRange)
                        {
                            string align = GetShapeAlignment(shp.Left);
                            if (align != null)
                            {
                                positions.Append(RelativeFromNames[(int)shp.RelativeHorizontalPosition] + "_" + align);
                            }
                        }
                    }
                    ksAnswer.KsAnswerTxt = positions.ToString();
                    break;
                case WordDocumentEnum.GetHeaderFirstJustification: //页眉中第一个另设了对齐方式的段落
                    foreach (dynamic hf in GetHeadersFooters(doc, true))
                    {
                        foreach (dynamic para in hf.Range.Paragraphs)
                        {
                            int alignment = Convert.ToInt32(para.Alignment);
                            if (alignment != Convert.ToInt32(para.Style.ParagraphFormat.Alignment))
                            {
                                ksAnswer.KsAnswerTxt = JustificationNames[alignment];
                                return ksAnswer;
                            }
                        }
                    }
                    ksAnswer.ErrInfo = "未找到GetHeaderFirstJustification";
                    break;
                case WordDocumentEnum.CoverFindAllAndNot: //封面（第一页）所有文字内容
                    int pCnt = WordParseParamOfDocumentXml.GetWordParasMax((int)doc.Paragraphs.Count);
                    int pTwo = 0;
                    for (int i = 1; i <= pCnt; i++)
                    {
                        MSWord.Range paraRange = doc.Paragraphs[i].Range;
                        if (Convert.ToInt32(paraRange.get_Information(MSWord.WdInformation.wdActiveEndPageNumber)) > 1)
                        {
                            pTwo = i;
                            break;
                        }
                    }
                    if (pTwo == 0)
                    {
                        ksAnswer.KsAnswerDescription = "未按要求将封面单独占用一页"; return ksAnswer;
                    }
                    StringBuilder sbNote = new StringBuilder();
                    for (int i = 1; i < pTwo; i++)
                    {
                        sbNote.Append(((string)doc.Paragraphs[i].Range.Text).Replace("\r", ""));
                    }
                    ksAnswer.KsAnswerTxt = sbNote.ToString().Contains(this.Find) ? "true" : "false";
                    break;
                case WordDocumentEnum.FindSectionType: //第一个表格前后的分节符类型
                    if (doc.Tables.Count == 0)
                    {
                        ksAnswer.KsAnswerDescription = "未设置过图表"; return ksAnswer;
                    }
                    ksAnswer.KsAnswerTxt = IsSectionTypeNearFirstTable(doc) ? "true" : "false";
                    break;
                case WordDocumentEnum.FindStyleName: //指定样式的段落
                    ksAnswer.KsAnswerTxt = "false";
                    int maxVal = WordParseParamOfDocumentXml.GetWordParasMax((int)doc.Paragraphs.Count);
                    for (int i = 1; i <= maxVal; i++)
                    {
                        dynamic pr = doc.Paragraphs[i];
                        if (GetStyleName((string)pr.Style.NameLocal) == this.Find_Result && ((string)pr.Range.Text).IndexOf(this.Find) > -1)
                        {
                            ksAnswer.KsAnswerTxt = "true";
                            break;
                        }
                    }
                    break;
                case WordDocumentEnum.FindHyperlinkAddress: //超链接到的网页
                    ksAnswer.KsAnswerTxt = "false";
                    foreach (dynamic hl in doc.Hyperlinks)
                    {
                        // 只看文字上的超链接（MsoHyperlinkType 0）
                        if (Convert.ToInt32(hl.Type) != 0)
                        {
                            continue;
                        }
                        string linkurl = hl.Address;
                        string linktxt = hl.Range.Text;
                        if (!string.IsNullOrEmpty(linkurl) && linkurl.ToLower().Contains(Find_Result.ToLower())
                            && !string.IsNullOrEmpty(linktxt) && linktxt.ToLower().IndexOf(this.Find.ToLower()) > -1)
                        {
                            ksAnswer.KsAnswerTxt = "true";
                            break;
                        }
                    }
                    break;
                case WordDocumentEnum.FindFootnoteReference: //指定文字插入脚注
                    if (doc.Footnotes.Count == 0)
                    {
                        ksAnswer.KsAnswerDescription = "文档内未设置过脚注，而题目要求设置。";
                        return ksAnswer;
                    }
                    ksAnswer.KsAnswerTxt = "false";
                    foreach (dynamic fn in doc.Footnotes)
                    {
                        if (((string)fn.Range.Text).ToLower().IndexOf(this.Find_Result.ToLower()) > -1)
                        {
                            // 脚注引用标记之前的本段文字
                            object start = fn.Reference.Paragraphs[1].Range.Start;
                            object end = fn.Reference.Start;
                            string pstext = doc.Range(ref start, ref end).Text ?? "";
                            if (pstext.ToLower().IndexOf(this.Find.ToLower()) > -1)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                break;
                            }
                        }
                    }
                    break;
                case WordDocumentEnum.DocumentTheme: //文档主题
                    XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
                    XElement theme = XDocument.Parse(doc.WordOpenXML).Descendants(a + "theme").FirstOrDefault();
                    ksAnswer.KsAnswerTxt = theme == null ? null : (string)theme.Attribute("name");
                    break;
                case WordDocumentEnum.PackageProperties: //文档属性
                    dynamic props = doc.BuiltInDocumentProperties;
                    ksAnswer.KsAnswerTxt = "作者：" + Convert.ToString(props["Author"].Value);
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + "|标题：" + Convert.ToString(props["Title"].Value);
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + "|主题：" + Convert.ToString(props["Subject"].Value);
                    break;
                case WordDocumentEnum.SdtBlockAbstract: //摘要内容
                case WordDocumentEnum.SdtBlockText: //封面文本
                case WordDocumentEnum.SdtAliasLst: //封面块元素别名
                    if (doc.ContentControls.Count == 0)
                    {
                        ksAnswer.KsAnswerTxt = "未设置封面";
                        break;
                    }
                    if (dEnum == WordDocumentEnum.SdtBlockText)
                    {
                        foreach (dynamic table in doc.ContentControls[1].Range.Tables)
                        {
                            foreach (dynamic cell in table.Range.Cells)
                            {
                                string cellText = ((string)cell.Range.Text).Replace("\r", "").Replace("\a", "");
                                if (!string.IsNullOrEmpty(cellText))
                                {
                                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + cellText + "|";
                                }
                            }
                        }
                        break;
                    }
                    foreach (dynamic cc in doc.ContentControls)
                    {
                        string title = cc.Title;
                        if (dEnum == WordDocumentEnum.SdtAliasLst && !string.IsNullOrEmpty(title))
                        {
                            ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + title + "|";
                        }
                        else if (dEnum == WordDocumentEnum.SdtBlockAbstract && title == "摘要")
                        {
                            ksAnswer.KsAnswerTxt = "摘要：" + ((string)cc.Range.Text).Replace("\r", "").Replace("\a", "");
                            break;
                        }
                    }
                    break;
                case WordDocumentEnum.ParaTitleFind:
                case WordDocumentEnum.ParaTitleOnlyFind:
                case WordDocumentEnum.ParaTitleNotFont:
                    FindParaTitle(doc, dEnum, ksAnswer);
                    break;
                default:
                    ksAnswer.ErrInfo = "此属性解析未实现!";
                    break;
            }
            return ksAnswer;
        }

        #region 其它查找方法

        /// <summary>
        /// 邮件合并数据源：数据源文件名接查询语句；是合并文档而没有数据源时给出提示
        /// </summary>
        private string GetMailMergeFile(MSWord._Document doc)
        {
            dynamic mailMerge = doc.MailMerge;
            // WdMailMergeMainDocType：-1 不是邮件合并文档
            if (Convert.ToInt32(mailMerge.MainDocumentType) == -1)
            {
                return "";
            }
            string name = mailMerge.DataSource.Name;
            if (string.IsNullOrEmpty(name))
            {
                return "没有按照题目要求设置数据源";
            }
            int iName = name.LastIndexOf("\\");
            return (iName > -1 ? name.Substring(iName + 1) : "") + (string)mailMerge.DataSource.QueryString;
        }

        /// <summary>
        /// 第一个含合并域的段落中各合并域的域名，以逗号结尾
        /// </summary>
        private string GetMergeFields(MSWord._Document doc)
        {
            string newtxt = string.Empty;
            int paraEnd = -1;
            foreach (MSWord.Field f in doc.Fields)
            {
                if (paraEnd > -1 && f.Code.Start >= paraEnd)
                {
                    break;
                }
                string sf = f.Code.Text.Trim();
                if (sf.Contains("MERGEFIELD"))
                {
                    if (paraEnd == -1)
                    {
                        paraEnd = Convert.ToInt32(f.Code.Paragraphs[1].Range.End);
                    }
                    newtxt = newtxt + sf.Substring(sf.IndexOf("MERGEFIELD") + "MERGEFIELD".Length) + ",";
                }
            }
            return newtxt.Trim();
        }

        /// <summary>
        /// 文档各节的页眉（或页脚）；与前一节链接的和同一部件，只取一次
        /// </summary>
        private List<dynamic> GetHeadersFooters(MSWord._Document doc, bool header)
        {
            List<dynamic> list = new List<dynamic>();
            int secIndex = 0;
            foreach (dynamic sec in doc.Sections)
            {
                secIndex++;
                foreach (dynamic hf in header ? sec.Headers : sec.Footers)
                {
                    if (hf.Exists && (secIndex == 1 || !hf.LinkToPrevious))
                    {
                        list.Add(hf);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 图形按对齐方式定位时 Left 的取值（wdShapeLeft 等）对应的 OpenXml 对齐方式，按数值定位时为null
        /// </summary>
        private string GetShapeAlignment(float left)
        {
            switch (Convert.ToInt64(left))
            {
                case -999998L: return "left";
                case -999995L: return "center";
                case -999996L: return "right";
                case -999994L: return "inside";
                case -999993L: return "outside";
                default: return null;
            }
        }

        /// <summary>
        /// 第一个表格前后的分节符是否为查找的类型：表格所在节在表格后两段内结束（分节符在其后），
        /// 或上一节在表格前两段内结束（分节符在其前）
        /// </summary>
        private bool IsSectionTypeNearFirstTable(MSWord._Document doc)
        {
            MSWord.Range tableRange = doc.Tables[1].Range;
            int secNum = Convert.ToInt32(tableRange.get_Information(MSWord.WdInformation.wdActiveEndSectionNumber));
            int secCount = doc.Sections.Count;
            dynamic section = doc.Sections[secNum];
            object start = tableRange.End;
            object end = section.Range.End;
            if (secNum < secCount && doc.Range(ref start, ref end).Paragraphs.Count <= 2
                && SectionTypeNames[Convert.ToInt32(section.PageSetup.SectionStart)].Equals(this.Find))
            {
                return true;
            }
            start = section.Range.Start;
            end = tableRange.Start;
            return secNum > 1 && doc.Range(ref start, ref end).Paragraphs.Count <= 1
                && SectionTypeNames[Convert.ToInt32(doc.Sections[secNum - 1].PageSetup.SectionStart)].Equals(this.Find);
        }

        /// <summary>
        /// 段落标题查找：ParaTitleFind 段落文字（去掉空格）与查找内容相同，ParaTitleOnlyFind 包含查找内容，
        /// ParaTitleNotFont 包含查找内容的段落的段落标记中文字体与其它段落都不同；满足时为"true"
        /// </summary>
        private void FindParaTitle(MSWord._Document doc, WordDocumentEnum dEnum, KsAnswerOfString ksAnswer)
        {
            int pCount = WordParseParamOfDocumentXml.GetWordParasMax((int)doc.Paragraphs.Count);
            List<string> texts = new List<string>();
            List<string> markFonts = new List<string>();
            for (int i = 1; i <= pCount; i++)
            {
                MSWord.Range range = doc.Paragraphs[i].Range;
                texts.Add(range.Text.Replace("\r", "").Replace("\a", "").Trim().Replace(" ", ""));
                if (dEnum == WordDocumentEnum.ParaTitleNotFont)
                {
                    object start = range.End - 1;
                    object end = range.End;
                    markFonts.Add((string)doc.Range(ref start, ref end).Font.NameFarEast);
                }
            }
            for (int i = 0; i < pCount; i++)
            {
                string pAll = texts[i];
                if (dEnum == WordDocumentEnum.ParaTitleFind && pAll.Equals(this.Find, StringComparison.OrdinalIgnoreCase)
                    || dEnum == WordDocumentEnum.ParaTitleOnlyFind && pAll.IndexOf(this.Find) > -1
                    || dEnum == WordDocumentEnum.ParaTitleNotFont && pAll.ToLower().Contains(this.Find.ToLower()) && markFonts.Count(font => font == markFonts[i]) == 1)
                {
                    ksAnswer.KsAnswerTxt = "true";
                }
            }
        }

        //样式名：英文的标题、目录样式名转为中文
        private String GetStyleName(String styleName)
        {
            Match match = Regex.Match(styleName, "^(heading|toc) ([1-9])$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return styleName;
            }
            return (match.Groups[1].Value.ToLower() == "toc" ? "目录 " : "标题 ") + match.Groups[2].Value;
        }

        #endregion
    }
}
