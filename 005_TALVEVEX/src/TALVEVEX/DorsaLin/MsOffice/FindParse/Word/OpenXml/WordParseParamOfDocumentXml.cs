/*
 * Reads one property out of a Word document opened with the Open XML SDK and returns it as text in
 * a KsAnswerOfString. GetKsAnswer turns the inherited key OpvbKey.PropKey into a WordDocumentEnum
 * value, and one branch per value walks the body, settings, headers, footers, footnotes, theme or
 * package properties of the MainDocumentPart. Many branches use the inherited Find and Find_Result
 * strings as search terms and answer "true" or "false"; others return joined text. Several
 * paragraph loops are capped through GetWordParasMax, and the style branch resolves style ids to
 * display names through the three private style helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Answers one document property per call; the property key and the search strings are read
    /// from inherited members, so they have to be set on the instance before GetKsAnswer runs.
    /// </summary>
    public class WordParseParamOfDocumentXml : AbstractWordParseParamOfDocument
    {
        /// <summary>
        /// Picks a branch from the property key and fills the answer: the result in KsAnswerTxt, a
        /// readable note in KsAnswerDescription, or an error in ErrInfo. Most branches fall through
        /// to the single return at the end; a few return early once their result is known.
        /// </summary>
        public override DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, String scoringResourcePath)
        {
            DorsaLinRule.KsAnswer.KsAnswerOfString ksAnswer = new DorsaLinRule.KsAnswer.KsAnswerOfString();
            MainDocumentPart dpart = obj as MainDocumentPart;
            // obj is untyped, so anything that is not a MainDocumentPart, null included, ends here
            // with an exception rather than a partial answer.
            if (dpart == null) { throw new IllegalMarkParamException("WordParseParamOfDocumentXml", "不是要求的WordprocessingDocument(OpenXml)类型"); }
            WordDocumentEnum dEnum = WordDocumentEnum.NotSupport;
            // Parsing ignores case, so a key such as "getallfieldcode" selects GetAllFieldCode; a
            // null, empty or unknown key makes Enum.Parse throw, and the catch folds that into
            // NotSupport.
            try { dEnum = (WordDocumentEnum)System.Enum.Parse(typeof(WordDocumentEnum), this.OpvbKey.PropKey, true); }
            catch (System.Exception ) { dEnum = WordDocumentEnum.NotSupport; }
            // Unsupported keys return at once with only ErrInfo set, before any part of the
            // document is read.
            if (dEnum == WordDocumentEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！"; return ksAnswer;
            }

            // doc is the root of the main body; the header, footer, settings, footnote and theme
            // branches read other parts of dpart instead.
            Document doc = dpart.Document;
            #region   属性处理
            String KsAnswerTxt = "";
            // Looks for an Excel link field by walking the instrText children of runs, paragraph
            // by paragraph, with two flags: bExcel means ".xlsx" has been seen, bLink means the
            // link text is complete. Both being true ends the scan.
            if (dEnum == WordDocumentEnum.InSertExcel) //插入Excel页面 GetWordDocumentAllV2()
            {
                Body bArticle = doc.Body;
                int paraCount = bArticle.Descendants<Paragraph>().Count();
                // A body with no paragraphs is reported by exception, not by an empty answer.
                if (1 > paraCount) { throw new System.NotImplementedException("定义的段落编号不在文档范围之内..."); }
                // Only paragraphs up to the configured cap are scanned, so a link lying beyond the
                // cap is not found.
                paraCount = GetWordParasMax(paraCount);
                String sExcel = "";
                bool bExcel = false;
                bool bLink = false;
                for (int i = 0; i < paraCount; i++)
                {
                    if (bExcel && bLink) { break; }
                    // i stays below the count taken above, so ElementAtOrDefault yields a
                    // paragraph here.
                    Paragraph paragraph = bArticle.Descendants<Paragraph>().ElementAtOrDefault(i);
                    IEnumerable<Run> runs = paragraph.Descendants<Run>();
                    int runscnt = runs.Count();
                    if (runs != null && runscnt != 0)
                    {
                        for (int j = 0; j < runscnt; j++)
                        {
                            // Second stage: the previous instrText was exactly ".xlsx", so every
                            // instrText in the next run is appended to it and the link is marked
                            // complete.
                            if (bExcel && !bLink)
                            {
                                #region GetWfUseExcelSoureFile 获取Excel文件链接
                                Run r = runs.ToList()[j];
                                int l = r.ChildElements.Count();
                                for (int k = 0; k < l; k++)
                                {
                                    if (r.ChildElements[k].LocalName.Equals("instrText"))
                                    {
                                        sExcel += r.ChildElements[k].InnerText;
                                        bLink = true;
                                    }
                                }
                                #endregion
                            }
                            else if (!bExcel && !bLink)
                            {
                                #region  GetWfUseExcelLinked 获取Excel超链接
                                // Only direct children of the run are inspected, so an instrText
                                // nested deeper inside the run is not seen.
                                Run r = runs.ToList()[j];
                                int l = r.ChildElements.Count();
                                for (int k = 0; k < l; k++)
                                {
                                    if (r.ChildElements[k].LocalName.Equals("instrText"))
                                    {
                                        String sExcelLink = r.ChildElements[k].InnerText;
                                        // An instrText that is exactly ".xlsx" starts a two-part
                                        // link; one that contains ".xlsx" and more, for example
                                        // "LINK Excel.Sheet.12 book.xlsx Sheet1!R1C1", is taken
                                        // whole and ends the search.
                                        if (sExcelLink.Equals(".xlsx"))
                                        {
                                            sExcel = sExcelLink; bExcel = true;
                                        }
                                        else if (sExcelLink.Contains(".xlsx") && sExcelLink.Length > ".xlsx".Length)
                                        {
                                            sExcel = sExcelLink; bExcel = true; bLink = true;
                                        }
                                    }
                                }
                                #endregion
                            }
                            else if (bExcel && bLink)
                            {
                                break;
                            }
                        }
                    }
                }
                // sExcel stays empty when no instrText within the cap mentioned ".xlsx".
                KsAnswerTxt = sExcel;
                ksAnswer.KsAnswerTxt = KsAnswerTxt;
            }
            else if (dEnum == WordDocumentEnum.MailMergeFile)
            {
                #region MailMergeFile获取数据源文件 从Settings.xml获取
                string spath = "";
                string fenge1 = "\\";
                string datastring = "Data Source";
                // Reads the first MailMerge element of the settings part, not the body. With no
                // settings element or no MailMerge, spath stays empty; with a MailMerge that lacks
                // a connect string, a fixed message is returned instead of a file name.
                if (dpart.DocumentSettingsPart.Settings != null && dpart.DocumentSettingsPart.Settings.Descendants<MailMerge>().FirstOrDefault() != null)
                {
                    if (dpart.DocumentSettingsPart.Settings.Descendants<MailMerge>().FirstOrDefault().ConnectString == null)
                    {
                        spath = "没有按照题目要求设置数据源";
                    }
                    else
                    {
                        // The file name is cut out of the connect string in three steps. For
                        // "Provider=X;Data Source=C:\dir\data.xlsx;Mode=Read" the text after "Data
                        // Source" plus one character, the '=', is "C:\dir\data.xlsx;Mode=Read";
                        // the part before the first ';' is "C:\dir\data.xlsx"; the part after the
                        // last backslash is "data.xlsx".
                        string scon = dpart.DocumentSettingsPart.Settings.Descendants<MailMerge>().FirstOrDefault().ConnectString.Val.Value.ToString();
                        int iDataSource = scon.IndexOf(datastring);
                        if (iDataSource > -1)
                        {
                            scon = scon.Substring(iDataSource + datastring.Length + 1);
                            int iDataEnd = scon.IndexOf(";");
                            // If either the ';' or the backslash is missing, spath keeps its empty
                            // value and only the query text below ends up in the answer.
                            if (iDataEnd > -1)
                            {
                                scon = scon.Substring(0, iDataEnd);
                                int iName = scon.LastIndexOf(fenge1);
                                if (iName > -1)
                                {
                                    spath = scon.Substring(iName + fenge1.Length);
                                }
                            }
                        }
                        // The merge query is appended straight after the file name with no
                        // separator, so the answer comes back as one string such as
                        // "data.xlsxSELECT * FROM `Sheet1$`".
                        string cnt = dpart.DocumentSettingsPart.Settings.Descendants<MailMerge>().FirstOrDefault().Query.Val.Value.ToString();
                        spath += cnt;
                    }
                }
                KsAnswerTxt = spath;
                ksAnswer.KsAnswerTxt = KsAnswerTxt;
                #endregion
            }
            else
            {
                #region 新函数
                // Returns the field names found in the first paragraph that holds a MERGEFIELD,
                // each followed by a comma. Simple fields (fldSimple) are tried first; only if
                // none of them matches does the paragraph fall back to complex fields spread over
                // runs as instrText.
                if (dEnum == WordDocumentEnum.InSertMERGEFIELD)//插入合并域
                {
                    string sf = String.Empty;
                    Body bArticle = doc.Body;
                    int paraCount = bArticle.Descendants<Paragraph>().Count();
                    paraCount = GetWordParasMax(paraCount);
                    bool isBookMark = false;
                    string newtxt = string.Empty;
                    for (int i = 0; i < paraCount; i++)
                    {
                        // Once a paragraph has produced a merge field, the next iteration stops,
                        // so fields in later paragraphs are not collected.
                        if (isBookMark) break;
                        Paragraph paragraph = bArticle.Descendants<Paragraph>().ElementAtOrDefault(i);
                        IEnumerable<SimpleField> fields = paragraph.Descendants<SimpleField>();
                        int fieldcnt = fields.Count();
                        if (fields != null && fieldcnt != 0)
                        {
                            for (int j = 0; j < fieldcnt; j++)
                            {
                                SimpleField f = fields.ToList()[j];
                                if (f.Instruction != null)
                                {
                                    String str = f.Instruction.Value.ToString().Trim();
                                    if (str.Contains("MERGEFIELD"))
                                    {
                                        isBookMark = true;
                                        // The name is everything after the keyword: an Instruction
                                        // " MERGEFIELD Name " is trimmed to "MERGEFIELD Name",
                                        // giving " Name," here and "Name," after the final Trim.
                                        // The break keeps only the first matching simple field.
                                        newtxt = newtxt + str.Substring(str.IndexOf("MERGEFIELD") + "MERGEFIELD".Length) + ",";
                                        break;
                                    }
                                }
                            }
                        }
                        // Every instrText of every run in this paragraph is visited with no early
                        // exit, so after the first MERGEFIELD, later instrText pieces of the same
                        // paragraph are appended as they stand, and any further MERGEFIELD among
                        // them adds its name again with a comma.
                        if (!isBookMark)
                        {
                            IEnumerable<Run> runs = paragraph.Descendants<Run>();
                            int runscnt = runs.Count();
                            if (runs != null && runscnt != 0)
                            {
                                for (int j = 0; j < runscnt; j++)
                                {
                                    Run r = runs.ToList()[j];
                                    foreach (OpenXmlElement openXmlElement in r.ChildElements)
                                    {
                                        String localname = openXmlElement.LocalName.ToString();
                                        if (localname.Equals("instrText"))
                                        {
                                            sf = openXmlElement.InnerText.Trim();
                                            if (isBookMark)
                                            {
                                                newtxt = newtxt + sf;
                                            }
                                            if (sf.Contains("MERGEFIELD"))
                                            {
                                                isBookMark = true;

                                                // Drops the first "MERGEFIELD".Length characters of
                                                // the trimmed instrText, so "MERGEFIELD City"
                                                // becomes " City,".
                                                newtxt = newtxt + sf.Substring("MERGEFIELD".Length, sf.Length - "MERGEFIELD".Length) + ",";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Both outcomes store the trimmed text, so a document without merge fields
                    // yields an empty answer rather than an error.
                    if (isBookMark)
                    {

                        ksAnswer.KsAnswerTxt = newtxt.Trim();
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = newtxt.Trim();
                    }
                }
                else if (dEnum == WordDocumentEnum.GetAllFieldCode)//所有域代码
                {
                    # region
                    // Field codes (instrText elements) of the body are joined in document order
                    // with no separator, so a field split across runs comes back whole: " PAGE "
                    // and "\* MERGEFORMAT " give " PAGE \* MERGEFORMAT ".
                    StringBuilder sb = new StringBuilder();
                    foreach (FieldCode item in doc.Body.Descendants<FieldCode>())
                    {
                        sb.Append(item.Text);
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.FindFieldCodeCount)//域代码数量
                {
                    #region
                    // Counting works on the joined field codes with spaces removed and both sides
                    // upper-cased. For the codes " PAGE \* MERGEFORMAT " and Find "page", the
                    // texts become "PAGE\*MERGEFORMAT" and "PAGE", Split gives two pieces and the
                    // count is 1.
                    String allCode = "";
                    foreach (FieldCode item in doc.Body.Descendants<FieldCode>())
                    {
                        allCode += item.Text;
                    }
                    allCode = allCode.Replace(" ", "").ToUpper();
                    // Find is overwritten with its normalised form, so the description below and
                    // any later reader of Find on this instance see the upper-cased, space-free
                    // text.
                    this.Find = this.Find.Replace(" ", "").ToUpper();
                    // StringSplitOptions.None keeps empty pieces, so the piece count minus one
                    // equals the number of non-overlapping matches, even when a match sits at the
                    // start or the end.
                    int findCnt = allCode.Split(new string[] { this.Find }, StringSplitOptions.None).Count() - 1;

                    ksAnswer.KsAnswerTxt = findCnt.ToString();
                    ksAnswer.KsAnswerDescription = string.Format("有{0}个域包含域代码'{1}'", findCnt, this.Find);
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.GetOfficeMath)//获取公式
                {
                    #region
                    StringBuilder sb = new StringBuilder();
                    // Equations are numbered from 1 in body order and picked by three-digit labels
                    // inside Find: PadLeft turns 1 into "001", so Find "001|003" keeps the first
                    // and third OfficeMath, and a blank Find keeps every one. The inner texts are
                    // joined without separators.
                    int idxI = 1;
                    foreach (DocumentFormat.OpenXml.Math.OfficeMath item in doc.Body.Descendants<DocumentFormat.OpenXml.Math.OfficeMath>())
                    {
                        if (string.IsNullOrWhiteSpace(this.Find) || this.Find.Contains(idxI.ToString().PadLeft(3, '0')))
                        {
                            sb.Append(item.InnerText);
                        }
                        idxI++;
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.GetAllHeaderFieldCode)//页眉所有域代码
                {
                    #region
                    StringBuilder sb = new StringBuilder();
                    // Header parts are visited in the order the package lists them, not in page
                    // order, and the field codes of all headers are joined into one string.
                    foreach (HeaderPart hp in dpart.HeaderParts)
                    {
                        foreach (FieldCode item in hp.Header.Descendants<FieldCode>())
                        {
                            sb.Append(item.Text);
                        }
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.GetAllHeaderInnerText)//页眉所有文字内容
                {
                    #region
                    StringBuilder sb = new StringBuilder();
                    // Each header's InnerText is appended as is, so the texts of all header parts
                    // run together without a separator.
                    foreach (HeaderPart hp in dpart.HeaderParts)
                    {
                        sb.Append(hp.Header.InnerText);
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.PageNumberAtMarginPosition)
                {
                    #region
                    // For every anchored drawing position in a header that has an alignment child,
                    // the anchor basis and the alignment are written as a "relativeFrom_alignment"
                    // pair, with no separator between pairs. Positions given as an offset rather
                    // than an alignment add nothing.
                    StringBuilder sb = new StringBuilder();
                    foreach (HeaderPart hp in dpart.HeaderParts)
                    {
                        foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition hpos in hp.Header.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>())
                        {
                            DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment hAlignment = hpos.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment>().FirstOrDefault();
                            if (hAlignment != null)
                            {
                                sb.Append(hpos.RelativeFrom + "_" + hAlignment.Text);
                            }
                        }
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.GetAllFooterFieldCode)//页脚所有域代码
                {
                    #region
                    StringBuilder sb = new StringBuilder();
                    foreach (FooterPart hp in dpart.FooterParts)
                    {
                        foreach (FieldCode item in hp.Footer.Descendants<FieldCode>())
                        {
                            sb.Append(item.Text);
                        }
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.GetAllFooterInnerText)//页脚所有文字内容
                {
                    #region
                    StringBuilder sb = new StringBuilder();
                    foreach (FooterPart hp in dpart.FooterParts)
                    {
                        sb.Append(hp.Footer.InnerText);
                    }
                    ksAnswer.KsAnswerTxt = sb.ToString();
                    #endregion
                }

                else if (dEnum == WordDocumentEnum.GetHeaderFirstJustification)//页眉第一个段落对象

                {
                    #region 获得页眉内容
                    // Returns the justification of the first header paragraph that sets a
                    // non-blank one, searching header parts in package order and paragraphs in
                    // document order. If none sets it, only ErrInfo is filled.
                    StringBuilder sb = new StringBuilder();
                    foreach (HeaderPart hp in dpart.HeaderParts)
                    {
                        foreach (Paragraph para in hp.Header.Descendants<Paragraph>())
                        {
                            if ((para.ParagraphProperties != null) && (para.ParagraphProperties.Justification != null))
                            {
                                if (!string.IsNullOrWhiteSpace(para.ParagraphProperties.Justification.Val))
                                {
                                    ksAnswer.KsAnswerTxt = para.ParagraphProperties.Justification.Val;
                                    return ksAnswer;
                                }
                            }
                        }
                    }
                    ksAnswer.ErrInfo = "未找到GetHeaderFirstJustification";
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.PageFind)//封面
                {
                }
                else if (dEnum == WordDocumentEnum.CoverFindAllAndNot)//封面所有文字内容
                {
                    #region

                    // The cover is taken to be every paragraph before the first paragraph, within
                    // the cap, that holds a rendered page break. If no such paragraph exists, only
                    // a description is returned and this branch leaves KsAnswerTxt unset.
                    int paraCount = doc.Body.Descendants<Paragraph>().Count();
                    int pOne = 0;
                    int pCnt = GetWordParasMax(paraCount);
                    string sbNote = "";
                    int pTwo = 0;
                    int chkOne = 0;
                    int pOneOne;

                    // pTwo records the index of the page-break paragraph; that paragraph itself is
                    // left out of the cover text.
                    for (pOneOne = pOne; pOneOne < pCnt; pOneOne++)
                    {
                        if (doc.Body.Descendants<Paragraph>().ElementAtOrDefault(pOneOne).Descendants<LastRenderedPageBreak>().FirstOrDefault() != null)
                        {
                            pTwo = pOneOne;
                            chkOne = 1;
                            break;
                        }
                    }

                    if (chkOne == 0)
                    {
                        ksAnswer.KsAnswerDescription = "未按要求将封面单独占用一页"; return ksAnswer;
                    }

                    //页数段落  
                    //--要求封面仅这一页

                    for (pOneOne = pOne; pOneOne < pTwo; pOneOne++)
                    {
                        // Only direct run children of each cover paragraph are read, so text whose
                        // runs sit inside hyperlinks, simple fields or content controls is not
                        // included. With the break in paragraph 3, paragraphs 0 to 2 form the
                        // cover.
                        int ee = doc.Body.Descendants<Paragraph>().ElementAtOrDefault(pOneOne).ChildElements.Count;

                        for (int ichi = 0; ichi < ee; ichi++)
                        {
                            if (doc.Body.Descendants<Paragraph>().ElementAtOrDefault(pOneOne).ChildElements.GetItem(ichi).LocalName.Equals("r"))
                            {
                                var pRun = doc.Body.Descendants<Paragraph>().ElementAtOrDefault(pOneOne).ChildElements.GetItem(ichi);
                                sbNote += pRun.InnerText;
                            }
                        }
                    }
                    // A case-sensitive substring test on the joined cover text, with no trimming
                    // or space removal.
                    if (sbNote.Contains(this.Find))
                    {
                        ksAnswer.KsAnswerTxt = "true";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.FindSectionType)//插入图表

                {
                    #region 差图表
                    // Looks at the first table among the body's direct children, then tries the
                    // paragraphs at offsets +1, -1, +2 and -2 from it, in that order, for a
                    // section type whose value text equals Find. The first match sets cFnd and
                    // skips the later probes.
                    int paraCount = 0;
                    int pCount = doc.Body.ChildElements.Count; //段落数分页数全段落数
                    int pOne = 0;
                    int pTwo = pCount;
                    int pThree = 0;
                    int cFnd = 0;
                    int pOneOne;
                    for (pOneOne = pOne; pOneOne < pTwo; pOneOne++)
                    {
                        if (doc.Body.ChildElements.ElementAtOrDefault(pOneOne).LocalName.Equals("tbl"))
                        {
                            pThree = pOneOne;
                            cFnd = 1;
                            break;
                        }
                    }
                    if (cFnd == 0)
                    {
                        // With no table at body level, the branch ends with only a description and
                        // KsAnswerTxt unset.
                        if (paraCount == 0) { ksAnswer.KsAnswerDescription = "未设置过图表"; return ksAnswer; }
                    }
                    else
                    {
                        cFnd = 0;
                        if (doc.Body.ChildElements.ElementAtOrDefault(pThree + 1).LocalName.Equals("p"))
                        {
                            OpenXmlElement opElement = doc.Body.ChildElements.ElementAtOrDefault(pThree + 1);
                            if (opElement.Descendants<SectionType>().FirstOrDefault() != null)
                            {
                                if (opElement.Descendants<SectionType>().FirstOrDefault().Val.Value.ToString().Equals(this.Find))
                                {
                                    cFnd = 1;
                                }
                            }
                        }
                        if (cFnd == 0)
                        {
                            // The offsets before the table are checked for null because a table at
                            // index 0 or 1 has no such neighbour; ElementAtOrDefault returns null
                            // for an index out of range, negative ones included.
                            if (doc.Body.ChildElements.ElementAtOrDefault(pThree - 1) != null && doc.Body.ChildElements.ElementAtOrDefault(pThree - 1).LocalName == "p")
                            {
                                OpenXmlElement opElement = doc.Body.ChildElements.ElementAtOrDefault(pThree - 1);
                                if (opElement.Descendants<SectionType>().FirstOrDefault() != null)
                                {
                                    if (opElement.Descendants<SectionType>().FirstOrDefault().Val.Value.ToString().Equals(this.Find))
                                    {
                                        cFnd = 1;
                                    }
                                }
                            }
                        }
                        if (cFnd == 0)
                        {
                            if (doc.Body.ChildElements.ElementAtOrDefault(pThree + 2).LocalName == "p")
                            {
                                OpenXmlElement opElement = doc.Body.ChildElements.ElementAtOrDefault(pThree + 2);
                                if (opElement.Descendants<SectionType>().FirstOrDefault() != null)
                                {
                                    if (opElement.Descendants<SectionType>().FirstOrDefault().Val.Value.ToString().Equals(this.Find))
                                    {
                                        cFnd = 1;
                                    }
                                }
                            }
                            if (cFnd == 0)
                            {
                                if (doc.Body.ChildElements.ElementAtOrDefault(pThree - 2) != null && doc.Body.ChildElements.ElementAtOrDefault(pThree - 2).LocalName == "p")
                                {
                                    OpenXmlElement opElement = doc.Body.ChildElements.ElementAtOrDefault(pThree - 2);
                                    if (opElement.Descendants<SectionType>().FirstOrDefault() != null)
                                    {
                                        if (opElement.Descendants<SectionType>().FirstOrDefault().Val.Value.ToString().Equals(this.Find))
                                        {
                                            cFnd = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (cFnd == 1)
                    { ksAnswer.KsAnswerTxt = "true"; }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.FindStyleName)//指定样式的段落

                {
                    #region
                    // Find_Result holds the expected style display name and Find the text. Each
                    // paragraph within the cap gets a display name, from its own style id via
                    // GetStyleName1, or from GetDefaultStyleName when it has none; the first
                    // paragraph with that name whose text contains Find, case-sensitively, gives
                    // "true".
                    String styleName = this.Find_Result;
                    int paraCount = doc.Body.Descendants<Paragraph>().Count();
                    int pOne = 0;
                    int puppsCode = 0;
                    int maxVal = GetWordParasMax(paraCount);
                    for (int i = pOne; i < maxVal; i++)
                    {
                        string findStyle = "";
                        string styleName1 = "";
                        string styleText = "";

                        Paragraph pr = doc.Body.Descendants<Paragraph>().ElementAtOrDefault(i);

                        if (pr.Descendants<ParagraphStyleId>().FirstOrDefault() != null)
                        {
                            findStyle = pr.Descendants<ParagraphStyleId>().FirstOrDefault().Val.Value.ToString();
                            // For a paragraph with style id "2" whose style is named "heading 1",
                            // styleName1 becomes "标题 1", so Find_Result has to use the localised
                            // name for built-in headings and contents levels.
                            styleName1 = this.GetStyleName1(findStyle, dpart);
                        }
                        else
                        {
                            styleName1 = this.GetDefaultStyleName("Paragraph", dpart);
                        }
                        if (styleName1 == styleName)
                        {
                            styleText = pr.InnerText;
                            if (styleText.IndexOf(this.Find) > -1)
                            {
                                puppsCode = 1; break;
                            }
                        }
                    }
                    if (puppsCode == 1)
                    {
                        ksAnswer.KsAnswerTxt = "true";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.FindHyperlinkAddress)//超链接到的网页

                {
                    #region
                    // With no hyperlink element in the body, links written as HYPERLINK field
                    // codes are looked for instead: a paragraph passes when any of its text nodes
                    // contains Find and any of its field codes contains Find_Result, both compared
                    // in lower case. This path always returns.
                    if (doc.Body.Descendants<Hyperlink>().FirstOrDefault() == null)
                    {
                        //若两页文档超链接为域代码形式则可直接查找域代码，若文档超链接为图形方式则只能判断"HYPERLINK"是否存在
                        foreach (Paragraph para in doc.Body.Descendants<Paragraph>())
                        {
                            foreach (Text t in para.Descendants<Text>())
                            {
                                if (t.Text.ToLower().Contains(this.Find.ToLower()))
                                {
                                    foreach (FieldCode fc in para.Descendants<FieldCode>())
                                    {
                                        if (fc.Text.ToLower().Contains(Find_Result.ToLower()))
                                        {
                                            ksAnswer.KsAnswerTxt = "true";
                                            return ksAnswer;
                                        }
                                    }
                                }
                            }
                        }
                        ksAnswer.KsAnswerTxt = "false";
                        return ksAnswer;
                    }
                    // Each hyperlink with a relationship id is resolved to its target through the
                    // main part's reference relationships; it passes when the target contains
                    // Find_Result and the display text contains Find, both ignoring case.
                    // Hyperlinks without an id, such as internal anchors, are skipped.
                    var hpCnt = doc.Body.Descendants<Hyperlink>().Count();
                    int pOne = 0;
                    int pTwo = hpCnt;
                    int pOneOne;
                    int yesInd = 0;
                    Hyperlink hl = new Hyperlink();
                    for (pOneOne = pOne; pOneOne < pTwo; pOneOne++)
                    {
                        string hlid = "";
                        string linkurl = "";
                        string linktxt = "";
                        hl = doc.Body.Descendants<Hyperlink>().ElementAtOrDefault(pOneOne);
                        if (hl.Id != null)
                        {
                            hlid = hl.Id.Value.ToString();

                            ReferenceRelationship u = dpart.GetReferenceRelationship(hlid);

                            linkurl = u.Uri.OriginalString;

                            if (!string.IsNullOrEmpty(linkurl) && linkurl.ToLower().Contains(Find_Result.ToLower()))
                            {
                                linktxt = hl.InnerText;

                                if (!string.IsNullOrEmpty(linktxt) && linktxt.ToLower().IndexOf(this.Find.ToLower()) > -1)
                                {
                                    yesInd = 1; break;
                                }
                            }
                        }
                    }
                    if (yesInd == 1)
                    {
                        ksAnswer.KsAnswerTxt = "true";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.FindFootnoteReference)//指定文字插入脚注
                {
                    #region
                    // With no footnote reference in the body, only a description is returned and
                    // KsAnswerTxt is left unset.
                    if (doc.Body.Descendants<FootnoteReference>().FirstOrDefault() == null)
                    {
                        ksAnswer.KsAnswerDescription = "文档内未设置过脚注，而题目要求设置。";
                        return ksAnswer;
                    }
                    // For each reference, the footnote with the same id is looked up in the
                    // footnotes part; its text has to contain Find_Result, and the text of the
                    // runs before the reference in the same paragraph has to contain Find, both
                    // ignoring case.
                    var hpCnt = doc.Body.Descendants<FootnoteReference>().Count();
                    int pOne = 0;
                    int pTwo = hpCnt;
                    int p_Chk = 0;
                    int pOneOne;
                    int yesInd = 0;
                    Paragraph hl = new Paragraph();
                    int pFnum = 0;
                    for (pOneOne = pOne; pOneOne < pTwo; pOneOne++)
                    {
                        if (yesInd == 1) { break; }
                        string hlid = "";
                        string linkurl = "";
                        string linktxt = "";
                        string pstext = "";
                        FootnoteReference fhl = doc.Body.Descendants<FootnoteReference>().ElementAtOrDefault(pOneOne);
                        if (fhl.Id != null)
                        {
                            hlid = fhl.Id.Value.ToString();
                            int pp = dpart.FootnotesPart.Footnotes.ChildElements.Count();
                            for (p_Chk = 0; p_Chk < pp; p_Chk++)
                            {
                                if (yesInd == 1) { break; }
                                // Each child of the footnotes part is cast to Footnote and matched
                                // on the id as text, so reference id "1" pairs with footnote id
                                // "1".
                                Footnote f = (Footnote)dpart.FootnotesPart.Footnotes.ChildElements.ElementAtOrDefault(p_Chk);
                                if (f.Id != null)
                                {
                                    linkurl = f.Id.Value.ToString();
                                    if (hlid == linkurl)
                                    {
                                        linktxt = f.InnerText;
                                        if (linktxt.ToLower().IndexOf(this.Find_Result.ToLower()) > -1)
                                        {
                                            // fhl.Parent is the run holding the reference, and its
                                            // parent is the paragraph whose earlier text is
                                            // tested.
                                            Paragraph sFootnote = (Paragraph)fhl.Parent.Parent;
                                            if (sFootnote != null)
                                            {
                                                pFnum = sFootnote.Descendants<Run>().Count();
                                                for (int pp2 = 0; pp2 < pFnum; pp2++)
                                                {
                                                    Run sFootRun = sFootnote.Descendants<Run>().ElementAtOrDefault(pp2);
                                                    // A run with empty text marks where a reference run
                                                    // can stand, since a footnoteReference carries no
                                                    // text. For runs "The ", "river" and the reference
                                                    // run at index 2, pstext becomes "The river", and
                                                    // Find "river" passes.
                                                    if (sFootRun.InnerText == "")
                                                    {
                                                        // An empty run at index 0 has no text before it and
                                                        // is passed over.
                                                        if (pp2 != 0)
                                                        {
                                                            for (int i2 = 0; i2 < pp2; i2++)
                                                            {
                                                                sFootRun = sFootnote.Descendants<Run>().ElementAtOrDefault(i2);
                                                                pstext = pstext + sFootRun.InnerText.ToString();
                                                            }
                                                            if (pstext.ToLower().IndexOf(this.Find.ToLower()) > -1)
                                                            {
                                                                yesInd = 1; break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (yesInd == 1)
                    {
                        ksAnswer.KsAnswerTxt = "true";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "false";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.DocumentTheme)//文档主题

                {
                    #region
                    // The theme's name attribute is returned as text.
                    DocumentFormat.OpenXml.Drawing.Theme th = dpart.ThemePart.Theme;
                    ksAnswer.KsAnswerTxt = th.Name.ToString();
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.PackageProperties)//文档属性
                {
                    #region
                    // Creator, title and subject of the package are returned in one string, each
                    // behind its fixed label and separated by '|'; a property that is null adds
                    // just its label, since string concatenation treats null as empty.
                    ksAnswer.KsAnswerTxt = "作者：" + dpart.OpenXmlPackage.PackageProperties.Creator;
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + "|标题：" + dpart.OpenXmlPackage.PackageProperties.Title;
                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + "|主题：" + dpart.OpenXmlPackage.PackageProperties.Subject;
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.SdtBlockAbstract)//摘要内容
                {
                    #region
                    // Only the first content control block of the body is searched; inside it, the
                    // first table cell holding a content control with alias "摘要" gives the answer,
                    // prefixed with the same label. If no cell matches, KsAnswerTxt is left as it
                    // was.
                    if (doc.Body.Descendants<SdtBlock>().Count() != 0)
                    {
                        foreach (TableCell t in doc.Body.Descendants<SdtBlock>().First().SdtContentBlock.Descendants<TableCell>())
                        {
                            if (t.Descendants<SdtAlias>().Count() > 0 && (String)t.Descendants<SdtAlias>().First().Val == "摘要")
                            {
                                ksAnswer.KsAnswerTxt = "摘要：" + t.InnerText;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "未设置封面";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.SdtBlockText)//封面文本
                {
                    #region
                    // Texts of all non-empty table cells in the first block are appended, each
                    // followed by '|', for example "Title|Author|".
                    if (doc.Body.Descendants<SdtBlock>().Count() != 0)
                    {
                        foreach (TableCell t in doc.Body.Descendants<SdtBlock>().First().SdtContentBlock.Descendants<TableCell>())
                        {
                            if (!string.IsNullOrEmpty(t.InnerText))
                            {
                                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + t.InnerText + "|";
                            }
                        }
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "未设置封面";
                    }
                    #endregion
                }
                else if (dEnum == WordDocumentEnum.SdtAliasLst)//封面块元素别名
                {
                    #region
                    // The presence test uses content control blocks, but the aliases are then
                    // gathered from every content control in the body, inline ones included, each
                    // followed by '|'.
                    if (doc.Body.Descendants<SdtBlock>().Count() != 0)
                    {
                        foreach (SdtAlias t in doc.Body.Descendants<SdtAlias>())
                        {
                            ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt + (String)t.Val + "|";
                        }
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = "未设置封面";
                    }
                    #endregion
                }
                else
                {
                    #region 新建类普通函数可用
                    // The remaining keys share one paragraph loop: for each paragraph within the
                    // cap, its text nodes are trimmed, joined and stripped of spaces into pAll,
                    // and the key decides the test. A match sets "true" while the loop runs on,
                    // and no branch here writes "false", so KsAnswerTxt keeps its earlier value
                    // when nothing matches.
                    Body bArticle = doc.Body;

                    int pCount = bArticle.Descendants<Paragraph>().Count();
                    pCount = GetWordParasMax(pCount);

                    int i = 0;
                    int pOne = i;
                    for (i = pOne; i < pCount; i++)
                    {
                        string pAll = "";
                        if (bArticle.Descendants<Paragraph>().ElementAtOrDefault(i).Descendants<DocumentFormat.OpenXml.Vml.TextBox>() != null)
                        {
                            int pCountTxt = bArticle.Descendants<Paragraph>().ElementAtOrDefault(i).Descendants<Text>().Count();
                            int pTxtL = 0;
                            for (pTxtL = 0; pTxtL < pCountTxt; pTxtL++)
                            {
                                // Text nodes " Chapter " and "One" give "ChapterOne"; spaces
                                // inside a node are removed by the Replace below, so these tests
                                // only match a Find written without spaces.
                                pAll += bArticle.Descendants<Paragraph>().ElementAtOrDefault(i).Descendants<Text>().ElementAtOrDefault(pTxtL).Text.ToString().Trim();
                            }
                            if (pAll != "")
                            {
                                pAll = pAll.Replace(" ", "");
                            }
                            if (dEnum == WordDocumentEnum.ParaTitleFind)//段落全文字
                            {
                                // Whole-paragraph match ignoring case: pAll "ChapterOne" equals
                                // Find "chapterone".
                                if (pAll.ToLower().Equals(this.Find.ToLower(), System.StringComparison.OrdinalIgnoreCase))
                                {
                                    ksAnswer.KsAnswerTxt = "true";
                                }
                            }
                            else if (dEnum == WordDocumentEnum.ParaTitleOnlyFind)
                            {
                                // Case-sensitive substring test on the space-free paragraph text.
                                if (pAll.IndexOf(this.Find) > -1)
                                {
                                    ksAnswer.KsAnswerTxt = "true";
                                }
                            }
                            #region
                            else if (dEnum == WordDocumentEnum.ParaTitleNotFont)
                            {
                                //ParaTitlePageFind（２）段落对应文字非指定字体 WordParseParamOfDocumentForParaTitleNotFont
                                int cFC = 0;
                                // If this paragraph contains Find, the East Asian font of its
                                // paragraph mark is read and a hit is assumed; then every other
                                // paragraph within the cap is checked, and any whose mark uses the
                                // same East Asian font clears the hit. So only a font that no
                                // other paragraph mark uses gives "true".
                                ParagraphProperties pFC = null;
                                string dPPSC = "";
                                if (pAll.ToLower().Contains(this.Find.ToLower()))
                                {
                                    pFC = bArticle.Descendants<Paragraph>().ElementAtOrDefault(i).ParagraphProperties;
                                    if (pFC != null && pFC.ParagraphMarkRunProperties != null)
                                    {
                                        if (pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault() != null && pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault().EastAsia != null)
                                        {
                                            dPPSC = pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault().EastAsia.Value;
                                            cFC = 1;
                                        }
                                    }
                                }
                                int i1 = i;
                                int pOne1 = i;
                                // pOne is 0, so the inner scan covers all capped paragraphs except
                                // the current one; paragraphs without mark run fonts, or without
                                // an East Asian value, never clear the hit.
                                for (pOne1 = pOne; pOne1 < pCount; pOne1++)
                                {
                                    if (pOne1 == i1) { continue; }
                                    pFC = bArticle.Descendants<Paragraph>().ElementAtOrDefault(pOne1).ParagraphProperties;
                                    if (pFC != null && pFC.ParagraphMarkRunProperties != null)
                                    {
                                        if (pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault() != null)
                                        {
                                            if (pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault().EastAsia != null)
                                            {
                                                string sSC1 = pFC.ParagraphMarkRunProperties.Descendants<RunFonts>().FirstOrDefault().EastAsia.Value;
                                                if (sSC1 == dPPSC) { cFC = 0; }
                                            }
                                        }
                                    }
                                }
                                if (cFC == 1)
                                {
                                    ksAnswer.KsAnswerTxt = "true";
                                }
                            }
                            #endregion 
                        }
                    }
                    #endregion
                }



                #endregion
            }
            #endregion
            // Every branch that did not return early ends here, with whatever fields it set.
            return ksAnswer;
        }

        #region 其它查找方法

        //获取 WordDocument主样式
        private String GetDefaultStyleName(String StyleType, MainDocumentPart dpart)
        {
            // Looks through every style definition for one whose StyleId equals StyleType and that
            // carries the default attribute, and returns its name mapped by GetStyleName. The loop
            // does not stop at a match, so the last matching style wins; an empty style list or no
            // match returns an empty string.
            String styleName = "";
            String DefStyleName = "";

            Styles style = dpart.StyleDefinitionsPart.Styles;
            int cntStyle = style.Elements<Style>().Count();
            if (cntStyle == 0)
            {
                return string.Empty;
            }
            Style cStyle = null;
            for (int i = 0; i < cntStyle; i++)
            {
                cStyle = style.Elements<Style>().ElementAtOrDefault(i);
                if (cStyle.StyleId.ToString().Equals(StyleType))
                {
                    if (cStyle.Default != null)
                    {
                        styleName = cStyle.StyleName.Val.ToString();
                        DefStyleName = this.GetStyleName(styleName);
                    }
                }
            }
            return DefStyleName;
        }

        //获取 Word Document 对应ID的段落样式
        private String GetStyleName1(String StyleName, MainDocumentPart dpart)
        {
            // Returns the display name of the first style whose StyleId equals the argument,
            // mapped by GetStyleName, or an empty string when no style has that id. The caller
            // passes the style id of a paragraph here, not a name.
            String styleName = "";
            int chkStyle = 0;

            String finalStyle = "";


            Styles style = dpart.StyleDefinitionsPart.Styles;
            int cntStyle = style.Elements<Style>().Count();
            if (cntStyle == 0)
            {
                return string.Empty;
            }
            Style cStyle = null;
            for (int i = 0; i < cntStyle; i++)
            {
                cStyle = style.Elements<Style>().ElementAtOrDefault(i);
                if (cStyle.StyleId.ToString().Equals(StyleName))
                {
                    chkStyle = 1;
                    styleName = cStyle.StyleName.Val.ToString();
                    break;
                }
            }
            if (chkStyle == 1)
            {
                finalStyle = this.GetStyleName(styleName);
            }
            return finalStyle;
        }

        //样式名
        private String GetStyleName(String styleName)
        {

            // Maps the built-in names "toc 1" to "toc 9" and "heading 1" to "heading 9" to their
            // Chinese display names, so both sides of a style comparison use the same wording;
            // "heading 2" becomes "标题 2". Matching is exact and case-sensitive, so "Heading 2" or
            // any other name comes back unchanged.
            String str = styleName;
            switch (styleName)
            {
                case "toc 1":
                    str = "目录 1";
                    break;
                case "toc 2":
                    str = "目录 2";
                    break;
                case "toc 3":
                    str = "目录 3";
                    break;
                case "toc 4":
                    str = "目录 4";
                    break;
                case "toc 5":
                    str = "目录 5";
                    break;
                case "toc 6":
                    str = "目录 6";
                    break;
                case "toc 7":
                    str = "目录 7";
                    break;
                case "toc 8":
                    str = "目录 8";
                    break;
                case "toc 9":
                    str = "目录 9";
                    break;
                case "heading 1":
                    str = "标题 1";
                    break;
                case "heading 2":
                    str = "标题 2";
                    break;
                case "heading 3":
                    str = "标题 3";
                    break;
                case "heading 4":
                    str = "标题 4";
                    break;
                case "heading 5":
                    str = "标题 5";
                    break;
                case "heading 6":
                    str = "标题 6";
                    break;
                case "heading 7":
                    str = "标题 7";
                    break;
                case "heading 8":
                    str = "标题 8";
                    break;
                case "heading 9":
                    str = "标题 9";
                    break;
            }
            return str;
        }


        //获取最大段落数
        internal static int GetWordParasMax(int ParaCount)
        {
            // Clamps a paragraph count to the limit from ScoringConst, so the paragraph loops that
            // call it stop at the same cap: with a limit of 500, a document of 820 paragraphs is
            // scanned only to index 499, while one of 120 is scanned in full.
            int lmtCount = ScoringConst.GetWordParasMax();
            if (ParaCount > lmtCount)
            {
                ParaCount = lmtCount;
            }
            return ParaCount;
        }

        #endregion
    }
}
