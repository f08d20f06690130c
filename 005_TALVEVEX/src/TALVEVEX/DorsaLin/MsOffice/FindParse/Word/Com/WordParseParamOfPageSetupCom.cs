/*
 * Reads page-setup, header/footer, watermark, label and line-numbering settings from a Word
 * document through COM interop and returns each as text in a KsAnswerOfString. GetKsAnswer parses
 * OpvbKey.PropKey into WordPageSetupEnum and dispatches through one if/else chain, and most
 * branches read doc.Sections[SectionsNum]. GetWordMargin fills margin answers in centimetres.
 * GetHeaderInfo first relocates SectionsNum through GetSectionsOrPageNum, which can find a section
 * or page from the search text in Define7, and then picks a header/footer kind with GetHfByIndex
 * or GetSectionHfByIndex. SectionsNum is shared state: some branches overwrite it and later reads
 * use the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfPageSetupCom : TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam.AbstractWordParseParamOfPageSetup
    {

        /// <summary>
        /// Builds the answer for one property key. KsAnswerTxt carries the value,
        /// KsAnswerDescription a unit or label, and ErrInfo a message for unsupported keys or too
        /// few sections. Only a wrong document type throws. The WaterMarkText, WaterMarkPicture and
        /// textpathOfPic branches return early; every other branch falls through to the single
        /// return at the end.
        /// </summary>
        public override TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {

            // The as-cast yields null both for a null obj and for any object that is not a Word
            // _Document, and the check below turns either case into an IllegalMarkParamException.
            Microsoft.Office.Interop.Word._Document doc = obj as Microsoft.Office.Interop.Word._Document;

            if (doc == null)
            {
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("WordParseParamOfPageSetupCom", "不是要求的MSWord._Document类型");
            }



            // NotSupport is the fallback value, so that an unparsable key ends in an error answer
            // instead of an exception.
            TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum markPropKey = TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "zoom" and "Zoom" select the same member. Any exception
                // in this block, including one from reading OpvbKey.PropKey, leaves markPropKey at
                // NotSupport.
                markPropKey = (TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum)Enum.Parse(typeof(TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception EE)
            {
                markPropKey = TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum.NotSupport;
            }

            // One answer object is filled by whichever branch runs. Helpers such as GetWordMargin
            // write into it directly.
            TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString ret = new TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString();

            // The message means "unsupported property type". It returns before any document
            // property is read.
            if (markPropKey == TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum.NotSupport)
            {
                ret.ErrInfo = "不支持的属性类型！";
                return ret;
            }

            // Zoom is read from the application's active window pane rather than from a section.
            // It is therefore answered before the section-count check and does not depend on
            // SectionsNum.
            if (markPropKey == TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey.WordPageSetupEnum.Zoom)
            {
                ret.KsAnswerTxt = doc.Application.ActiveWindow.ActivePane.View.Zoom.Percentage.ToString();
                return ret;
            }

            // Word's Sections collection is 1-based, so SectionsNum may equal Count (the last
            // section) but not exceed it. For example, with 2 sections and SectionsNum 3, the
            // answer is the error "Section count is smaller than the parameter specifies". The
            // check uses SectionsNum as it stands on entry; branches that later reassign
            // SectionsNum are not re-checked here.
            if (doc.Sections.Count < SectionsNum)
            {
                ret.ErrInfo = "Section数量小于参数指定";
                return ret;
            }



            // These nine keys each map to one PageSetup length of section SectionsNum.
            // GetWordMargin looks up the property, converts it with PToCm and labels the result in
            // centimetres.
            if (markPropKey == QuestPropKey.WordPageSetupEnum.PaperWidth || markPropKey == QuestPropKey.WordPageSetupEnum.PaperHeight || markPropKey == QuestPropKey.WordPageSetupEnum.Page_TopMargin
                || markPropKey == QuestPropKey.WordPageSetupEnum.Page_BottomMargin || markPropKey == QuestPropKey.WordPageSetupEnum.Page_LeftMargin || markPropKey == QuestPropKey.WordPageSetupEnum.Page_RightMargin
                || markPropKey == QuestPropKey.WordPageSetupEnum.Page_GutterCm || markPropKey == QuestPropKey.WordPageSetupEnum.Page_HeaderDistanceCm || markPropKey == QuestPropKey.WordPageSetupEnum.Page_FooterDistanceCm)
            {
                this.GetWordMargin(doc, ret, markPropKey);
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_Margin)
            {
                // Joins the four margins in raw points (磅), separated by spaces, in the order top,
                // bottom, left, right. For margins of 72, 72, 90 and 90 points the text is "72 72
                // 90 90".
                var retTxt = doc.Sections[SectionsNum].PageSetup.TopMargin + " " + doc.Sections[SectionsNum].PageSetup.BottomMargin + " " +
                    doc.Sections[SectionsNum].PageSetup.LeftMargin + " " + doc.Sections[SectionsNum].PageSetup.RightMargin;
                ret.KsAnswerTxt = retTxt.ToString();
                ret.KsAnswerDescription = " (单位:磅) ";
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_MarginCm)
            {
                // Same order as the points version, but each margin goes through PToCm and is
                // rounded to one decimal with "f1". A converted value of 2.54 becomes "2.5",
                // giving text such as "2.5 2.5 3.2 3.2".
                var retTxt = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(doc.Sections[SectionsNum].PageSetup.TopMargin).ToString("f1") + " " +
                              TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(doc.Sections[SectionsNum].PageSetup.BottomMargin).ToString("f1") + " " +
                              TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(doc.Sections[SectionsNum].PageSetup.LeftMargin).ToString("f1") + " " +
                              TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(doc.Sections[SectionsNum].PageSetup.RightMargin).ToString("f1");

                ret.KsAnswerTxt = retTxt.ToString();
                ret.KsAnswerDescription = " (单位:厘米) ";
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PaperSize)
            {
                // PaperSize is an interop enum, so ToString gives the member name, or the number
                // when the value has no named member.
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.PaperSize.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.CustomLabels)
            {
                // Scans the application's custom mailing labels, not the document. Every label
                // whose name contains Define1, compared case-insensitively, contributes the fields
                // that Define2 names, so several matching labels are concatenated into one string.
                foreach (Microsoft.Office.Interop.Word.CustomLabel cus in doc.Application.MailingLabel.CustomLabels)
                {
                    if (cus.Name.ToUpper().Contains(this.Define1.ToUpper()))
                    {
                        if (this.Define2.Contains("上边距"))
                        {
                            // The point values are multiplied by 0.03527, formatted to two
                            // decimals and tagged CM. A TopMargin of 72 gives 72 × 0.03527 =
                            // 2.53944, so the text is "上边距:2.54CM|". Each selected field ends with
                            // "|".
                            ret.KsAnswerTxt += string.Format("上边距:{0}CM|", (cus.TopMargin * 0.03527).ToString("0.00"));
                        }

                        if (this.Define2.Contains("侧边距"))
                        {
                            ret.KsAnswerTxt += string.Format("侧边距:{0}CM|", (cus.SideMargin * 0.03527).ToString("0.00"));
                        }

                        if (this.Define2.Contains("纵向跨度"))
                        {
                            ret.KsAnswerTxt += string.Format("纵向跨度:{0}CM|", (cus.VerticalPitch * 0.03527).ToString("0.00"));
                        }


                        if (this.Define2.Contains("横向跨度"))
                        {
                            ret.KsAnswerTxt += string.Format("横向跨度:{0}CM|", (cus.HorizontalPitch * 0.03527).ToString("0.00"));
                        }


                        if (this.Define2.Contains("标签高度"))
                        {
                            ret.KsAnswerTxt += string.Format("标签高度:{0}CM|", (cus.Height * 0.03527).ToString("0.00"));
                        }


                        if (this.Define2.Contains("标签宽度"))
                        {
                            ret.KsAnswerTxt += string.Format("标签宽度:{0}CM|", (cus.Width * 0.03527).ToString("0.00"));
                        }

                        if (this.Define2.Contains("标签列数"))
                        {
                            // Column and row counts are integers and are appended without scaling
                            // or a unit.
                            ret.KsAnswerTxt += string.Format("标签列数:{0}|", cus.NumberAcross.ToString());
                        }

                        if (this.Define2.Contains("标签行数"))
                        {
                            ret.KsAnswerTxt += string.Format("标签行数:{0}|", cus.NumberDown.ToString());
                        }

                        if (this.Define2.Contains("页面大小"))
                        {
                            ret.KsAnswerTxt += string.Format("页面大小:{0}|", cus.PageSize.ToString());
                        }

                    }
                }
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.MirrorMargins)
            {
                // MirrorMargins is an int that the code negates, so -1 becomes "1" and 0 stays
                // "0". The OddAndEvenPagesHeaderFooter and DifferentFirstPageHeaderFooter branches
                // below use the same negation.
                ret.KsAnswerTxt = (doc.Sections[SectionsNum].PageSetup.MirrorMargins * -1).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.TwoPagesOnOne)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.TwoPagesOnOne.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PaperOrientation)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.Orientation.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PageNums)
            {
                object bl = true;
                // The ref argument passed to ComputeStatistics is IncludeFootnotesAndEndnotes, set
                // to true here. The page count therefore covers the whole document, not just
                // section SectionsNum.
                ret.KsAnswerTxt = doc.ComputeStatistics(Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages, ref bl).ToString();

            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.OddAndEvenPagesHeaderFooter)
            {
                ret.KsAnswerTxt = (doc.Sections[SectionsNum].PageSetup.OddAndEvenPagesHeaderFooter * -1).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.DifferentFirstPageHeaderFooter)
            {
                ret.KsAnswerTxt = (doc.Sections[SectionsNum].PageSetup.DifferentFirstPageHeaderFooter * -1).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.LinesPage)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.LinesPage.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PageSetup_CharsLine)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.CharsLine.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PageSetup_LinesPage)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.LinesPage.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_BorderOutsideLineStyle)
            {
                // OutsideLineStyle is an interop enum. When its ToString yields a name or a number
                // other than the special one checked below, that text is the answer as it stands.
                string wordPasetVal = doc.Sections[SectionsNum].Borders.OutsideLineStyle.ToString();
                //9999999时 页面边框4个样式都不一样
                if (wordPasetVal == "9999999")
                {
                    // Rebuilds the answer from each border in enumeration order. Positions 0 to 3
                    // are labelled Top, Left, Bottom and Right, and only the first border also
                    // adds its art style and art width. For line styles 1, 0, 1 and 0 the text
                    // starts "线型：Top:1|Left:0|Bottom:1|Right:0|", followed by the art-style part.
                    int i = 0;
                    string val1 = "线型：";
                    string val2 = "";
                    foreach (Microsoft.Office.Interop.Word.Border border in doc.Sections[SectionsNum].Borders)
                    {

                        switch (i)
                        {
                            case 0:
                                val1 += "Top:";
                                val2 += "艺术型:" + border.ArtStyle + "|";
                                val2 += "宽度:" + border.ArtWidth + "|";
                                break;
                            case 1:
                                val1 += "Left:";
                                break;
                            case 2:
                                val1 += "Bottom:";
                                break;
                            case 3:
                                val1 += "Right:";
                                break;
                            default:
                                break;
                        }
                        // The line style is written as its integer value, not its enum name. Any
                        // border past the fourth still appends a number, just without a position
                        // label.
                        val1 += Convert.ToInt32(border.LineStyle).ToString() + "|";
                        i++;

                    }
                    wordPasetVal = val1 + val2;

                }
                ret.KsAnswerTxt = wordPasetVal;
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_BorderOutsideLineWidth)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].Borders.OutsideLineWidth.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_BorderOutsideColor)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].Borders.OutsideColor.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_BorderShadow)
            {
                // Shadow is converted to an int, so the answer is numeric text rather than "True"
                // or "False".
                ret.KsAnswerTxt = Convert.ToInt32(doc.Sections[SectionsNum].Borders.Shadow).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.Page_GutterPos)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.GutterPos.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PageVerticalAlignment)
            {
                ret.KsAnswerTxt = doc.Sections[SectionsNum].PageSetup.VerticalAlignment.ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.LineNumbering)
            {
                // Active is compared as an int. A value of 0 gives "无" (none), and -1 describes
                // the numbering. Any other value sets no text in this branch.
                switch (doc.Sections[SectionsNum].PageSetup.LineNumbering.Active)
                {
                    case 0:
                        ret.KsAnswerTxt = "无";
                        break;
                    case -1:
                        // The restart mode maps to "连续" (continuous), "每页重编行号" (restart each page)
                        // or "每节重编行号" (restart each section). Any other mode adds no label, but
                        // the three fields below are still appended.
                        switch (doc.Sections[SectionsNum].PageSetup.LineNumbering.RestartMode)
                        {
                            case Microsoft.Office.Interop.Word.WdNumberingRule.wdRestartContinuous:
                                ret.KsAnswerTxt = "连续";
                                break;
                            case Microsoft.Office.Interop.Word.WdNumberingRule.wdRestartPage:
                                ret.KsAnswerTxt = "每页重编行号";
                                break;
                            case Microsoft.Office.Interop.Word.WdNumberingRule.wdRestartSection:
                                ret.KsAnswerTxt = "每节重编行号";
                                break;
                            default:
                                break;
                        }
                        // The fields follow in a fixed order, each with a "|" prefix. With
                        // continuous numbering starting at 1, distance 0 and count-by 1, the text
                        // is "连续|起始编号：1|距正文：0|行号间隔：1".
                        ret.KsAnswerTxt += "|起始编号：" + doc.Sections[SectionsNum].PageSetup.LineNumbering.StartingNumber.ToString();
                        ret.KsAnswerTxt += "|距正文：" + doc.Sections[SectionsNum].PageSetup.LineNumbering.DistanceFromText.ToString();
                        ret.KsAnswerTxt += "|行号间隔：" + doc.Sections[SectionsNum].PageSetup.LineNumbering.CountBy.ToString();
                        break;
                    default:
                        break;

                }
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.HeaderText || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderLinkToPrevious 
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderTextShape || markPropKey == QuestPropKey.WordPageSetupEnum.FooterText
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterFields || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderFields
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterTextAlignment || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderTextRegex
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterPageNumbersStyle || markPropKey == QuestPropKey.WordPageSetupEnum.StartingNumber
                || markPropKey == QuestPropKey.WordPageSetupEnum.PageNumberRestartNumberingAtSection || markPropKey == QuestPropKey.WordPageSetupEnum.FooterPageNumbersCount
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterShowFirstPageNumber || markPropKey == QuestPropKey.WordPageSetupEnum.RestartNumberingAtSection
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderShapeWidth || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderShapeHeight
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderBorderBottomWidth || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderBorderBottomColor
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderBorderBottomStyle
                || markPropKey == QuestPropKey.WordPageSetupEnum.Page_BorderShadow || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderStartingNumber
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterStartingNumber || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderPageNumberStyle
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderPoints || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderFont
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderTextAlignment || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderProperties
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterProperties || markPropKey == QuestPropKey.WordPageSetupEnum.FooterPageShapeStyleNum
                || markPropKey == QuestPropKey.WordPageSetupEnum.FooterPageShapeStyle || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderFontNameFarEast
                || markPropKey == QuestPropKey.WordPageSetupEnum.HeaderShapeAlternativeText || markPropKey == QuestPropKey.WordPageSetupEnum.HeadersTextAll
                || markPropKey == QuestPropKey.WordPageSetupEnum.FootersTextAll || markPropKey == QuestPropKey.WordPageSetupEnum.SectionNumber)
            {
                // Every key in this list is resolved by GetHeaderInfo. That call may first
                // reassign SectionsNum from Define7, so the section it reads can differ from the
                // one checked above.
                ret.KsAnswerTxt = GetHeaderInfo(doc, markPropKey);
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.RangeTextPageNumber)
            {
                // A type of 1 asks for the page number of the text located through Define7. When
                // Define7 is empty or nothing is found, the answer is "-1".
                ret.KsAnswerTxt = this.GetSectionsOrPageNum(doc, 1).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.IsHeaderExist)
            {
                // Reuses HeaderText, which has CR, LF and cell-end marks removed. A header that is
                // empty or only whitespace after that yields "False", anything else "True".
                ret.KsAnswerTxt = (!string.IsNullOrWhiteSpace(GetHeaderInfo(doc, QuestPropKey.WordPageSetupEnum.HeaderText))).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.IsFooterExist)
            {
                ret.KsAnswerTxt = (!string.IsNullOrWhiteSpace(GetHeaderInfo(doc, QuestPropKey.WordPageSetupEnum.FooterText))).ToString();
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.PageCustomAttr)
            {
                ret.KsAnswerTxt = "";
                // Margins are reported only when Define1 contains "页面边距" (page margins). Each of
                // 上/下/左/右边距 (top, bottom, left, right) then adds one value, always in the order
                // top, bottom, left, right, whatever order Define1 lists them in.
                if (Define1.Contains("页面边距"))
                {
                    // One scratch answer is shared by all four calls. Each GetWordMargin call
                    // overwrites its KsAnswerTxt before that text is read back.
                    TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString tempAtt = new TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString();
                    // The centimetre text from GetWordMargin is parsed back to double and written
                    // with "{0:F}", fixed-point with the culture's default number of decimals. A
                    // value of "3.17500007152557" therefore becomes "3.18|".
                    if (Define1.Contains("上边距")) { GetWordMargin(doc, tempAtt, QuestPropKey.WordPageSetupEnum.Page_TopMargin); ret.KsAnswerTxt += string.Format("{0:F}|", Convert.ToDouble(tempAtt.KsAnswerTxt)); }
                    if (Define1.Contains("下边距")) { GetWordMargin(doc, tempAtt, QuestPropKey.WordPageSetupEnum.Page_BottomMargin); ret.KsAnswerTxt += string.Format("{0:F}|", Convert.ToDouble(tempAtt.KsAnswerTxt)); }
                    if (Define1.Contains("左边距")) { GetWordMargin(doc, tempAtt, QuestPropKey.WordPageSetupEnum.Page_LeftMargin); ret.KsAnswerTxt += string.Format("{0:F}|", Convert.ToDouble(tempAtt.KsAnswerTxt)); }
                    if (Define1.Contains("右边距")) { GetWordMargin(doc, tempAtt, QuestPropKey.WordPageSetupEnum.Page_RightMargin); ret.KsAnswerTxt += string.Format("{0:F}|", Convert.ToDouble(tempAtt.KsAnswerTxt)); }
                }
                // Trimming drops the trailing "|", so a request for the top and bottom margins
                // gives "2.54|2.54". The description simply echoes Define1.
                ret.KsAnswerTxt = ret.KsAnswerTxt.Trim('|');
                ret.KsAnswerDescription = Define1;
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.WaterMarkText)
            {
                // The watermark section is the one located through Define7. This overwrites the
                // shared SectionsNum, and any later read in this call uses the new value.
                SectionsNum = Convert.ToInt32(this.GetSectionsOrPageNum(doc, 0));
                Microsoft.Office.Interop.Word.Section sec = doc.Sections[SectionsNum];
                StringBuilder hfText = new StringBuilder();
                // GetHfByIndex chooses first-page, even-page or primary header from
                // HeaderFooterIndex and the document's page setup. The shapes come from the header
                // range's ShapeRange.
                Microsoft.Office.Interop.Word.ShapeRange shrg = sec.Headers[GetHfByIndex(doc, HeaderFooterIndex)].Range.ShapeRange;
                foreach (Microsoft.Office.Interop.Word.Shape sr in shrg)
                {
                    // HasText is a COM tri-state, and -1 is the value tested as true here. Each
                    // text frame with non-empty text adds its text, then its font name, size and
                    // RGB colour when Define1 asks for 字体, 字号 or 颜色. Every part ends with ";".
                    if (sr.TextFrame.HasText == -1 && !string.IsNullOrEmpty(sr.TextFrame.TextRange.Text))
                    {
                        hfText.Append(sr.TextFrame.TextRange.Text + ";");
                        if (this.Define1.Contains("字体"))
                        {
                            hfText.Append(sr.TextFrame.TextRange.Font.Name + ";");
                        }
                        if (this.Define1.Contains("字号"))
                        {
                            hfText.Append(sr.TextFrame.TextRange.Font.Size.ToString() + ";");
                        }
                        if (this.Define1.Contains("颜色"))
                        {
                            hfText.Append(sr.TextFrame.TextRange.Font.TextColor.RGB + ";");
                        }
                    }
                    // WordArt-style text effects are read from TextEffect instead. Their colour
                    // comes from the fill's fore colour, not from a font. A shape can pass both
                    // this test and the text-frame test above, and then adds parts from both.
                    if (sr.Type == Microsoft.Office.Core.MsoShapeType.msoTextEffect && !string.IsNullOrEmpty(sr.TextEffect.Text))
                    {
                        hfText.Append(sr.TextEffect.Text + ";");
                        if (this.Define1.Contains("字体"))
                        {
                            hfText.Append(sr.TextEffect.FontName + ";");
                        }
                        if (this.Define1.Contains("字号"))
                        {
                            hfText.Append(sr.TextEffect.FontSize.ToString() + ";");
                        }
                        if (this.Define1.Contains("颜色"))
                        {
                            hfText.Append(sr.Fill.ForeColor.RGB + ";");
                        }
                    }
                    // Any non-zero rotation is reported as "斜式" (diagonal), and zero as "水平;"
                    // (horizontal). This part is appended for every shape in the range, whether or
                    // not it had text.
                    if (this.Define1.Contains("版式"))
                    {
                        hfText.Append(string.Format("版式：{0}", sr.Rotation != 0 ? "斜式" : "水平;"));
                    }
                }
                ret.KsAnswerTxt = hfText.ToString();
                // Returns at once and skips the shared final return. The text keeps its trailing
                // ";".
                return ret;
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.WaterMarkPicture)
            {
                Microsoft.Office.Interop.Word.Section sec = doc.Sections[SectionsNum];
                StringBuilder hfText = new StringBuilder();
                // This branch reads the header's Shapes collection rather than its range's
                // ShapeRange, and it only looks at pictures.
                Microsoft.Office.Interop.Word.Shapes hfShapes = sec.Headers[GetHfByIndex(doc, HeaderFooterIndex)].Shapes;
                int picCount = 0;
                foreach (Microsoft.Office.Interop.Word.Shape sr in hfShapes)
                {
                    if (sr.Type != Microsoft.Office.Core.MsoShapeType.msoPicture)
                    {
                        continue;
                    }
                    // A picture must be visible. It is also skipped when both Left and Top equal
                    // -999995, the value that the position switches below label "居中", unless
                    // Define2 contains "不限制位置" (no position restriction). Only pictures that pass
                    // this filter are counted in picCount.
                    if ((this.Define2.Contains("不限制位置") || sr.Left != -999995f || sr.Top != -999995f) && sr.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        if (this.Define1.Contains("颜色"))
                        {
                            // Brightness and contrast are compared as two-decimal strings. Exactly
                            // 0.85 and 0.15 are reported as the washout colour mode "冲蚀". Any
                            // other pair is reported as its two values, for example
                            // "亮度：0.50;对比度：0.50;".
                            if (sr.PictureFormat.Brightness.ToString("0.00") == "0.85" && sr.PictureFormat.Contrast.ToString("0.00") == "0.15")
                            {
                                hfText.Append("颜色：冲蚀;");
                            }
                            else
                            {
                                hfText.Append(string.Format("亮度：{0};", sr.PictureFormat.Brightness.ToString("0.00")));
                                hfText.Append(string.Format("对比度：{0};", sr.PictureFormat.Contrast.ToString("0.00")));
                            }
                        }
                        if (this.Define1.Contains("宽"))
                        {
                            // Width and height go through PToCm and are shown with one decimal.
                            hfText.Append(string.Format("宽：{0};", TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Width).ToString("0.0")));
                        }
                        if (this.Define1.Contains("高"))
                        {
                            hfText.Append(string.Format("高：{0};", TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Height).ToString("0.0")));
                        }
                        if (this.Define1.Contains("环绕方式"))
                        {
                            hfText.Append(string.Format("环绕方式：{0};", sr.WrapFormat.Type.ToString()));
                        }
                        if (this.Define1.Contains("位置"))
                        {
                            // The Substring skips the two characters of "位置" plus the one
                            // character after them, and the text is then cut at the first ")". For
                            // Define1 "位置(Left:2.5-3.5;Top:0-0|居中)" this leaves
                            // "Left:2.5-3.5;Top:0-0|居中", which splits on ";" into one item per
                            // axis.
                            string posDefine = this.Define1.Substring(this.Define1.IndexOf("位置") + 3);
                            posDefine = posDefine.Substring(0, posDefine.IndexOf(")"));
                            string[] posItems = posDefine.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string posItem in posItems)
                            {
                                string[] keyVal = posItem.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                // Each item is "key:min-max", optionally followed by "|" and
                                // accepted labels. The range is the part before "|" and is split
                                // at its first "-". For "0-0|居中", barIndex is 3, rangeTxt is "0-0"
                                // and min and max are both 0.
                                int barIndex = keyVal[1].IndexOf("|");
                                string rangeTxt = barIndex != -1 ? keyVal[1].Substring(0, barIndex) : keyVal[1];
                                double minVal = Convert.ToDouble(rangeTxt.Substring(0, rangeTxt.IndexOf("-")));
                                double maxVal = Convert.ToDouble(rangeTxt.Substring(rangeTxt.IndexOf("-") + 1));
                                double posCm = -1d;
                                bool isMatch = false;
                                string posTxt = "";
                                switch (keyVal[0])
                                {
                                    case "Left":
                                        // The Left value is rounded to a whole number so that it
                                        // can be compared with the three special values the code
                                        // labels 左对齐, 居中 and 右对齐. Any other value is treated as a
                                        // real position and converted with PToCm.
                                        switch (Convert.ToInt64(sr.Left))
                                        {
                                            case -999998L:
                                                posTxt = "左对齐";
                                                break;
                                            case -999995L:
                                                posTxt = "居中";
                                                break;
                                            case -999996L:
                                                posTxt = "右对齐";
                                                break;
                                            default:
                                                posCm = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Left);
                                                posTxt = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Left).ToString();
                                                break;
                                        }
                                        break;
                                    case "Top":
                                        // Top uses its own set of special values: 顶端对齐, 居中, 下对齐,
                                        // 内部 and 外部. Other values become a PToCm position, as with
                                        // Left.
                                        switch (Convert.ToInt64(sr.Top))
                                        {
                                            case -999999L:
                                                posTxt = "顶端对齐";
                                                break;
                                            case -999995L:
                                                posTxt = "居中";
                                                break;
                                            case -999997L:
                                                posTxt = "下对齐";
                                                break;
                                            case -999994L:
                                                posTxt = "内部";
                                                break;
                                            case -999993L:
                                                posTxt = "外部";
                                                break;
                                            default:
                                                posCm = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Top);
                                                posTxt = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(sr.Top).ToString();
                                                break;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // A numeric position matches when it lies within min and max
                                // inclusive. A labelled position matches only when the item has a
                                // "|" part containing that label. With Top at its 居中 value,
                                // "0-0|居中" gives True and "0-0" alone gives False.
                                if (posCm != -1d)
                                {
                                    isMatch = posCm >= minVal && posCm <= maxVal;
                                }
                                else if (barIndex != -1 && keyVal[1].Contains(posTxt))
                                {
                                    isMatch = true;
                                }
                                // The answer only records True or False per key. The actual
                                // position goes into the description, for example
                                // "Left：True(2.8cm);". An item with an empty position text has its
                                // "(cm)" removed by the Replace.
                                hfText.Append(string.Format("{0}：{1};", keyVal[0], isMatch));
                                ret.KsAnswerDescription += string.Format("{0}：{1}({2}cm);", keyVal[0], isMatch, posTxt).Replace("(cm)", "");
                            }
                        }
                        picCount++;
                    }
                }
                // When Define1 contains 数量, the count of pictures that passed the filter is
                // appended after any per-picture parts. Otherwise, finding no picture sets the
                // error "未设置图片水印" (no picture watermark), and the text is still filled.
                if (this.Define1.Contains("数量"))
                {
                    hfText.Append(picCount);
                }
                else if (picCount == 0)
                {
                    ret.ErrInfo = "未设置图片水印";
                }
                ret.KsAnswerTxt = hfText.ToString().Trim(';');
                return ret;
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.textpathOfPic)
            {
                Microsoft.Office.Interop.Word.Section sec = doc.Sections[SectionsNum];
                StringBuilder hfText = new StringBuilder();
                // This branch takes pictures from the header range's ShapeRange rather than from
                // the Shapes collection. Every picture is counted, with no visibility or position
                // filter.
                Microsoft.Office.Interop.Word.ShapeRange shrg = sec.Headers[GetHfByIndex(doc, HeaderFooterIndex)].Range.ShapeRange;
                int picCount = 0;
                foreach (Microsoft.Office.Interop.Word.Shape sr in shrg)
                {
                    if (sr.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                    {
                        picCount++;
                        if (this.Define1.Contains("图片大小"))
                        {
                            // Height and width are in points rounded to whole numbers, height
                            // first, so a 100 by 200 picture gives "100*200|".
                            hfText.Append(string.Format("{0}*{1}|", sr.Height.ToString("0"), sr.Width.ToString("0")));
                        }
                        if (this.Define1.Contains("图片颜色"))
                        {
                            hfText.Append(string.Format("{0}|", sr.PictureFormat.ColorType.ToString()));
                        }
                    }
                }
                // The parts follow in the order count, existence, then per-picture details, with
                // no separator between these groups. With only 是否存在 requested, a header holding
                // one picture answers "True", and one holding none answers "False".
                if (this.Define1.Contains("图片个数"))
                {
                    ret.KsAnswerTxt += picCount.ToString();
                }
                if (this.Define1.Contains("是否存在"))
                {
                    ret.KsAnswerTxt += (picCount > 0).ToString();
                }
                ret.KsAnswerTxt += hfText.ToString().Trim('|');
                return ret;
            }
            else if (markPropKey == QuestPropKey.WordPageSetupEnum.HeaderBuiltIn)
            {
                Microsoft.Office.Interop.Word.Section sec = doc.Sections[SectionsNum];
                // Content controls in the chosen header's range stand in for the building blocks
                // (文档部件) being counted.
                Microsoft.Office.Interop.Word.ContentControls cons = sec.Headers[GetHfByIndex(doc, HeaderFooterIndex)].Range.ContentControls;

                string val = "";
                if (cons.Count > 0)
                {
                    StringBuilder retBus = new StringBuilder();
                    foreach (Microsoft.Office.Interop.Word.ContentControl wcon in cons)
                    {
                        retBus.Append(string.Format("{0}|", (wcon.Title == null ? "无" : wcon.Title.ToString())));
                    }
                    val = string.Format("|部件:{0}", retBus.ToString());
                }
                // Two controls, one titled 标题 and one without a title, give "文档部件个数:2|部件:标题|无|".
                // With no controls the text is just "文档部件个数:0".
                ret.KsAnswerTxt = string.Format("文档部件个数:{0}{1}", cons.Count, val);
            }
            else
                ret.ErrInfo = "此属性解析未实现!";

            // Every branch without an early return, including the unimplemented-key error, ends
            // here.
            return ret;
        }

        /// <summary>
        /// 按页眉页脚序号（1首页，2奇数页，其他偶数页）取文档的页眉页脚类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="hfIndex"></param>
        /// <returns></returns>
        private Microsoft.Office.Interop.Word.WdHeaderFooterIndex GetHfByIndex(Microsoft.Office.Interop.Word._Document doc, int hfIndex)
        {
            // The mapping reads the document-level PageSetup. An index of 1 gives the first-page
            // kind only when different-first-page is on, and otherwise the primary kind. An index
            // of 2 always gives primary. Any other index gives even pages only when odd/even
            // headers are on, and otherwise primary. For example, index 3 with
            // OddAndEvenPagesHeaderFooter at -1 returns wdHeaderFooterEvenPages.
            string pageKind;
            switch (hfIndex)
            {
                case 1:
                    pageKind = "首页"; break;
                case 2:
                    pageKind = "奇数页"; break;
                default:
                    pageKind = "偶数页"; break;
            }
            int kindNum = 1;
            // Any non-zero flag value counts as on. kindNum is only an intermediate code: 1 for
            // primary, 2 for first page, 3 for even pages.
            if (pageKind.Equals("首页") && doc.PageSetup.DifferentFirstPageHeaderFooter != 0)
            {
                kindNum = 2;
            }
            if (pageKind.Equals("偶数页") && doc.PageSetup.OddAndEvenPagesHeaderFooter != 0)
            {
                kindNum = 3;
            }
            if (kindNum == 2)
            {
                return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage;
            }
            if (kindNum == 3)
            {
                return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages;
            }
            return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary;
        }

        /// <summary>
        /// 按页眉页脚序号（1首页，2奇数页，其他偶数页）取节的页眉页脚类型
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="hfIndex"></param>
        /// <returns></returns>
        private Microsoft.Office.Interop.Word.WdHeaderFooterIndex GetSectionHfByIndex(Microsoft.Office.Interop.Word.Section sec, int hfIndex)
        {
            // Same mapping as GetHfByIndex, but the two flags come from the given section's
            // PageSetup. Sections with their own first-page or odd/even settings are therefore
            // resolved by their own settings. GetHeaderInfo uses it when Define8 is "2".
            string pageKind;
            switch (hfIndex)
            {
                case 1:
                    pageKind = "首页"; break;
                case 2:
                    pageKind = "奇数页"; break;
                default:
                    pageKind = "偶数页"; break;
            }
            int kindNum = 1;
            if (pageKind.Equals("首页") && sec.PageSetup.DifferentFirstPageHeaderFooter != 0)
            {
                kindNum = 2;
            }
            if (pageKind.Equals("偶数页") && sec.PageSetup.OddAndEvenPagesHeaderFooter != 0)
            {
                kindNum = 3;
            }
            if (kindNum == 2)
            {
                return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage;
            }
            if (kindNum == 3)
            {
                return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages;
            }
            return Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary;
        }


        /// <summary>
        /// 获取当前页的页号或者节号
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="type">0是获取节号，1则获取当前页号</param>
        /// <returns></returns>
        private int GetSectionsOrPageNum(Microsoft.Office.Interop.Word._Document doc, int type)
        {
            // The default is -1 for a page request and the current SectionsNum for a section
            // request. With Define7 empty, or when no range can be built, the method returns that
            // default unchanged.
            int val = type == 1 ? -1 : SectionsNum;
            if (!string.IsNullOrEmpty(Define7))
            {
                Microsoft.Office.Interop.Word.Range findRange = null;
                // "目录" (table of contents) selects the first half of the first table of contents
                // by character positions. For a TOC spanning 100 to 300, the range is 100 to 200.
                // With no TOC, findRange stays null and the default is returned.
                if (Define7.Equals("目录"))
                {
                    if (doc.TablesOfContents.Count > 0)
                    {
                        Microsoft.Office.Interop.Word.Range tablesRange = doc.TablesOfContents[1].Range;//第一个目录
                        findRange = doc.Range(tablesRange.Start, tablesRange.Start + (tablesRange.End - tablesRange.Start) / 2);
                    }
                }
                else
                {
                    // Define7 is upper-cased, stripped of spaces and split on the three markers.
                    // "内容：第一章|段落：2##10" gives ["第一章", "2", "10"]: the search text, the start
                    // paragraph and the end paragraph. Fewer than three parts leaves findRange
                    // null.
                    string[] findArr = Define7.ToUpper().Replace(" ", "").Split(new string[] { "内容：", "|段落：", "##" }, StringSplitOptions.RemoveEmptyEntries);
                    if (findArr.Length > 2)
                    {
                        int paraConut = doc.Paragraphs.Count; //文档的总的段落数
                        int paraStart = Convert.ToInt32(findArr[1]); //开始段落数
                        int paraEnd = Convert.ToInt32(findArr[2]);   //结束段落数
                        int paraFindStart = 0;
                        int paraFindEnd = 0;
                        List<Object> tatOrtof = new List<object>();//目录表和图表

                        for (int i = 1; i <= doc.TablesOfContents.Count; i++)
                            tatOrtof.Add(doc.TablesOfContents[i]);
                        for (int i = 1; i <= doc.TablesOfFigures.Count; i++)
                            tatOrtof.Add(doc.TablesOfFigures[i]);
                        // Paragraph numbers in Define7 are counted after any TOC or table of
                        // figures. Walking from the last table backwards, if the start paragraph
                        // lies before a table, both numbers are shifted by the paragraph count up
                        // to that table's end. The walk stops at the first table not after it. A
                        // TOC that starts at paragraph 3 and ends at paragraph 12 turns 2..10 into
                        // 14..22.
                        for (int i = tatOrtof.Count - 1; i >= 0; i--)//段落号跳过目录或图表中的段落
                        {
                            Microsoft.Office.Interop.Word.Range renA = (Microsoft.Office.Interop.Word.Range)(((dynamic)tatOrtof[i]).Range);

                            if (doc.Paragraphs[Math.Min(paraStart, paraConut)].Range.Start < renA.Start)
                            {
                                int count = doc.Range(0, renA.End).Paragraphs.Count;
                                paraStart = count + paraStart;
                                paraEnd = count + paraEnd;
                            }
                            else
                                break;
                        }
                        // Both indices are capped at the document's paragraph count, so numbers
                        // past the end fall back to the last paragraph.
                        if (paraStart > paraConut)
                        {
                            paraStart = paraConut;
                        }
                        if (paraEnd > paraConut)
                        {
                            paraEnd = paraConut;
                        }
                        paraFindStart = doc.Paragraphs[paraStart].Range.Start;
                        paraFindEnd = doc.Paragraphs[paraEnd].Range.End;
                        findRange = doc.Range(paraFindStart, paraFindEnd);
                        
                        // Only [ ] ( ) . ? + * are escaped, so these characters match literally
                        // and all other characters keep their regex meaning. Matching ignores
                        // case, which pairs with the earlier upper-casing.
                        System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(findArr[0].Replace("[", "\\[").Replace("]", "\\]").Replace("(", "\\(").Replace(")", "\\)").Replace(".", "\\.").Replace("?", "\\?").Replace("+", "\\+").Replace("*", "\\*"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        System.Text.RegularExpressions.MatchCollection mtccs = rgx.Matches(findRange.Text);
                        if (mtccs.Count > 0)
                        {
                            // The range narrows to the first match only. Its start is the
                            // paragraph-range start plus the match index, and its length is that
                            // of the unescaped search text. With no match, the whole paragraph
                            // range is kept.
                            Microsoft.Office.Interop.Word._Document WdDoc = doc;
                            //定位匹配的范围内容
                            findRange = WdDoc.Range(paraFindStart + mtccs[0].Index, paraFindStart + mtccs[0].Index + findArr[0].Length);
                        }
                    }
                }
                // The value is read at the active end of findRange. A type of 1 gives the adjusted
                // page number; 0 and every other type give the section number.
                if (findRange != null)
                switch (type)
                {
                    case 1:
                        val = Convert.ToInt32(findRange.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdActiveEndAdjustedPageNumber));   //获取当前页号
                        break;
                    case 0:
                    default:
                        val = Convert.ToInt32(findRange.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdActiveEndSectionNumber));   //获取当前页节号
                        break;
                }
            }
            return val;
        }

        /// <summary>
        /// 根据枚举值获取Word中的对应的属性值
        /// </summary>
        /// <param name="doc">word文档对象</param>
        /// <param name="HeaderEnu">属性枚举值</param>
        /// <returns></returns>
        private string GetHeaderInfo(Microsoft.Office.Interop.Word._Document doc, QuestPropKey.WordPageSetupEnum HeaderEnu)
        {
            // Every call overwrites the shared SectionsNum with the section found through Define7.
            // With Define7 empty the value stays the same. GetKsAnswer reads
            // doc.Sections[SectionsNum] after this call using the new value.
            SectionsNum = Convert.ToInt32(this.GetSectionsOrPageNum(doc, 0));
            // SectionNumber needs nothing but the located section, so it returns before any
            // header/footer kind is resolved.
            if (HeaderEnu == QuestPropKey.WordPageSetupEnum.SectionNumber)
            {
                return SectionsNum.ToString();
            }
            string workval = "";
            Microsoft.Office.Interop.Word.WdHeaderFooterIndex hfIndex = new Microsoft.Office.Interop.Word.WdHeaderFooterIndex();
            // Define8 "1" maps HeaderFooterIndex through the document-level settings, and "2"
            // through the section's settings. Any other value uses it directly: 1 is primary, 2
            // first page and 3 even pages. So index 2 means first page only in this direct mode.
            // An index outside 1 to 3 leaves hfIndex at the enum's zero value.
            if (Define8.Equals("1"))
            {
                hfIndex = GetHfByIndex(doc, HeaderFooterIndex);
            }
            else if (Define8.Equals("2"))
            {
                hfIndex = GetSectionHfByIndex(doc.Sections[SectionsNum], HeaderFooterIndex);
            }
            else
            {
                switch (HeaderFooterIndex)
                {
                    case 1:
                        hfIndex = Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary; break;
                    case 2:
                        hfIndex = Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage; break;
                    case 3:
                        hfIndex = Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages; break;
                }
            }
            switch (HeaderEnu)
            {
                case QuestPropKey.WordPageSetupEnum.HeaderText:
                    // CR, LF and the \a cell-end mark are all removed, so a header of "Title\r"
                    // compares as "Title".
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Text.Replace("\r", "").Replace("\n", "").Replace("\a", "");
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderTextRegex:
                    string val = doc.Sections[SectionsNum].Headers[hfIndex].Range.Text.Replace("\r", "").Replace("\n", "").Replace("\a", "");
                    // When Define1 is "日期" (date), the answer is "True" only when the whole
                    // cleaned header text parses with Convert.ToDateTime. Any other Define1 is
                    // used as a case-insensitive regex that may match anywhere in the text.
                    if (Define1.Equals("日期"))
                    {
                        try
                        {
                            Convert.ToDateTime(val);
                            workval = "True";
                        }
                        catch
                        {
                            workval = "False";
                        }
                    }
                    else
                    {
                        System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(Define1, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        System.Text.RegularExpressions.Match match = rex.Match(val);
                        if (match.Success)
                        {
                            workval = "True";
                        }
                        else
                        {
                            workval = "False";
                        }
                    }
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderLinkToPrevious:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].LinkToPrevious.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderTextShape:
                    // A shape is considered when its text, with ASCII and full-width spaces
                    // removed and upper-cased, contains the upper-cased Define1. Define2 then
                    // selects which properties are appended. Shapes that throw, for example those
                    // without a text frame, are skipped silently.
                    foreach (Microsoft.Office.Interop.Word.Shape shp in doc.Sections[SectionsNum].Headers[hfIndex].Range.ShapeRange)
                    {
                        try
                        {
                            if (shp.TextFrame.TextRange.Text.Replace(" ", "").Replace("　", "").ToUpper().Contains(this.Define1.ToUpper()))
                            {
                                if (Define2.Contains("相对垂直位置"))
                                {
                                    workval += shp.RelativeVerticalPosition.ToString() + "|";
                                }
                                if (Define2.Contains("垂直翻转"))
                                {
                                    workval += shp.VerticalFlip.ToString() + "|";
                                }
                                if (Define2.Contains("旋转"))
                                {
                                    workval += shp.Rotation.ToString() + "|";
                                }
                                if (Define2.Contains("字体颜色"))
                                {
                                    workval += shp.TextFrame.TextRange.Font.TextColor.RGB.ToString() + "|";
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    workval = workval.Trim('|');
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterText:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].Range.Text.Replace("\r", "").Replace("\n", "").Replace("\a", "");
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterFields:
                    workval = "";
                    // The footer range's own field codes come first, each followed by "|"; this
                    // trailing separator is not trimmed.
                    foreach (Microsoft.Office.Interop.Word.Field fd in doc.Sections[SectionsNum].Footers[hfIndex].Range.Fields)
                    {
                        workval += fd.Code.Text + "|";
                    }

                    // Footer shapes are then searched for fields through dynamic COM calls.
                    // Grouped shapes are walked item by item from 1 to GroupItems.Count, and any
                    // other shape's text frame is read directly. Errors for single items are
                    // swallowed, so shapes without text add nothing.
                    foreach (dynamic shps in doc.Sections[SectionsNum].Footers[hfIndex].Range.ShapeRange)
                    {
                        int i = 1;
                        if (((Microsoft.Office.Core.MsoShapeType)Convert.ToInt32(shps.Type)).ToString().ToUpper().Contains("GROUP"))
                        {
                            while (shps.GroupItems.Count >= i)
                            {
                                try
                                {
                                    foreach (Microsoft.Office.Interop.Word.Field fd in shps.GroupItems[i].TextFrame.TextRange.Fields)
                                    {
                                        workval += fd.Code.Text + "|";
                                    }
                                }
                                catch
                                { }
                                i++;
                            }
                        }
                        else
                        {
                            try
                            {
                                foreach (Microsoft.Office.Interop.Word.Field fd in shps.TextFrame.TextRange.Fields)
                                {
                                    workval += fd.Code.Text + "|";
                                }
                            }
                            catch
                            { }
                        }
                    }


                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderFields:
                    workval = "";
                    foreach (Microsoft.Office.Interop.Word.Field fd in doc.Sections[SectionsNum].Headers[hfIndex].Range.Fields)
                    {
                        workval += fd.Code.Text + "|";
                    }
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterTextAlignment:
                    // Each footer paragraph adds its alignment name followed by "|", so a footer
                    // with two centred paragraphs gives two entries.
                    foreach (Microsoft.Office.Interop.Word.Paragraph pa in doc.Sections[SectionsNum].Footers[hfIndex].Range.Paragraphs)
                    {
                        workval += pa.Alignment.ToString() + "|";
                    }
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterPageNumbersStyle:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.NumberStyle.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.StartingNumber:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.StartingNumber.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.PageNumberRestartNumberingAtSection:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.RestartNumberingAtSection.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.RestartNumberingAtSection:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.RestartNumberingAtSection.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterPageNumbersCount:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.Count.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterShowFirstPageNumber:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.ShowFirstPageNumber.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderStartingNumber:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].PageNumbers.StartingNumber.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderPageNumberStyle:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].PageNumbers.NumberStyle.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterStartingNumber:
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].PageNumbers.StartingNumber.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderShapeAlternativeText:
                    // Item uses Find_TextFrameNum as a 1-based index into the header's inline
                    // shapes. The two branches after this one read the same shape.
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.InlineShapes.Item(Find_TextFrameNum).AlternativeText;
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderShapeWidth:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.InlineShapes.Item(Find_TextFrameNum).Width.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderShapeHeight:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.InlineShapes.Item(Find_TextFrameNum).Height.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderBorderBottomWidth:
                    // These three keys read the bottom border of the header range: its width,
                    // colour and line style as interop values.
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom].LineWidth.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderBorderBottomColor:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom].Color.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderBorderBottomStyle:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom].LineStyle.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderPoints:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Font.Size.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderFont:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Font.Name.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderFontNameFarEast:
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Font.NameFarEast.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderProperties:
                    Microsoft.Office.Interop.Word.Range rangeH = doc.Sections[SectionsNum].Headers[hfIndex].Range;
                    // The header or footer range is handed to GetHeaderOrFooterProperties, and its
                    // result is appended to the empty string.
                    workval += GetHeaderOrFooterProperties(rangeH);
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterProperties:
                    Microsoft.Office.Interop.Word.Range rangeF = doc.Sections[SectionsNum].Footers[hfIndex].Range;
                    workval += GetHeaderOrFooterProperties(rangeF);
                    break;
                case QuestPropKey.WordPageSetupEnum.HeaderTextAlignment:
                    // Alignment is read from the whole Paragraphs collection of the header range,
                    // not from each paragraph in turn as in the footer branch.
                    workval = doc.Sections[SectionsNum].Headers[hfIndex].Range.Paragraphs.Alignment.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterPageShapeStyleNum:
                    // Counts the footer's Shapes collection, which can differ from the footer
                    // range's ShapeRange used in FooterFields.
                    workval = doc.Sections[SectionsNum].Footers[hfIndex].Shapes.Count.ToString();
                    break;
                case QuestPropKey.WordPageSetupEnum.FooterPageShapeStyle:
                    Microsoft.Office.Interop.Word.Shapes footerShapes = doc.Sections[SectionsNum].Footers[hfIndex].Shapes;
                    foreach (Microsoft.Office.Interop.Word.Shape shp in footerShapes)
                    {
                        workval += shp.Name + "|";
                    }
                    workval = workval.Trim('|');
                    break;
                case QuestPropKey.WordPageSetupEnum.HeadersTextAll:
                case QuestPropKey.WordPageSetupEnum.FootersTextAll:
                    // Both keys start from the header and switch to the footer only for
                    // FootersTextAll. Only CR is removed here, so \a and LF stay, unlike in
                    // HeaderText and FooterText.
                    var wordHeaderFooter = doc.Sections[SectionsNum].Headers[hfIndex];
                    if (HeaderEnu == QuestPropKey.WordPageSetupEnum.FootersTextAll)
                    {
                        wordHeaderFooter = doc.Sections[SectionsNum].Footers[hfIndex];
                    }
                    workval = wordHeaderFooter.Range.Text;
                    if (!string.IsNullOrEmpty(workval))
                    {
                        workval = workval.Replace("\r", "");
                    }
                    break;
                default:
                    break;
            }

            // Keys without a case here return the empty string.
            return workval;
        }

        /// <summary>
        /// 边距解析
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ksAns"></param>
        /// <param name="wordPsEnu"></param>
        private void GetWordMargin(Microsoft.Office.Interop.Word._Document doc, TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString ksAns, QuestPropKey.WordPageSetupEnum wordPsEnu)
        {
            // Writes into the answer passed in instead of returning a value. This lets
            // PageCustomAttr reuse one scratch object. A key not listed leaves wordPasetVal at 0,
            // which is converted like any other value.
            float wordPasetVal = 0;

            if (wordPsEnu == QuestPropKey.WordPageSetupEnum.PaperWidth)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.PageWidth;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.PaperHeight)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.PageHeight;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_TopMargin)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.TopMargin;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_BottomMargin)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.BottomMargin;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_LeftMargin)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.LeftMargin;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_RightMargin)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.RightMargin;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_GutterCm)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.Gutter;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_HeaderDistanceCm)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.HeaderDistance;
            }
            else if (wordPsEnu == QuestPropKey.WordPageSetupEnum.Page_FooterDistanceCm)
            {
                wordPasetVal = doc.Sections[SectionsNum].PageSetup.FooterDistance;
            }

            // The text is the full-precision double from PToCm, with no rounding. Callers that
            // need fixed decimals, such as PageCustomAttr, reformat it.
            double val = TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon.MsOfficeConvert.PToCm(wordPasetVal);

            ksAns.KsAnswerTxt = val.ToString();
            ksAns.KsAnswerDescription = " (单位:厘米) ";
        }

        /// <summary>
        /// Logger obtained from LoggerClient under this class's name.
        /// </summary>
        private TALVEVEX.DorsaLin.Log.ILogger log = TALVEVEX.DorsaLin.Log.LoggerClient.GetLogger("WordParseParamOfPageSetupCom");

    }
}
