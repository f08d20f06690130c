/*
 * Reads properties of a PowerPoint presentation opened through COM interop and returns them as
 * string answers that rule checks can compare. GetKsAnswer turns OpvbKey.PropKey into a
 * PptSlideFindEnum value and branches on it. Each branch reads the slide given by the inherited
 * SlideNum and the shape given by TextFrame, and treats Find, Define1, Define2, Define3 and
 * SlideNums as search text or as marker words that choose which properties to emit. The private
 * helpers walk slides, shapes, tables, groups, notes pages, layouts and masters, and return
 * strings or KsAnswerOfString objects that GetKsAnswer passes back. Results go into KsAnswerTxt,
 * with readable context in KsAnswerDescription and ErrInfo set when a slide or shape index is out
 * of range; indexes follow the 1-based PowerPoint collections.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// Slide-level answer reader that works on a live presentation object rather than on a file. It
    /// declares no fields of its own: every method reads the inherited parameters SlideNum,
    /// TextFrame, Find, Define1, Define2, Define3, SlideNums and OpvbKey, so these must be set
    /// before GetKsAnswer is called. In the branches that test for it, -1 in SlideNum or TextFrame
    /// means all slides or all shapes.
    /// </summary>
    public class PptParseParamOfSlideFindCom : PowerPoint.PptParseParam.AbstractPptParseParamOfSlideFind
    {
        /// <summary>
        /// Entry point. obj must be a PowerPoint _Presentation, otherwise IllegalMarkParamException
        /// is thrown before any parameter is read. The property key is parsed without regard to
        /// case, and a key that is unknown or fails to parse yields an answer that carries only an
        /// error text. Most branches fill one KsAnswerOfString and fall through to the final
        /// return. Some return early, either with an error for a missing slide or with the first
        /// match found. scoringResourcePath is not read in this method.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The as-cast yields null for any other type and for a null obj, so both cases reach
            // the exception below.
            Microsoft.Office.Interop.PowerPoint._Presentation objPres = obj as Microsoft.Office.Interop.PowerPoint._Presentation;
            if (objPres == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfSlideFindOfCom", "不是要求的MSPowerPoint._Presentation类型！"); ;
            }
            PptSlideFindEnum propKey = PptSlideFindEnum.NotSupport;
            try
            {
                // Enum.Parse with ignoreCase true accepts "hastextcontent" as HasTextContent. An
                // empty or unknown name throws, and the catch maps that to NotSupport, so the
                // caller gets an error answer instead of an exception.
                propKey = (PptSlideFindEnum)Enum.Parse(typeof(PptSlideFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                propKey = PptSlideFindEnum.NotSupport;
            }
            // msg is the answer object that most branches fill. It is returned at the end unless a
            // branch returns its own result object.
            KsAnswerOfString msg = new KsAnswerOfString();
            if (propKey == PptSlideFindEnum.NotSupport)
            {
                msg.ErrInfo = "不支持的属性类型！";
                return msg;
            }
            string strError = string.Empty;
            // HasTextContent collects the text of the shape at TextFrame, or of all shapes when
            // TextFrame is -1, and answers "true" when the collected string is not empty. The
            // description echoes the collected text so the read value can be seen next to the
            // verdict.
            if (propKey == PptSlideFindEnum.HasTextContent)
            {
                string strPresTxt = ParaFindText(objPres, SlideNum, TextFrame, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerDescription = " 作答文本：" + strPresTxt;
                    if (!string.IsNullOrEmpty(strPresTxt)) msg.KsAnswerTxt = "true";
                    else msg.KsAnswerTxt = "false";
                }
            }
            else if (propKey == PptSlideFindEnum.IsExistsText)
            {
                string txt = "";
                // If Define1 contains 按类型查找, placeholder text is read by placeholder type, and the
                // type names to match are taken from Define1 itself. Otherwise the plain text of
                // the TextFrame shape, or of all shapes, is read.
                if (this.Define1.Contains("按类型查找"))
                {
                    txt = ParaFindTextByType(objPres, SlideNum, this.Define1, out strError);
                }
                else
                {
                    txt = ParaFindText(objPres, SlideNum, TextFrame, out strError);
                }
                if (!string.IsNullOrEmpty(strError))
                    msg.ErrInfo = strError;
                else
                {
                    // 按类型查找（读） also contains 按类型查找, so it took the by-type path above. In that
                    // case the read text itself, in "type：text" lines, is returned instead of a
                    // containment test. The literal uses full-width parentheses, and a half-width
                    // variant does not match.
                    if (this.Define1.Contains("按类型查找（读）"))
                    {
                        msg.KsAnswerTxt = txt;
                    }
                    else
                    {
                        // The containment test is delegated to
                        // StringCompareUtils.IsContainsString, and the result is written as
                        // lower-case "true" or "false".
                        bool blresult = StringCompareUtils.IsContainsString(txt, Find);
                        msg.KsAnswerTxt = blresult ? "true" : "false";
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.ShapeCustomAttr)
            {
                // The slide count check is skipped for 特定版式 because FindShapeByText then reads
                // layout shapes from the designs instead of indexing a slide. Otherwise a SlideNum
                // above the slide count yields an error and no lookup is made.
                if (!this.Define1.Contains("特定版式") && objPres.Slides.Count < this.SlideNum)
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                else
                {
                    msg.KsAnswerTxt = FindShapeAttr(objPres, SlideNum);               
                }
                // The description is built from the scope, the search text and the property
                // marker. Example: SlideNum 2, Find "A####B" and Define2 "内容" give
                // "第2张幻灯片，查找‘A,B’内容". The #### separator between alternative search texts is shown
                // as a comma.
                msg.KsAnswerDescription = (this.Define1.Contains("特定版式")? this.Define1 : $"第{SlideNum}张幻灯片") +"，";
                if (!string.IsNullOrEmpty(this.Find))
                {
                    msg.KsAnswerDescription += $"查找‘{this.Find.Replace("####", ",")}’";
                }
                msg.KsAnswerDescription += this.Define2;
            }
            else if (propKey == PptSlideFindEnum.SlideCustomAttr)
            {
                // SlideCustomAttr reads slide-level properties chosen by Define2 through
                // FindSlideAttr, after this check makes sure SlideNum exists, since FindSlideAttr
                // indexes the slide without checking.
                if (objPres.Slides.Count < this.SlideNum)
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                else
                {
                    msg.KsAnswerTxt = FindSlideAttr(objPres, SlideNum);
                }
                // When Define2 contains 所有幻灯片, the check covers the whole deck, so the description
                // leaves out the slide number.
                if (this.Define2.Contains("所有幻灯片"))
                {
                    msg.KsAnswerDescription = this.Define2;
                }
                else
                {
                    msg.KsAnswerDescription = $"第{SlideNum}张幻灯片，" + this.Define2;
                }
            }
            else if (propKey == PptSlideFindEnum.OLEFormat)
            {
                // GetOLEFormat returns a |-separated list built from the OLE objects on the slide
                // whose ProgID contains Find. The markers in Define1 decide which pieces appear in
                // the list.
                string strPresTxt = GetOLEFormat(objPres, SlideNum, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = strPresTxt;
                }
            }
            else if (propKey == PptSlideFindEnum.IsExistsTextInPpt)
            {
                //判断整个演示文件中是否存在指定的文本内容
                int slideNum = 0;
                // IsExistsTextInPpt ignores SlideNum and TextFrame. slideNum counts the foreach
                // position so that ParaFindText gets a 1-based index, with -1 for all shapes. The
                // first slide whose text contains Find returns "true" at once. The not-found
                // description is set only when no slide matches.
                foreach (Microsoft.Office.Interop.PowerPoint.Slide objSlide in objPres.Slides)
                {
                    ++slideNum;
                    string strPresTxt = ParaFindText(objPres, slideNum, -1, out strError);
                    bool blresult = StringCompareUtils.IsContainsString(strPresTxt, Find);
                    if (blresult)
                    {
                        msg.KsAnswerTxt = "true";
                        return msg;
                    }
                }
                msg.KsAnswerTxt = "false";
                msg.KsAnswerDescription = "未查找到指定文字";
                return msg;
            }
            else if (propKey == PptSlideFindEnum.TextIsExist)
            {
                StringBuilder strTmp = new StringBuilder();
                strError = string.Empty;
                // TextIsExist compares the slide's shape count with TextFrame and does not look at
                // any text. Example: TextFrame 3 on a slide with 2 shapes gives "False" and a
                // description naming 2 shapes. The answers here are capitalised True and False.
                if (objPres.Slides.Count < this.SlideNum)
                {
                    strError = "考生幻灯片个数小于指定的参数！";
                    msg.ErrInfo = strError;
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[this.SlideNum];
                if (objSlide.Shapes.Count < this.TextFrame)
                {
                    msg.KsAnswerDescription = "False 幻灯片中有" + objSlide.Shapes.Count + "个文本框";
                    msg.KsAnswerTxt = "False";
                }
                else
                {
                    msg.KsAnswerDescription = "True";
                    msg.KsAnswerTxt = "True";
                }
            }
            else if (propKey == PptSlideFindEnum.HasNotesPageText)
            {
                StringBuilder strTmp = new StringBuilder();
                // HasNotesPageText counts notes-page shapes that have text, except those whose
                // AutoShapeType is msoShapeNotPrimitive. The joined text is tested with
                // IsNullOrWhiteSpace, so a notes page that holds only spaces or blank lines
                // answers "false".
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in objPres.Slides[this.SlideNum].NotesPage.Shapes)
                {
                    if (shp.TextFrame.HasText.Equals(Microsoft.Office.Core.MsoTriState.msoTrue)
                        && shp.AutoShapeType != Microsoft.Office.Core.MsoAutoShapeType.msoShapeNotPrimitive)
                    {
                        strTmp.AppendLine(shp.TextFrame.TextRange.Text);
                    }
                }
                msg.KsAnswerTxt = string.IsNullOrWhiteSpace(strTmp.ToString()) ? "false" : "true";
            }
            else if (propKey == PptSlideFindEnum.GetNotePageText)
            {
                StringBuilder strTmp = new StringBuilder();
                // GetNotePageText keeps every notes-page shape that has text, with no
                // AutoShapeType filter, one line per shape. The answer is the raw joined text and
                // can be empty.
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in objPres.Slides[this.SlideNum].NotesPage.Shapes)
                {
                    if (shp.TextFrame.HasText.Equals(Microsoft.Office.Core.MsoTriState.msoTrue))
                    {
                        strTmp.AppendLine(shp.TextFrame.TextRange.Text);
                    }
                }
                msg.KsAnswerTxt = strTmp.ToString();
            }
            else if ((propKey == PptSlideFindEnum.NotePageShpFillType)
                || (propKey == PptSlideFindEnum.NotePageShpFileGradientColorType)
                || (propKey == PptSlideFindEnum.NotePageShpFilePresetGradientType))
            {
                // The three notes-page fill keys share one helper that builds and returns its own
                // answer object, so msg is not used on this path.
                return GetNotePageShpPropVal(objPres, propKey);
            }
            else if (propKey == PptSlideFindEnum.GetAllNotesPageTextByFind)
            {
                // GetAllNotesPageTextByFind scans slides from 1 upward and returns the notes text
                // of the first slide whose shapes or table cells contain Find, compared with
                // spaces removed and case ignored. If no slide matches, the loop ends and msg is
                // returned at the end with no answer text.
                int slideNum = objPres.Slides.Count;
                bool blresult = false;
                for (int partNum = 1; partNum <= slideNum; partNum++)
                {
                    blresult = SlidesFindTextCharactor(objPres, partNum, Find, out strError);
                    if (blresult)
                    {
                        StringBuilder strTmp = new StringBuilder();
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in objPres.Slides[partNum].NotesPage.Shapes)
                        {
                            if (shp.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                strTmp.AppendLine(shp.TextFrame.TextRange.Text);
                            }
                        }
                        msg.KsAnswerTxt = strTmp.ToString();
                        return msg;
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.HasDateContent)
            {
                // HasDateContent reads the same text as HasTextContent. It answers "true" when
                // IsFormatDate finds a year and month pattern with numeric parts, for example
                // "2010年3月27日".
                string strPresTxt = ParaFindText(objPres, SlideNum, TextFrame, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerDescription = " 作答文本：" + strPresTxt;
                    if (IsFormatDate(strPresTxt)) msg.KsAnswerTxt = "true";
                    else msg.KsAnswerTxt = "false";
                }
            }
            else if (propKey == PptSlideFindEnum.TextHyperlinkSubAddress)
            {
                // This branch needs the slide and, when TextFrame is not -1, the shape at
                // TextFrame. Either index past the end returns an error at once.
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                if (objPres.Slides[this.SlideNum].Shapes.Count < this.TextFrame)
                {
                    msg.ErrInfo = "考生指定幻灯片中图形个数小于指定的参数！";
                    return msg;
                }
                else
                {
                    // Define1 "2" reads the mouse-over action settings. Any other value, including
                    // an empty one, reads the click settings.
                    Microsoft.Office.Interop.PowerPoint.PpMouseActivation ppMouseActivation = Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick;
                    if (Define1 == "2") ppMouseActivation = Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseOver;
                    // With TextFrame -1 every shape on the slide is considered. Without Find, the
                    // link of each shape is collected. With Find, the first shape whose text
                    // contains Find returns the link on that text range at once, and later shapes
                    // are not visited.
                    if (this.TextFrame == -1)
                    {
                        string strvalue = string.Empty;
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objPres.Slides[this.SlideNum].Shapes)
                        {
                            if (string.IsNullOrEmpty(this.Find))
                            {
                                // A shape's SubAddress is preferred. Its Address is used only when
                                // SubAddress is empty. Each link is followed by the "||"
                                // separator.
                                if (!string.IsNullOrEmpty(objShp.ActionSettings[ppMouseActivation].Hyperlink.SubAddress))
                                {
                                    strvalue += objShp.ActionSettings[ppMouseActivation].Hyperlink.SubAddress + "||";
                                }
                                else if (!string.IsNullOrEmpty(objShp.ActionSettings[ppMouseActivation].Hyperlink.Address))
                                {
                                    strvalue += objShp.ActionSettings[ppMouseActivation].Hyperlink.Address + "||";
                                }
                            }
                            else
                            {
                                Microsoft.Office.Interop.PowerPoint.TextRange tmpTxtRange = null;
                                try
                                {
                                    // Find is called with after-position 0, case ignored and no
                                    // whole-word match. Shapes whose TextFrame or TextRange cannot
                                    // be read throw here, and the empty catch leaves tmpTxtRange
                                    // null, so the loop moves on to the next shape.
                                    tmpTxtRange = objShp.TextFrame.TextRange.Find(this.Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                                }
                                catch { }
                                if (tmpTxtRange != null)
                                {
                                    // On a text range, SubAddress is used when it is not null,
                                    // otherwise Address.
                                    if (tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.SubAddress != null)
                                        strvalue = tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.SubAddress;
                                    else
                                        strvalue = tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.Address;
                                    msg.KsAnswerTxt = strvalue;
                                    return msg;
                                }
                            }
                        }
                        // Trim('|') strips the trailing separator, so links "A" and "B" give
                        // "A||B||" and then "A||B". When no link is found, KsAnswerTxt stays unset
                        // and only the not-found description is filled.
                        if (string.IsNullOrEmpty(this.Find))
                        {
                            if (string.IsNullOrEmpty(strvalue)) msg.KsAnswerDescription = "根据指定参数未查找到要求的超链接。";
                            else msg.KsAnswerTxt = strvalue.Trim('|');
                        }
                        else
                        {
                            msg.KsAnswerDescription = "根据指定参数未查找到要求的文字超链接。";
                        }
                    }
                    else
                    {
                        // With a fixed TextFrame only that one shape is searched. A match returns
                        // the link on the found text, otherwise a not-found description is set.
                        Microsoft.Office.Interop.PowerPoint.Shape objShp = objPres.Slides[this.SlideNum].Shapes[this.TextFrame];
                        Microsoft.Office.Interop.PowerPoint.TextRange tmpTxtRange = objShp.TextFrame.TextRange.Find(this.Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                        if (tmpTxtRange != null)
                        {
                            string strvalue = string.Empty;
                            if (tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.SubAddress != null)
                                strvalue = tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.SubAddress;
                            else
                                strvalue = tmpTxtRange.ActionSettings[ppMouseActivation].Hyperlink.Address;
                            msg.KsAnswerTxt = strvalue;
                        }
                        else msg.KsAnswerDescription = "根据指定参数未查找到要求的文字超链接。";
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.HasSlideAutoShapeHyperlinkContent)
            {
                // The slide's Hyperlinks count acts as a gate: with no hyperlinks at all the
                // answer is an error. Otherwise the scan stops at the first shape whose click
                // action has an Address or a SubAddress. On that shape the Address takes
                // precedence.
                int nSlideCount = objPres.Slides.Count;
                if (nSlideCount < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[this.SlideNum];
                int nLnkNum = objSlide.Hyperlinks.Count;

                // strValue[0] holds an Address and strValue[1] a SubAddress. Because the scan
                // breaks at the first hit, at most one slot is filled. The loop below picks
                // whichever slot is non-empty, or leaves an empty answer when no shape carried a
                // click link.
                string[] strValue = new string[] { "", "" };
                if (nLnkNum > 0)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objSlide.Shapes)
                    {
                        Microsoft.Office.Interop.PowerPoint.Hyperlink tmpLnk =
                            objShp.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink;
                        if (!string.IsNullOrEmpty(tmpLnk.Address))
                        {
                            strValue[0] = tmpLnk.Address;
                            break;
                        }
                        else if (!string.IsNullOrEmpty(tmpLnk.SubAddress))
                        {
                            strValue[1] = tmpLnk.SubAddress;
                            break;
                        }
                    }
                    string strnewValue = string.Empty;
                    foreach (string item in strValue)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            strnewValue = item;
                            break;
                        }
                    }
                    msg.KsAnswerTxt = strnewValue;

                }
                else msg.ErrInfo = "考生未设置超链接！";
            }
            else if (propKey == PptSlideFindEnum.SlidesFindTextCharactor)
            {
                // The bool is written through bool.ToString as "True" or "False". The message from
                // SlidesFindTextCharactor (slide missing, found, or not found) becomes the
                // description.
                bool blresult = SlidesFindTextCharactor(objPres, this.SlideNum, Find, out strError);

                msg.KsAnswerTxt = blresult.ToString();
                msg.KsAnswerDescription = strError;
            }
            else if (propKey == PptSlideFindEnum.GetSlideNumOfTextCharactor)
            {
                // GetSlideNumOfTextCharactor counts how many slides contain Find, not which ones.
                // Example: in five slides with Find present on slides 2 and 4, the answer is "2".
                // Each slide is tested once, so several occurrences on one slide still count as 1.
                int slideNum = objPres.Slides.Count;
                bool blresult = false;
                int locSlideNum = 0;
                for (int partNum = 1; partNum <= slideNum; partNum++)
                {
                    blresult = SlidesFindTextCharactor(objPres, partNum, Find, out strError);
                    if (blresult)
                    {
                        locSlideNum++;
                    }
                }
                msg.KsAnswerTxt = locSlideNum.ToString();
            }
            else if (propKey == PptSlideFindEnum.SlidesFindTextCharactorWithBullet)
            {
                // Like SlidesFindTextCharactor, but success also needs the paragraph that holds
                // the found text to show a visible bullet. Table cells are searched as well as
                // text frames.
                bool blresult = SlidesFindTextCharactorWithBullet(objPres, this.SlideNum, Find, out strError);

                msg.KsAnswerTxt = blresult.ToString();
                msg.KsAnswerDescription = strError;
            }
            else if ((propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatType) ||
                (propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatStyle) ||
                (propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatRelativeSize) ||
                (propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatRelativeFontColor) ||
                 (propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatNumber) ||
                 (propKey == PptSlideFindEnum.SlidesFindTextCharactorBulletCharacter))
            {
                // The six bullet-format keys share one helper that returns its own answer. It
                // reads the chosen Bullet property of the first text frame where Find occurs in a
                // paragraph with a visible bullet.
                return SlidesFindTextCharactorWithBulletTypeStyle(objPres, this.SlideNum, Find, propKey);
            }
            else if (propKey == PptSlideFindEnum.SlidesFindTextCharactorWithBulletIndentLevel)
            {
                return SlidesFindTextCharactorWithBulletIndentLevel(objPres, this.SlideNum, Find);
            }
            else if ((propKey == PptSlideFindEnum.SlideFontSize) || (propKey == PptSlideFindEnum.SlidePartFontSize))
            {
                // Reads the font size of the whole frame (SlideFontSize) or of the found text only
                // (SlidePartFontSize). An empty value means Find was not located in any shape, and
                // it is reported through ErrInfo although no exception occurred.
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = tmpstrvalue;
                    if (string.IsNullOrEmpty(tmpstrvalue)) msg.ErrInfo = "未找到指定文字";
                    else msg.KsAnswerDescription = "字体大小";
                }
            }
            else if ((propKey == PptSlideFindEnum.SlideFontName)
                || (propKey == PptSlideFindEnum.SlidePartFontName)
                || (propKey == PptSlideFindEnum.SlideFontName_FarEast)
                || (propKey == PptSlideFindEnum.SlidePartFontName_FarEast)
                || (propKey == PptSlideFindEnum.FontOrientation)
                || (propKey == PptSlideFindEnum.SlidePartFontBold)
                || (propKey == PptSlideFindEnum.Spacing)
                || (propKey == PptSlideFindEnum.TextFrameShapeByFind)
                || (propKey == PptSlideFindEnum.SlidePartFontUnderline)
                || (propKey == PptSlideFindEnum.SlidePartFontShadow)
                || (propKey == PptSlideFindEnum.ParaSpaceWithin)
                || (propKey == PptSlideFindEnum.ColumnNumber) || (propKey == PptSlideFindEnum.ColumnSpacing)
                || (propKey == PptSlideFindEnum.ParaSpaceBefore) || (propKey == PptSlideFindEnum.ParaSpaceAfter)
                || (propKey == PptSlideFindEnum.ParaFmt_LeftIndent)
                || (propKey == PptSlideFindEnum.ParaFmt_FirstIndent)
                || (propKey == PptSlideFindEnum.SlideFontSuperscript))
            {
                // ParagraphFindFontProp returns the property as text, and only a missing slide
                // produces ErrInfo. An empty answer from these keys therefore means the text was
                // not found, and no error is set for it.
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else msg.KsAnswerTxt = tmpstrvalue;
            }
            else if (propKey == PptSlideFindEnum.SlideFontColor || propKey == PptSlideFindEnum.SlidePartFontColor)
            {
                // The answer is the Office RGB integer written in decimal, with red in the low
                // byte, the same layout that FontRed below takes apart.
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = tmpstrvalue;
                    msg.KsAnswerDescription = "字体颜色";
                }
            }
            else if (propKey == PptSlideFindEnum.SlideFontBold)
            {
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = tmpstrvalue;
                    msg.KsAnswerDescription = "字体加粗";
                }
            }
            else if ((propKey == PptSlideFindEnum.FontRed) || (propKey == PptSlideFindEnum.FontGreen) || (propKey == PptSlideFindEnum.FontBlue))
            {
                // The answer is one colour channel of the text Find in the TextFrame shape. Each
                // character of Find is looked up by its own Find call, which returns the first
                // occurrence of that character in the shape, and its colour is compared with that
                // of the first character. Any difference gives 混合色. An empty Find or a character
                // that is not found throws, and the catch puts the exception text into ErrInfo.
                try
                {
                    if (objPres.Slides.Count < this.SlideNum)
                    {
                        msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                        return msg;
                    }
                    if (objPres.Slides[this.SlideNum].Shapes.Count < this.TextFrame)
                    {
                        msg.ErrInfo = "考生指定幻灯片中图形个数小于指定的参数！";
                    }
                    else
                    {
                        Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[this.SlideNum];
                        Microsoft.Office.Interop.PowerPoint.Shape objShp = objSlide.Shapes[this.TextFrame];
                        int nFrontChr = 0; int nFrontColor = 0;
                        nFrontColor = objShp.TextFrame.TextRange.Find(Find.Substring(0, 1), 0, Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB;
                        for (int i = 1; i < Find.Length; i++)
                        {
                            int iColor = objShp.TextFrame.TextRange.Find(Find.Substring(i, 1), 0, Microsoft.Office.Core.MsoTriState.msoFalse,
                                Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB;
                            if (iColor != nFrontColor)
                            {
                                nFrontChr = 1;
                                break;
                            }
                        }
                        if (propKey == PptSlideFindEnum.FontRed)
                        {
                            // Office RGB keeps red in the low byte, green in the next and blue in
                            // the third. Example: 1193046 (hex 123456) gives red 1193046 % 256 =
                            // 86, green (1193046 / 256) % 256 = 52 and blue (1193046 / 65536) %
                            // 256 = 18.
                            msg.KsAnswerTxt = nFrontChr == 0 ? (nFrontColor % 256).ToString() : "混合色";
                            msg.KsAnswerDescription = "前景色红色";
                        }
                        else if (propKey == PptSlideFindEnum.FontGreen)
                        {
                            msg.KsAnswerTxt = nFrontChr == 0 ? ((nFrontColor / 256) % 256).ToString() : "混合色";
                            msg.KsAnswerDescription = "前景色绿色";
                        }
                        else if (propKey == PptSlideFindEnum.FontBlue)
                        {
                            msg.KsAnswerTxt = nFrontChr == 0 ? ((nFrontColor / (256 * 256)) % 256).ToString() : "混合色";
                            msg.KsAnswerDescription = "前景色蓝色";
                        }
                    }
                }
                catch (Exception ec)
                {
                    msg.ErrInfo = ec.ToString();
                }
            }
            else if (propKey == PptSlideFindEnum.SlideParaAlignment)
            {
                // The alignment of the paragraph that holds the found text is reported as the enum
                // name, with the fixed description 对齐.
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = tmpstrvalue;
                    msg.KsAnswerDescription = "对齐";
                }
            }
            else if (propKey == PptSlideFindEnum.SlideParaIndentLevel)
            {
                // The indent level of the paragraph that holds the found text is reported as a
                // number, with the fixed description 缩进级别.
                string tmpstrvalue = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find, propKey, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else
                {
                    msg.KsAnswerTxt = tmpstrvalue;
                    msg.KsAnswerDescription = "缩进级别";
                }
            }
            else if (propKey == PptSlideFindEnum.SlidePicNums)
            {
                // Counts the pictures on the slide by index. GetPictureNumsOfShape also counts
                // placeholders that hold a picture and recurses into groups, so a group of two
                // pictures counts as 2.
                if (objPres.Slides.Count < SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                int nPicNum = 0;
                int shpNum = objPres.Slides[SlideNum].Shapes.Count;
                for (int i = 1; i <= shpNum; i++)
                {
                    nPicNum += GetPictureNumsOfShape(objPres.Slides[SlideNum].Shapes[i]);
                }
                msg.KsAnswerTxt = nPicNum.ToString();
            }
            else if (propKey == PptSlideFindEnum.MediaTypeSoundAutoHideWhileNotPlayingNums)
            {
                // n counts sound media shapes and k the ones set to hide while not playing. Only k
                // is the answer, and both appear in the description. Example: three sounds with
                // one hidden give the answer "1".
                int n = 0, k = 0;
                if (objPres.Slides.Count < SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
                for (int i = 1; i <= objSlide.Shapes.Count; i++)
                {
                    if (objSlide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                    {
                        if (objSlide.Shapes[i].MediaType == Microsoft.Office.Interop.PowerPoint.PpMediaType.ppMediaTypeSound)
                        {
                            n++;
                            if (objSlide.Shapes[i].AnimationSettings.PlaySettings.HideWhileNotPlaying == Microsoft.Office.Core.MsoTriState.msoTrue)
                                k++;
                        }
                    }
                }
                msg.KsAnswerDescription = " 音频个数:'" + n.ToString() + "' 对应的放映时隐藏设置数：'" + k.ToString() + "'";
                msg.KsAnswerTxt = k.ToString();
            }
            else if ((propKey == PptSlideFindEnum.LoopUntilStopped)
                || (propKey == PptSlideFindEnum.PlayOnEntry)
                || (propKey == PptSlideFindEnum.IsExistMedia)
                || (propKey == PptSlideFindEnum.MediaLength)
                || (propKey == PptSlideFindEnum.MediaEndPoint)
                || (propKey == PptSlideFindEnum.MediaRewindMovie)
                || (propKey == PptSlideFindEnum.ThreeD_BevelTopType)
                || (propKey == PptSlideFindEnum.ThreeD_BevelBottomType)
                || (propKey == PptSlideFindEnum.ThreeD_PresetMaterial)
                || (propKey == PptSlideFindEnum.MediaFormat_Volume)
                || (propKey == PptSlideFindEnum.MediaFormat_Muted)
                )
            {
                // Only the first media shape on the slide is inspected: its property is written
                // and the method returns at once. The ThreeD keys also read the bevel or material
                // of that first media shape. A slide with no media shape answers "false", which is
                // also the negative result of IsExistMedia.
                if (objPres.Slides.Count < SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
                for (int i = 1; i <= objSlide.Shapes.Count; i++)
                {
                    if (objSlide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                    {
                        if (propKey == PptSlideFindEnum.LoopUntilStopped)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].AnimationSettings.PlaySettings.LoopUntilStopped == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (propKey == PptSlideFindEnum.MediaRewindMovie)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].AnimationSettings.PlaySettings.RewindMovie == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (propKey == PptSlideFindEnum.PlayOnEntry)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].AnimationSettings.PlaySettings.PlayOnEntry == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (propKey == PptSlideFindEnum.IsExistMedia)
                        {
                            msg.KsAnswerTxt = "true";
                        }
                        else if (propKey == PptSlideFindEnum.MediaLength)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].MediaFormat.Length.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.MediaEndPoint)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].MediaFormat.EndPoint.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.MediaFormat_Volume)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].MediaFormat.Volume.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.MediaFormat_Muted)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].MediaFormat.Muted.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.ThreeD_BevelTopType)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].ThreeD.BevelTopType.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.ThreeD_BevelBottomType)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].ThreeD.BevelBottomType.ToString();
                        }
                        else if (propKey == PptSlideFindEnum.ThreeD_PresetMaterial)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].ThreeD.PresetMaterial.ToString();
                        }
                        return msg;
                    }
                }
                msg.KsAnswerTxt = "false";
            }
            else if (propKey == PptSlideFindEnum.StopAfterSlides)
            {
                // Reads StopAfterSlides from the first sound media shape. When the slide has none,
                // no answer text is set.
                if (objPres.Slides.Count < SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
                for (int i = 1; i <= objSlide.Shapes.Count; i++)
                {
                    if (objSlide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                    {
                        if (objSlide.Shapes[i].MediaType == Microsoft.Office.Interop.PowerPoint.PpMediaType.ppMediaTypeSound)
                        {
                            msg.KsAnswerTxt = objSlide.Shapes[i].AnimationSettings.PlaySettings.StopAfterSlides.ToString();
                            break;
                        }
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.ShapeAttrOfType)
            {
                // A shape is selected when Define1 and the shape's MsoShapeType name contain one
                // another. So Define1 "msoPicture" matches msoPicture shapes, and an empty Define1
                // matches every shape. For each selected shape, the Define2 markers append values
                // followed by |, and Trim('|') removes the outer separators.
                msg.KsAnswerTxt = "";
                if (objPres.Slides.Count < SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objSlide.Shapes)
                {
                    if (this.Define1.Contains(shape.Type.ToString())
                        || shape.Type.ToString().Contains(this.Define1))
                    {
                        if (this.Define2.Contains("形状类型"))
                        {
                            msg.KsAnswerTxt += shape.Type.ToString() + "|";
                        }
                        if (this.Define2.Contains("自动类型"))
                        {
                            msg.KsAnswerTxt += shape.AutoShapeType.ToString() + "|";
                        }
                        if (this.Define2.Contains("形状预设样式"))
                        {
                            msg.KsAnswerTxt += shape.ShapeStyle.ToString() + "|";
                        }
                        if (this.Define2.Contains("形状节点数"))
                        {
                            msg.KsAnswerTxt += shape.Nodes.Count.ToString() + "|";
                        }
                        if (this.Define2.Contains("分割类型"))
                        {
                            // Segment types are de-duplicated with a substring test on the growing
                            // string, so a path made of lines and curves adds each type name once.
                            string tStr = "";
                            foreach (Microsoft.Office.Interop.PowerPoint.ShapeNode node in shape.Nodes)
                            {
                                if (!tStr.Contains(node.SegmentType.ToString()))
                                {
                                    tStr += node.SegmentType.ToString() + "|";
                                }
                            }
                            msg.KsAnswerTxt += "SegmentType:" + tStr;
                        }
                        if (this.Define2.Contains("宽度"))
                        {
                            // Width and height are passed through MsOfficeConvert.PToCm before
                            // they are appended.
                            msg.KsAnswerTxt += MsOfficeConvert.PToCm(shape.Width) + "|";
                        }
                        if (this.Define2.Contains("高度"))
                        {
                            msg.KsAnswerTxt += MsOfficeConvert.PToCm(shape.Height) + "|";
                        }
                        if (Define2.Contains("形状效果") || Define2.Contains("形状轮廓") || Define2.Contains("形状填充"))
                        {
                            // The 形状效果, 形状轮廓 and 形状填充 markers delegate to
                            // PptComUntils.FindShapeStyle with the whole Define2. No separator is
                            // added after its fragment here.
                            msg.KsAnswerTxt += PptComUntils.FindShapeStyle(shape, Define2);
                        }
                    }
                }
                msg.KsAnswerTxt = msg.KsAnswerTxt.Trim('|');
            }
            else if ((propKey == PptSlideFindEnum.TextFrameFillType)
                || (propKey == PptSlideFindEnum.TextFrameFillTransparency)
                || (propKey == PptSlideFindEnum.TextFrameBackground))
            {
                // Both the slide and the shape at TextFrame must exist. TextFrameBackground passes
                // these checks but reaches the final else and returns with no answer text.
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                if (objPres.Slides[this.SlideNum].Shapes.Count < this.TextFrame)
                {
                    msg.ErrInfo = "考生指定幻灯片中图形个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide m_slide = objPres.Slides[this.SlideNum];
                Microsoft.Office.Interop.PowerPoint.Shape objShp = m_slide.Shapes[this.TextFrame];
                if (propKey == PptSlideFindEnum.TextFrameFillType)
                {
                    msg.KsAnswerTxt = objShp.Fill.Type.ToString();
                }
                else if (propKey == PptSlideFindEnum.TextFrameFillTransparency)
                {
                    msg.KsAnswerTxt = objShp.Fill.Transparency.ToString();
                }
                else return msg;
            }
            else if ((propKey == PptSlideFindEnum.IsEqualPropValue_Font)
                || (propKey == PptSlideFindEnum.IsEqualPropValue_FontSize)
                || (propKey == PptSlideFindEnum.IsEqualPropValue_FontColor))
            {
                // Compares one property of two texts on the same slide and TextFrame, using Find
                // and Define1 as the two search strings. Both lookups go through ParaFindFontProp
                // with the part-text variant of the key. The answer is "true" when the two strings
                // are equal, for example both "Arial". Two empty results also compare equal.
                string tmpone = string.Empty, tmptwo = string.Empty;
                if (PptSlideFindEnum.IsEqualPropValue_Font == propKey)
                {
                    tmpone = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find,
                        PptSlideFindEnum.SlidePartFontName, out strError);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        msg.ErrInfo = strError;
                        return msg;
                    }
                    tmptwo = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Define1,
                        PptSlideFindEnum.SlidePartFontName, out strError);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        msg.ErrInfo = strError;
                        return msg;
                    }
                    if (tmpone.Equals(tmptwo))
                    {
                        msg.KsAnswerTxt = "true";
                    }
                    else msg.KsAnswerTxt = "false";
                    msg.KsAnswerDescription = "‘" + Find + "’字体名为：" + tmpone + ";‘" + Define1 + "’字体名为：" + tmptwo;
                    return msg;
                }
                else if (PptSlideFindEnum.IsEqualPropValue_FontSize == propKey)
                {
                    // For font size an error does not stop the method. ErrInfo is set, but the
                    // second lookup and the comparison still run, and KsAnswerTxt is overwritten
                    // with the comparison result.
                    tmpone = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find,
                        PptSlideFindEnum.SlidePartFontSize, out strError);
                    if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                    else
                    {
                        msg.KsAnswerTxt = tmpone;
                        if (string.IsNullOrEmpty(tmpone)) msg.ErrInfo = "未找到指定文字‘" + this.Find + "’";
                    }
                    tmptwo = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Define1,
                        PptSlideFindEnum.SlidePartFontSize, out strError);
                    if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                    else
                    {
                        msg.KsAnswerTxt = tmptwo;
                        if (string.IsNullOrEmpty(tmptwo)) msg.ErrInfo = "未找到指定文字‘" + this.Define1 + "’";
                    }
                    if (tmpone.Equals(tmptwo))
                    {
                        msg.KsAnswerTxt = "true";
                    }
                    else msg.KsAnswerTxt = "false";
                    msg.KsAnswerDescription = "‘" + Find + "’字体大小为：" + tmpone + ";‘" + Define1 + "’字体大小为：" + tmptwo;
                    return msg;
                }
                else if (PptSlideFindEnum.IsEqualPropValue_FontColor == propKey)
                {
                    tmpone = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Find,
                        PptSlideFindEnum.SlidePartFontColor, out strError);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        msg.ErrInfo = strError;
                        return msg;
                    }
                    tmptwo = ParaFindFontProp(objPres, this.SlideNum, this.TextFrame, this.Define1,
                        PptSlideFindEnum.SlidePartFontColor, out strError);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        msg.ErrInfo = strError;
                        return msg;
                    }
                    if (tmpone.Equals(tmptwo))
                    {
                        msg.KsAnswerTxt = "true";
                    }
                    else msg.KsAnswerTxt = "false";
                    msg.KsAnswerDescription = "‘" + Find + "’字体颜色为：" + tmpone + ";‘" + Define1 + "’字体颜色名为：" + tmptwo;
                    return msg;
                }
            }
            else if ((propKey == PptSlideFindEnum.ParagraphFormatBulletStyle)
               || (propKey == PptSlideFindEnum.ParagraphFormatBulletType))
            {
                // Shapes are scanned in index order, and in each shape the text frame is searched
                // before the table cells. The first range where Find occurs returns its bullet
                // style or bullet type. If nothing matches, the answer stays empty.
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                string txt = this.Find;
                Microsoft.Office.Interop.PowerPoint.Slide m_slide = objPres.Slides[this.SlideNum];
                for (int i = 1; i <= m_slide.Shapes.Count; i++)
                {
                    string aa = string.Empty;

                    if (m_slide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        if (m_slide.Shapes[i].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            Microsoft.Office.Interop.PowerPoint.TextRange tmptxt = m_slide.Shapes[i].TextFrame.
                                TextRange.Find(this.Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                            if (tmptxt != null)
                            {
                                if (propKey == PptSlideFindEnum.ParagraphFormatBulletStyle)
                                {
                                    msg.KsAnswerTxt = tmptxt.ParagraphFormat.Bullet.Style.ToString();
                                }
                                else if (propKey == PptSlideFindEnum.ParagraphFormatBulletType)
                                {
                                    msg.KsAnswerTxt = tmptxt.ParagraphFormat.Bullet.Type.ToString();
                                }
                                return msg;
                            }
                        }
                    }
                    if (m_slide.Shapes[i].HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        int rwNum = m_slide.Shapes[i].Table.Rows.Count;
                        int clnNum = m_slide.Shapes[i].Table.Columns.Count;
                        for (int j = 1; j <= rwNum; j++)
                        {
                            for (int k = 1; k <= clnNum; k++)
                            {
                                if (m_slide.Shapes[i].Table.Cell(j, k).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    if (m_slide.Shapes[i].Table.Cell(j, k).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                                    {
                                        Microsoft.Office.Interop.PowerPoint.TextRange tmptxt = m_slide.Shapes[i].Table.Cell(j, k).Shape.TextFrame.
                                            TextRange.Find(this.Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                                        if (tmptxt == null) continue;
                                        if (propKey == PptSlideFindEnum.ParagraphFormatBulletStyle)
                                        {
                                            msg.KsAnswerTxt = tmptxt.ParagraphFormat.Bullet.Style.ToString();
                                        }
                                        else if (propKey == PptSlideFindEnum.ParagraphFormatBulletType)
                                        {
                                            msg.KsAnswerTxt = tmptxt.ParagraphFormat.Bullet.Type.ToString();
                                        }
                                        return msg;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else if ((propKey == PptSlideFindEnum.SlideIsHidden)
                || (propKey == PptSlideFindEnum.ThemeColorSchemeRGB_FollowHyperLink))
            {
                int nSlideCount = objPres.Slides.Count;

                if (nSlideCount < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[this.SlideNum];
                if (propKey == PptSlideFindEnum.SlideIsHidden)
                {
                    // Hidden is read from the slide's SlideShowTransition and reported as
                    // lower-case true or false.
                    msg.KsAnswerTxt = objSlide.SlideShowTransition.Hidden == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                }
                else if (propKey == PptSlideFindEnum.ThemeColorSchemeRGB_FollowHyperLink)
                {
                    // The followed-hyperlink colour is the RGB integer of the
                    // msoThemeFollowedHyperlink entry in the slide's theme colour scheme.
                    msg.KsAnswerTxt = objSlide.ThemeColorScheme.Colors(Microsoft.Office.Core.MsoThemeColorSchemeIndex.
                        msoThemeFollowedHyperlink).RGB.ToString();
                }
            }
            else if ((propKey == PptSlideFindEnum.HasSlideAutoShapeName)
                || (propKey == PptSlideFindEnum.SlideAutoShapeText)
                || (propKey == PptSlideFindEnum.SlideAutoShapeAction))
            {
                int nSlideCount = objPres.Slides.Count;

                if (nSlideCount < this.SlideNum)
                {
                    msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return msg;
                }
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[this.SlideNum];
                // These three keys select shapes by name: a shape matches when its Name contains
                // Find, ignoring case. For example, Find "rect" matches "Rectangle 3".
                if (propKey == PptSlideFindEnum.HasSlideAutoShapeName)
                {
                    msg.KsAnswerTxt = "false";
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in objSlide.Shapes)
                    {
                        if (objShape.Name.ToUpper().Contains(Find.ToUpper()))
                        {
                            msg.KsAnswerTxt = "true";
                            break;
                        }
                    }
                }
                else if (propKey == PptSlideFindEnum.SlideAutoShapeText)
                {
                    // SlideAutoShapeText joins the text of every matching shape that has text,
                    // with no separator between shapes.
                    string str = "";
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in objSlide.Shapes)
                    {
                        if (objShape.Name.ToUpper().Contains(Find.ToUpper()))
                        {
                            if (objShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && objShape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                str += objShape.TextFrame.TextRange.Text;
                            }
                        }
                    }
                    msg.KsAnswerTxt = str;
                }
                else if (propKey == PptSlideFindEnum.SlideAutoShapeAction)
                {
                    string str = "";
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in objSlide.Shapes)
                    {
                        if (objShape.Name.ToUpper().Contains(Find.ToUpper()))
                        {
                            Microsoft.Office.Interop.PowerPoint.ActionSetting actionSetting = null;
                            // Define1 containing 悬浮 reads the mouse-over settings, otherwise the
                            // click settings. If Define2 contains 声音, the sound names of settings
                            // whose sound type is not ppSoundNone are listed. Otherwise each
                            // matching shape adds 无动作, its hyperlink Address and SubAddress, or
                            // the action enum name.
                            if (this.Define1.Contains("悬浮"))
                            {
                                actionSetting = objShape.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseOver];
                            }
                            else
                            {
                                actionSetting = objShape.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick];
                            }
                            if (this.Define2.Contains("声音"))
                            {
                                if (actionSetting.SoundEffect.Type != Microsoft.Office.Interop.PowerPoint.PpSoundEffectType.ppSoundNone)
                                {
                                    str += actionSetting.SoundEffect.Name + "|";
                                }
                            }
                            else
                            {
                                if (actionSetting.Action.Equals(Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionNone))
                                {
                                    str += "无动作|";
                                }
                                else if (actionSetting.Action.Equals(Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionHyperlink))
                                {
                                    Microsoft.Office.Interop.PowerPoint.Hyperlink hyl = actionSetting.Hyperlink;
                                    if (!string.IsNullOrEmpty(hyl.Address))
                                    {
                                        str += hyl.Address + "|";
                                    }
                                    if (!string.IsNullOrEmpty(hyl.SubAddress))
                                    {
                                        str += hyl.SubAddress + "|";
                                    }
                                }
                                else
                                {
                                    str += actionSetting.Action.ToString() + "|";
                                }
                            }
                        }
                    }
                    msg.KsAnswerTxt = str.Trim('|');
                }
            }
            else if (propKey == PptSlideFindEnum.GetSlideComments)
            {
                StringBuilder strTmp = new StringBuilder();
                // SlideNum -1 collects the comments of all slides, and each slide's block is
                // followed by a line break. Any other value reads one slide after the count check.
                if (this.SlideNum == -1)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide objSlide in objPres.Slides)
                    {
                        strTmp.AppendLine(GetSlideComments(objSlide));
                    }
                    msg.KsAnswerTxt = strTmp.ToString();
                }
                else
                {
                    if (objPres.Slides.Count < this.SlideNum)
                    {
                        msg.ErrInfo = "未找到指定的幻灯片";
                    }
                    else
                    {
                        msg.KsAnswerTxt = GetSlideComments(objPres.Slides[this.SlideNum]);
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.FooterText)
            {
                StringBuilder strTmp = new StringBuilder();
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "未找到指定的幻灯片";
                }
                else
                {
                    msg.KsAnswerTxt = "";
                    // The footer text is reported only when the footer is visible. When Find is
                    // 标题幻灯片 and the slide uses the title layout, ppLayoutTitle is appended, so a
                    // visible footer "X" on such a slide gives "XppLayoutTitle".
                    if (objPres.Slides[this.SlideNum].HeadersFooters.Footer.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        msg.KsAnswerTxt = objPres.Slides[this.SlideNum].HeadersFooters.Footer.Text;
                    }
                    if (Find == "标题幻灯片" && objPres.Slides[this.SlideNum].Layout == Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutTitle)
                    {
                        msg.KsAnswerTxt += "ppLayoutTitle";
                    }
                }
            }
            else if (propKey == PptSlideFindEnum.ThemeColorScheme)
            {
                StringBuilder strTmp = new StringBuilder();
                if (objPres.Slides.Count < this.SlideNum)
                {
                    msg.ErrInfo = "未找到指定的幻灯片";
                }
                else
                {
                    string tStr = "";
                    Microsoft.Office.Core.ThemeColorScheme objSlide = objPres.Slides[this.SlideNum].ThemeColorScheme;
                    // Walks every value of MsoThemeColorSchemeIndex and writes name:RGB pairs
                    // joined by |, such as "msoThemeDark1:0|msoThemeLight1:16777215". The last
                    // separator is trimmed.
                    foreach (int tInx in Enum.GetValues(typeof(Microsoft.Office.Core.MsoThemeColorSchemeIndex)))
                    {
                        string str = Enum.GetName(typeof(Microsoft.Office.Core.MsoThemeColorSchemeIndex), tInx);
                        tStr += string.Format("{0}:{1}|", str.ToString(),
                            objSlide.Colors((Microsoft.Office.Core.MsoThemeColorSchemeIndex)tInx).RGB.ToString());
                    }
                    msg.KsAnswerTxt = tStr.Trim('|');
                } 
            }
            else if (propKey == PptSlideFindEnum.ObjectRelativeSlideAlignment)
            {
                //对象相对幻灯片的对齐方式
                string str = GetRelativeSlideAlignment(objPres, SlideNum, out strError);
                if (!string.IsNullOrEmpty(strError)) msg.ErrInfo = strError;
                else msg.KsAnswerTxt = str;
            }
            // Branches that fill msg without returning end here. A key that reached no
            // value-setting code returns msg with no answer text.
            return msg;
        }
        /// <summary>
        /// 读取备注页中图形的填充属性
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="pptEnum"></param>
        /// <returns></returns>
        private IKsAnswer GetNotePageShpPropVal(Microsoft.Office.Interop.PowerPoint._Presentation objPres, PptSlideFindEnum pptEnum)
        {
            // With Find set, the first notes-page shape whose whole text equals Find, ignoring
            // case, supplies the value and ends the search; partial matches do not count. Without
            // Find, the values of all notes-page shapes are joined with no separator, as in
            // "msoFillSolidmsoFillBackground".
            KsAnswerOfString msg = new KsAnswerOfString();
            if (objPres.Slides.Count < this.SlideNum)
            {
                msg.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return msg;
            }
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in objPres.Slides[this.SlideNum].NotesPage.Shapes)
            {
                if (!string.IsNullOrEmpty(this.Find))
                {
                    if (shp.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue
                        && this.Find.Equals(shp.TextFrame.TextRange.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        msg.KsAnswerTxt = GetShpPropVal(shp, pptEnum);
                        return msg;
                    }
                }
                else
                {
                    msg.KsAnswerTxt += GetShpPropVal(shp, pptEnum);
                }
            }
            return msg;
        }
        /// <summary>
        /// 读取图形的填充属性值
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="pptEnum"></param>
        /// <returns></returns>
        private string GetShpPropVal(Microsoft.Office.Interop.PowerPoint.Shape shape, PptSlideFindEnum pptEnum)
        {
            // Maps the three notes-page keys to the enum names of Fill.Type,
            // Fill.GradientColorType or Fill.PresetGradientType. Any other key yields "Not
            // Getted".
            if (pptEnum == PptSlideFindEnum.NotePageShpFillType)
            {
                return shape.Fill.Type.ToString();
            }
            else if (pptEnum == PptSlideFindEnum.NotePageShpFileGradientColorType)
            {
                return shape.Fill.GradientColorType.ToString();
            }
            else if (pptEnum == PptSlideFindEnum.NotePageShpFilePresetGradientType)
            {
                return shape.Fill.PresetGradientType.ToString();
            }
            return "Not Getted";
        }
        ///<summary>
        ///得到一张幻灯片中被设置为注释的内容，每条注释占一行
        ///</summary>
        /// <param name="slide">幻灯片对象</param>
        private string GetSlideComments(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            // Writes one line per comment in collection order. A slide without comments gives an
            // empty string.
            StringBuilder strCmts = new StringBuilder();
            foreach (Microsoft.Office.Interop.PowerPoint.Comment comt in slide.Comments)
            {
                strCmts.AppendLine(comt.Text);
            }
            return strCmts.ToString();
        }
        /// <summary>
        /// MSPoewrPoint全文文本查找
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="SlideNum"></param>
        /// <param name="TextFrame"></param>
        /// <returns></returns>
        private string ParaFindText(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, int TextFrame, out string msg)
        {
            // A slide index past the end sets msg and returns empty. A TextFrame past the shape
            // count returns empty with no message, so callers get the same result as for an empty
            // shape. TextFrame -1 joins GetShapeText of every shape, with one AppendLine per
            // shape.
            StringBuilder strCmts = new StringBuilder();
            msg = string.Empty;
            if (objPres.Slides.Count < SlideNum)
            {
                msg = "考生幻灯片个数小于指定的参数！";
                return string.Empty;
            }
            // Slides is 1-based, so SlideNum 1 is the first slide. The check above keeps the index
            // from passing the end.
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            if (TextFrame == -1)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objSlide.Shapes)
                {
                    strCmts.AppendLine(GetShapeText(objShp));
                }
                return strCmts.ToString();
            }
            if (objSlide.Shapes.Count < TextFrame)
            {
                return string.Empty;
            }
            else
            {
                Microsoft.Office.Interop.PowerPoint.Shape objShp = objSlide.Shapes[TextFrame];
                return GetShapeText(objShp);
            }
        }
        /// <summary>
        /// MSPoewrPoint按占位符类型读取文本
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="SlideNum"></param>
        /// <param name="findType"></param>
        /// <returns></returns>
        private string ParaFindTextByType(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, string findType, out string msg)
        {
            // Only placeholder shapes are read. If findType contains "--", every placeholder is
            // accepted. Otherwise the placeholder type name, such as ppPlaceholderTitle, must
            // appear in findType, ignoring case. Each hit becomes a line "type：text" with the
            // shape's own line breaks removed, so that one placeholder gives one line.
            StringBuilder strCmts = new StringBuilder();
            msg = string.Empty;
            if (objPres.Slides.Count < SlideNum)
            {
                msg = "考生幻灯片个数小于指定的参数！";
                return string.Empty;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objSlide.Shapes)
            {
                if (objShp.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
                {
                    string tmpType = objShp.PlaceholderFormat.Type.ToString();
                    if (findType.Contains("--") || findType.ToUpper().Contains(objShp.PlaceholderFormat.Type.ToString().ToUpper()))
                        strCmts.AppendLine($"{tmpType}：{GetShapeText(objShp).Replace("\r", "").Replace("\n", "")}");
                }
            }
            // AppendLine adds \r\n, so trimming \n and then \r removes the final break:
            // "A\r\nB\r\n" becomes "A\r\nB\r" and then "A\r\nB".
            return strCmts.ToString().Trim('\n').Trim('\r');
        }
        /// <summary>
        /// 读取文本框中的文字
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        private string GetShapeText(Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            // Gathers text from three sources in this order: the shape's own text frame, the table
            // cells row by row, and the group members recursively. Each piece ends with a line
            // break, and a member's text already ends with one from the nested call, so group text
            // carries extra blank lines.
            StringBuilder strCmts = new StringBuilder();
            if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    strCmts.AppendLine(shape.TextFrame.TextRange.Text);
                }
            }
            if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                // Rows and columns are walked 1-based, left to right within each row. Cells
                // without a text frame or without text are skipped.
                int clnNum = shape.Table.Columns.Count;
                int rwNum = shape.Table.Rows.Count;
                for (int j = 1; j <= rwNum; j++)
                {
                    for (int k = 1; k <= clnNum; k++)
                    {
                        if (shape.Table.Cell(j, k).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            if (shape.Table.Cell(j, k).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                string txt = shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Text;
                                strCmts.AppendLine(txt);
                            }
                        }
                    }
                }
            }
            // Reading GroupItems on a shape that is not a group throws, and the empty catch treats
            // that case as a shape with no members.
            try
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in shape.GroupItems)
                {
                    strCmts.AppendLine(GetShapeText(objShape));
                }
            }
            catch
            {
            }
            return strCmts.ToString();
        }
        /// 判断是否是 yyyy年MM月dd*
        /// 年月日可变
        /// yyyy :年
        /// MM : 月
        /// dd : 日 可为空
        /// dateSrc : 被判断的日期，如：2010年3月27
        /// <returns></returns>
        private bool IsFormatDate(string dateSrc)
        {
            // Needs at least 9 characters, a 年, and a 月 after it. The year is up to four
            // characters before 年 and the month is what lies between 年 and 月, and both must parse
            // as int. Example: "2010年3月27" has 9 characters; yearIndex 4 gives year "2010",
            // monthIndex 6 gives month "3", there is no 日, so the result is true. "2010年3月" has
            // only 7 characters and fails.
            if (string.IsNullOrEmpty(dateSrc))
                return false;
            string strYea = "年"; string strMon = "月"; string strDay = "日";
            int shortestDatelength = 9;
            if (dateSrc.Length < shortestDatelength)
            {
                return false;
            }
            int yearIndex = dateSrc.IndexOf(strYea);
            if (yearIndex == -1)
            {
                return false;
            }
            int monthIndex = dateSrc.IndexOf(strMon, yearIndex);
            if (monthIndex == -1)
            {
                return false;
            }
            // Math.Max and Math.Min keep the year window inside the string. With "10年3月5日abcd",
            // yearIndex is 2, so Substring(0, 2) reads "10".
            string strYear = dateSrc.Substring(Math.Max(0, yearIndex - 4), Math.Min(4, yearIndex));
            int dayIndex = dateSrc.IndexOf(strDay, monthIndex);
            // 日 is searched from monthIndex on, and the text between 月 and 日 must be numeric. So
            // "2010年3月二十日" fails, because "二十" does not parse.
            if (dayIndex != -1 && !IsNumeric(dateSrc.Substring(monthIndex + 1, dayIndex - monthIndex - 1)))
            {
                return false;
            }
            string strMonth = dateSrc.Substring(yearIndex + 1, monthIndex - yearIndex - 1);
            if (IsNumeric(strYear) && IsNumeric(strMonth))
                return true;
            return false;
        }
        /// <summary>
        /// 字符串是否为数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool IsNumeric(string s)
        {
            int i;
            // Uses int.TryParse with default settings: an optional sign and surrounding white
            // space are accepted, a decimal point is not, and values outside the int range fail.
            return int.TryParse(s, out i);
        }

        #region 幻灯片动作
        /// <summary>
        /// MSPoewrPoint幻灯片文字属性检查
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="SlideNum"></param>
        /// <param name="TextFrame"></param>
        /// <param name="findText"></param>
        /// <param name="pptEnu"></param>
        /// <returns></returns>
        private string ParaFindFontProp(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, int TextFrame,
                string findText, PptSlideFindEnum pptEnu, out string msg)
        {
            // Only a missing slide sets msg. TextFrame -1 walks the shapes in order and returns
            // the first non-empty property value. A TextFrame past the shape count returns empty.
            // Whole-shape keys and part-text keys both pass through here; GetSimpleShapeTextProp
            // treats them differently.
            msg = string.Empty;
            if (objPres.Slides.Count < SlideNum)
            {
                msg = "考生幻灯片个数小于指定的参数！";
                return string.Empty;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            if (TextFrame == -1)
            {
                string strvalue = string.Empty;
                foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objSlide.Shapes)
                {
                    strvalue = GetShapeTextProp(objSlide, objShp, findText, pptEnu);
                    if (!string.IsNullOrEmpty(strvalue))
                        return strvalue;
                }
                return strvalue;
            }
            if (objSlide.Shapes.Count < TextFrame)
            {
                return string.Empty;
            }
            else
            {
                Microsoft.Office.Interop.PowerPoint.Shape objShp = objSlide.Shapes[TextFrame];
                return GetShapeTextProp(objSlide, objShp, findText, pptEnu);
            }
        }
        /// <summary>
        /// 得到选择的文本的属性
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="shape"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private string GetShapeTextProp(Microsoft.Office.Interop.PowerPoint.Slide slide, Microsoft.Office.Interop.PowerPoint.Shape shape,
            string findText, PptSlideFindEnum pptEnu)
        {
            // Groups are searched member by member, depth first, and the first non-empty value is
            // returned. Any other shape goes to GetSimpleShapeTextProp.
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in shape.GroupItems)
                {
                    string retStr = GetShapeTextProp(slide, objShape, findText, pptEnu);
                    if (!string.IsNullOrEmpty(retStr))
                        return retStr;
                }
            }
            else
            {
                return GetSimpleShapeTextProp(slide, shape, findText, pptEnu);
            }
            return string.Empty;
        }
        /// <summary>
        /// 得到选择的文本的属性
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="shape"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private string GetSimpleShapeTextProp(Microsoft.Office.Interop.PowerPoint.Slide slide, Microsoft.Office.Interop.PowerPoint.Shape shape,
            string findText, PptSlideFindEnum pptEnu)
        {
            // A text frame is used only when its text contains findText, matched with case by
            // string.Contains. Part keys (SlidePart*, ParaFmt_*, SlideParaAlignment,
            // SlideParaIndentLevel) read the range that TextRange.Find returns, with case ignored
            // and no whole-word match. Keys such as SlideFontSize, SlideFontName or
            // ParaSpaceWithin read the whole frame and use findText only to pick the shape. If no
            // branch returns, the table check below runs.
            if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (shape.TextFrame.TextRange.Text.Contains(findText))
                    {
                        if (pptEnu == PptSlideFindEnum.SlideFontSize)
                        {
                            return shape.TextFrame.TextRange.Font.Size.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontSize)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Size.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideFontName)
                        {
                            return shape.TextFrame.TextRange.Font.Name;
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideFontSuperscript)
                        {
                            // Searches for the inherited Find instead of findText. Within the
                            // match it takes the characters from position Define1, converted by
                            // Convert.ToInt32, and reports their Font.Superscript tri-state as
                            // text. For example, Find "x2" with Define1 "2" examines the "2".
                            return shape.TextFrame.TextRange.Find(Find, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse,
                              Microsoft.Office.Core.MsoTriState.msoFalse).Characters(Convert.ToInt32(Define1), -1).Font.Superscript.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.Spacing)
                        {
                            // Spacing and the two column keys are read through TextFrame2 and
                            // describe the whole frame, not the found text.
                            return shape.TextFrame2.TextRange.Font.Spacing.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ParaFmt_LeftIndent)
                        {
                            // The indents are read in points from the paragraph of the found text.
                            // They are passed through ScoringConst.PointsToCm_Mm_Inch with the
                            // unit 厘米 before they are turned into text.
                            return ScoringConst.PointsToCm_Mm_Inch(shape.TextFrame2.TextRange.Find(findText.ToLower(), 0,
                                Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.LeftIndent, "厘米").ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ParaFmt_FirstIndent)
                        {
                            return ScoringConst.PointsToCm_Mm_Inch(shape.TextFrame2.TextRange.Find(findText.ToLower(), 0,
                                Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.FirstLineIndent, "厘米").ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ColumnNumber)
                        {
                            return shape.TextFrame2.Column.Number.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ColumnSpacing)
                        {
                            return shape.TextFrame2.Column.Spacing.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideFontName_FarEast)
                        {
                            return shape.TextFrame.TextRange.Font.NameFarEast;
                        }
                        else if (pptEnu == PptSlideFindEnum.FontOrientation)
                        {
                            return shape.TextFrame.Orientation.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontName)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Name;
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontName_FarEast)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.NameFarEast;
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontUnderline)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Underline
                              == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontShadow)
                        {
                            // For part text the shadow is read through TextFrame2, whose
                            // Font.Shadow is a ShadowFormat, so its Visible flag decides the
                            // answer.
                            Microsoft.Office.Core.ShadowFormat shadow = shape.TextFrame2.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Shadow;
                            return shadow.Visible == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontBold)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Bold.
                                 Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideFontColor)
                        {
                            return shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontColor)
                        {
                            return shape.TextFrame.TextRange.Find(findText, 0,
                              Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideParaAlignment)
                        {
                            return shape.TextFrame.TextRange.Find(findText.ToLower(), 0,
                                Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.
                                Alignment.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideFontBold)
                        {
                            return shape.TextFrame.TextRange.Font.Bold.
                                 Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                        }
                        else if (pptEnu == PptSlideFindEnum.SlideParaIndentLevel)
                        {
                            return shape.TextFrame.TextRange.Find(findText.ToLower(), 0,
                                Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Paragraphs(-1, -1).
                                IndentLevel.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.TextFrameShapeByFind)
                        {
                            return shape.AutoShapeType.ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ParaSpaceWithin)
                        {
                            return shape.TextFrame.TextRange.ParagraphFormat.SpaceWithin.
                                ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ParaSpaceBefore)
                        {
                            return shape.TextFrame.TextRange.ParagraphFormat.SpaceBefore.
                                ToString();
                        }
                        else if (pptEnu == PptSlideFindEnum.ParaSpaceAfter)
                        {
                            return shape.TextFrame.TextRange.ParagraphFormat.SpaceAfter.
                                ToString();
                        }
                    }
                }
            }
            // Table cells are checked after the text frame, and only cells that have a text frame.
            // The case is ignored by lower-casing both sides. The first cell whose text contains
            // findText and whose key has a branch below returns. Otherwise the loop moves on, and
            // the method finally returns empty.
            if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                int clnNum = shape.Table.Columns.Count;
                int rwNum = shape.Table.Rows.Count;
                for (int j = 1; j <= rwNum; j++)
                {
                    for (int k = 1; k <= clnNum; k++)
                    {
                        if (shape.Table.Cell(j, k).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            string strTmp = shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Text;
                            if (strTmp.ToLower().Contains(findText.ToLower()))
                            {
                                if (pptEnu == PptSlideFindEnum.SlideFontSize)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Font.Size.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontSize)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Size.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideFontName)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Font.Name;
                                }
                                else if (pptEnu == PptSlideFindEnum.Spacing)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame2.TextRange.Font.Spacing.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ParaFmt_LeftIndent)
                                {
                                    return ScoringConst.PointsToCm_Mm_Inch(shape.Table.Cell(j, k).Shape.TextFrame2.TextRange.Find(findText.ToLower(), 0,
                                    Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.LeftIndent, "厘米").ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ParaFmt_FirstIndent)
                                {
                                    return ScoringConst.PointsToCm_Mm_Inch(shape.Table.Cell(j, k).Shape.TextFrame2.TextRange.Find(findText.ToLower(), 0,
                                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.FirstLineIndent, "厘米").ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ColumnNumber)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame2.Column.Number.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ColumnSpacing)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame2.Column.Spacing.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideFontName_FarEast)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Font.NameFarEast;
                                }
                                else if (pptEnu == PptSlideFindEnum.FontOrientation)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.Orientation.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontName)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Name;
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontName_FarEast)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.NameFarEast;
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontUnderline)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Underline
                                      == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontShadow)
                                {
                                    // In table cells Font.Shadow is the classic tri-state and is
                                    // compared with msoTrue directly, unlike the text-frame branch
                                    // above, which reads it through TextFrame2.
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Shadow
                                      == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontBold)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Bold.
                                      Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideFontColor)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontColor)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText, 0,
                                      Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideParaAlignment)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText.ToLower(), 0,
                                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.
                                        Alignment.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideFontBold)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Font.Bold.
                                        Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                                }
                                else if (pptEnu == PptSlideFindEnum.SlideParaIndentLevel)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.Find(findText.ToLower(), 0,
                                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Paragraphs(-1, -1).
                                        IndentLevel.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.TextFrameShapeByFind)
                                {
                                    return shape.Table.Cell(j, k).Shape.AutoShapeType.ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ParaSpaceWithin)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.ParagraphFormat.SpaceWithin.
                                        ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ParaSpaceBefore)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.ParagraphFormat.SpaceBefore.
                                        ToString();
                                }
                                else if (pptEnu == PptSlideFindEnum.ParaSpaceAfter)
                                {
                                    return shape.Table.Cell(j, k).Shape.TextFrame.TextRange.ParagraphFormat.SpaceAfter.
                                        ToString();
                                }
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 测试幻灯片中指定文字Bullet属性值
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideNum"></param>
        /// <param name="findText"></param>
        /// <param name="pptEnum"></param>
        /// <returns></returns>
        private KsAnswerOfString SlidesFindTextCharactorWithBulletTypeStyle(Microsoft.Office.Interop.PowerPoint._Presentation objPres,
            int slideNum, string findText, PptSlideFindEnum pptEnum)
        {
            // Searches text frames only, not table cells, using the inherited Find; findText
            // appears only in the error message. The first shape whose found range lies in a
            // paragraph with a visible bullet supplies the property chosen by pptEnum.
            // Bullet.Character is reported as its numeric character code.
            KsAnswerOfString strRes = new KsAnswerOfString();
            if (objPres.Slides.Count < slideNum)
            {
                strRes.ErrInfo = "考生幻灯片个数小于给定参数";
                return strRes;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[slideNum];
            for (int i = 1; i <= objSlide.Shapes.Count; i++)
            {
                string strTmp = string.Empty;
                if (objSlide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (objSlide.Shapes[i].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange objTxtrange = objSlide.Shapes[i].TextFrame.TextRange.Find(Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoFalse);
                        if ((objTxtrange != null) && (objTxtrange.ParagraphFormat.Bullet.Visible == Microsoft.Office.Core.MsoTriState.msoTrue))
                        {
                            if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatStyle)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.Style.ToString();
                            }
                            else if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatType)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.Type.ToString();
                            }
                            else if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatRelativeSize)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.RelativeSize.ToString();
                            }
                            else if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatNumber)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.Number.ToString();
                            }
                            else if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletFormatRelativeFontColor)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.Font.Color.RGB.ToString();
                            }
                            else if (pptEnum == PptSlideFindEnum.SlidesFindTextCharactorBulletCharacter)
                            {
                                strRes.KsAnswerTxt = objTxtrange.ParagraphFormat.Bullet.Character.ToString();
                            }
                            return strRes;
                        }
                    }
                }
            }
            strRes.ErrInfo = "在指定的幻灯片'" + slideNum.ToString() + "'中未找到带有Bullet的'" + findText + "'";
            return strRes;
        }
        /// <summary>
        /// MSPoewrPoint幻灯片中文字查找
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideNum"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private bool SlidesFindTextCharactor(Microsoft.Office.Interop.PowerPoint._Presentation objPres,
            int slideNum, string findText, out string msg)
        {
            // Wraps IsExistsText with a slide range check and a readable message. msg is set in
            // each of the three outcomes (slide missing, found, not found), and GetKsAnswer uses
            // it as the description.
            msg = string.Empty;
            bool blRes = false;
            if (objPres.Slides.Count < slideNum)
            {
                msg = "考生幻灯片个数小于给定参数";
                return blRes;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[slideNum];
            bool blresult = IsExistsText(objPres, slideNum, findText);
            if (blresult)
            {
                msg = "在指定的幻灯片'" + slideNum.ToString() + "'中找到'" + findText + "'";
                blRes = true;
            }
            else
                msg = "在指定的幻灯片'" + slideNum.ToString() + "'中未找到'" + findText + "'";
            return blRes;
        }
        /// <summary>
        /// 测试幻灯片中指定的文字是否带有Bullet
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideNum"></param>
        /// <param name="findText"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool SlidesFindTextCharactorWithBullet(Microsoft.Office.Interop.PowerPoint._Presentation objPres,
            int slideNum, string findText, out string msg)
        {
            // Walks the shapes in index order, searching the text frame first and then the table
            // cells row by row, for the inherited Find. A hit whose paragraph has no visible
            // bullet does not stop the search, so a later bulleted occurrence still gives true.
            msg = string.Empty;
            if (objPres.Slides.Count < slideNum)
            {
                msg = "考生幻灯片个数小于给定参数";
                return false;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[slideNum];
            for (int i = 1; i <= objSlide.Shapes.Count; i++)
            {
                if (objSlide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (objSlide.Shapes[i].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange objTxtrange = objSlide.Shapes[i].TextFrame.TextRange.Find(Find,
                            0, Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoFalse);
                        if ((objTxtrange != null) && (objTxtrange.ParagraphFormat.Bullet.Visible == Microsoft.Office.Core.MsoTriState.msoTrue))
                        {
                            msg = "在指定的幻灯片'" + slideNum.ToString() + "'中找到'" + findText + "'并带有Bullet";
                            return true;
                        }
                    }
                }
                if (objSlide.Shapes[i].HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    int rwNum = objSlide.Shapes[i].Table.Rows.Count;
                    int clnNum = objSlide.Shapes[i].Table.Columns.Count;
                    for (int j = 1; j <= rwNum; j++)
                    {
                        for (int k = 1; k <= clnNum; k++)
                        {
                            if (objSlide.Shapes[i].Table.Cell(j, k).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                if (objSlide.Shapes[i].Table.Cell(j, k).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    Microsoft.Office.Interop.PowerPoint.TextRange objTxtrange = objSlide.Shapes[i].Table.
                                        Cell(j, k).Shape.TextFrame.TextRange.Find(Find, 0,
                                        Microsoft.Office.Core.MsoTriState.msoFalse,
                                        Microsoft.Office.Core.MsoTriState.msoFalse);
                                    if ((objTxtrange != null) && (objTxtrange.ParagraphFormat.Bullet.Visible == Microsoft.Office.Core.MsoTriState.msoTrue))
                                    {
                                        msg = "在指定的幻灯片'" + slideNum.ToString() + "'中找到'" + findText + "'并带有Bullet";
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            msg = "在指定的幻灯片'" + slideNum.ToString() + "'中未找到带有Bullet的'" + findText + "'";
            return false;
        }
        /// <summary>
        /// 测试幻灯片中指定文字IndentLevel属性
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideNum"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private KsAnswerOfString SlidesFindTextCharactorWithBulletIndentLevel(Microsoft.Office.Interop.PowerPoint._Presentation objPres,
            int slideNum, string findText)
        {
            // Returns the IndentLevel of the first found range that lies in a bulleted paragraph;
            // top-level text has level 1. Only text frames are searched.
            KsAnswerOfString strRes = new KsAnswerOfString();
            if (objPres.Slides.Count < slideNum)
            {
                strRes.ErrInfo = "考生幻灯片个数小于给定参数";
                return strRes;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[slideNum];
            for (int i = 1; i <= objSlide.Shapes.Count; i++)
            {
                string strTmp = string.Empty;
                if (objSlide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (objSlide.Shapes[i].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange objTxtrange = objSlide.Shapes[i].TextFrame.TextRange.Find(Find, 0, Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoFalse);
                        if ((objTxtrange != null) && (objTxtrange.ParagraphFormat.Bullet.Visible == Microsoft.Office.Core.MsoTriState.msoTrue))
                        {
                            strRes.KsAnswerTxt = objTxtrange.IndentLevel.ToString();
                            return strRes;
                        }
                    }
                }
            }
            strRes.ErrInfo = "在指定的幻灯片'" + slideNum.ToString() + "'中未找到带有Bullet的'" + findText + "'";
            return strRes;
        }
        /// <summary>
        /// 是否存在指定文字
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideIndex"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private bool IsExistsText(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int slideIndex, string findText)
        {
            // Tests every shape's text frame and then its table cells with IsContainString, so
            // spaces and case are ignored. The first hit returns true.
            for (int i = 1; i <= objPres.Slides[slideIndex].Shapes.Count; i++)
            {
                string strTmpTxt = string.Empty;
                if (objPres.Slides[slideIndex].Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (objPres.Slides[slideIndex].Shapes[i].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        strTmpTxt = objPres.Slides[slideIndex].Shapes[i].TextFrame.TextRange.Text;
                        if (IsContainString(strTmpTxt, findText))
                        {
                            return true;
                        }
                    }
                }
                if (objPres.Slides[slideIndex].Shapes[i].HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    int rwNum = objPres.Slides[slideIndex].Shapes[i].Table.Rows.Count;
                    int clnNum = objPres.Slides[slideIndex].Shapes[i].Table.Columns.Count;
                    for (int j = 1; j <= rwNum; j++)
                    {
                        for (int k = 1; k <= clnNum; k++)
                        {
                            if (objPres.Slides[slideIndex].Shapes[i].Table.Cell(j, k).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                if (objPres.Slides[slideIndex].Shapes[i].Table.Cell(j, k).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    strTmpTxt = objPres.Slides[slideIndex].Shapes[i].Table.Cell(j, k).Shape.TextFrame.TextRange.Text;
                                    if (IsContainString(strTmpTxt, findText))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 判断src中是否含有child字符串
        /// </summary>
        /// <param name="src"></param>
        /// <param name="containedTxt"></param>
        /// <returns></returns>
        private bool IsContainString(string src, string containedTxt)
        {
            // Null or empty on either side gives false, so an empty Find never matches. Both sides
            // lose their spaces and are lower-cased, so "Hello World" contains "lo Wo", because
            // "helloworld" contains "lowo".
            if (string.IsNullOrEmpty(src) || string.IsNullOrEmpty(containedTxt))
            {
                return false;
            }
            return src.Replace(" ", "").ToLower().Contains(containedTxt.Replace(" ", "").ToLower());
        }
        /// <summary>
        /// 计算图形中的图片数目
        /// </summary>
        /// <param name="shp"></param>
        /// <returns></returns>
        public int GetPictureNumsOfShape(Microsoft.Office.Interop.PowerPoint.Shape shp)
        {
            // A picture or linked picture counts 1. A placeholder whose ContainedType is a picture
            // or linked picture counts 1. A group counts the sum of its members, found
            // recursively. Other shapes count 0.
            int nPicCount = 0;
            if ((shp.Type == Microsoft.Office.Core.MsoShapeType.msoPicture) ||
                (shp.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture))
            {
                nPicCount++;
            }
            else if ((shp.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder))
            {
                if ((shp.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture) ||
                    (shp.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture))
                {
                    nPicCount++;
                }
            }
            else if (shp.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Shape child in shp.GroupItems)
                {
                    nPicCount += GetPictureNumsOfShape(child);
                }
            }
            return nPicCount;
        }
        /// <summary>
        /// MSPoewrPoint读取幻灯片中OLE对象的信息
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="SlideNum"></param>
        /// <returns></returns>
        private string GetOLEFormat(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, out string msg)
        {
            // A shape qualifies when it is an embedded, linked or control OLE object, or a
            // placeholder that holds an embedded or linked one, and it has at least one verb. Its
            // ProgID must contain Find, ignoring case, so an empty Find accepts every qualifying
            // object. Define1 markers choose the output: OLE类型 adds the ProgID, and 幻灯片内容 reads
            // the embedded object as a presentation.
            StringBuilder strCmts = new StringBuilder();
            msg = string.Empty;
            if (objPres.Slides.Count < SlideNum)
            {
                msg = "考生幻灯片个数小于指定的参数！";
                return string.Empty;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            Microsoft.Office.Interop.PowerPoint._Presentation pres1;
            string tp;
            foreach (Microsoft.Office.Interop.PowerPoint.Shape objShp in objSlide.Shapes)
            {
                if ((objShp.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject
                    || objShp.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedOLEObject
                    || objShp.Type == Microsoft.Office.Core.MsoShapeType.msoOLEControlObject
                    || (objShp.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder
                        && (objShp.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject
                            || objShp.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedOLEObject)))
                    && objShp.OLEFormat.ObjectVerbs.Count > 0)
                {
                    tp = objShp.OLEFormat.ProgID.ToString();
                    if (tp.ToUpper().Contains(this.Find.ToUpper()))
                    {
                        if (Define1.Contains("OLE类型"))
                        {
                            strCmts.Append(tp + "|");
                        }
                        if (Define1.Contains("幻灯片内容"))
                        {                            
                            // The embedded object is cast to a presentation, and only slide 1 of
                            // that presentation is read.
                            pres1 = (Microsoft.Office.Interop.PowerPoint._Presentation)objShp.OLEFormat.Object;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pres1.Slides[1].Shapes)
                            {
                                // FindType limits the output to shapes whose type names appear in
                                // Define1. Since "FindType" also contains "Type", it turns on the
                                // type output below as well.
                                if (Define1.Contains("FindType") && !Define1.ToUpper().Contains(shp.Type.ToString().ToUpper()))
                                    continue;
                                if (Define1.Contains("Type"))
                                {
                                    strCmts.Append(shp.Type.ToString() + "|");
                                }
                                if (Define1.Contains("宽"))
                                {
                                    // Sizes are written with one decimal and then ".0" is removed,
                                    // so 12.0 becomes "12" while 12.5 stays "12.5".
                                    strCmts.Append(string.Format("宽:{0}|", ScoringConst.PointsToCm_Mm_Inch(shp.Width,"厘米").ToString("0.0").Replace(".0","")));
                                }
                                if (Define1.Contains("高"))
                                {
                                    strCmts.Append(string.Format("高:{0}|", ScoringConst.PointsToCm_Mm_Inch(shp.Height, "厘米").ToString("0.0").Replace(".0", "")));
                                }
                                if (Define1.Contains("Top"))
                                {
                                    strCmts.Append(string.Format("Top:{0}|", ScoringConst.PointsToCm_Mm_Inch(shp.Top, "厘米").ToString("0.0").Replace(".0", "")));
                                }
                                if (Define1.Contains("Left"))
                                {
                                    strCmts.Append(string.Format("Left:{0}|", ScoringConst.PointsToCm_Mm_Inch(shp.Left, "厘米").ToString("0.0").Replace(".0", "")));
                                }
                                if (Define1.Contains("文字"))
                                {
                                    if (shp.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                                    {
                                        strCmts.Append(shp.TextFrame.TextRange.Text + "|");
                                    }
                                }
                            }
                            // Pres大小 adds the embedded presentation's PageSetup.SlideSize enum
                            // name once per OLE object, after its shape values.
                            if (Define1.Contains("Pres大小"))
                            {
                                strCmts.Append(pres1.PageSetup.SlideSize.ToString() + "|");
                            }
                        }
                    }

                }
            }
            return strCmts.ToString().Trim('|');
        }
        /// <summary>
        /// 对象相对幻灯片的对齐方式
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="SlideNum"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string GetRelativeSlideAlignment(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, out string msg)
        {
            // Compares each shape with the page size. A shape is centred when its offset is within
            // 1 point of (page − shape) / 2. Example: page height 540 and shape height 100 give a
            // centred top of 220. Top 220 gives 垂直居中, top 300 gives 垂直靠下 and top 100 gives 垂直靠上.
            StringBuilder strCmts = new StringBuilder();
            msg = string.Empty;
            if (objPres.Slides.Count < SlideNum)
            {
                msg = "考生幻灯片个数小于指定的参数！";
                return string.Empty;
            }
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            // The page size is taken from the slide's custom layout Width and Height, in points
            // like the shape values.
            double pageWdith = objSlide.CustomLayout.Width;
            double pageHeight = objSlide.CustomLayout.Height;
            double shpHeight, shpTop, shpWidth, shpLeft;
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in objSlide.Shapes)
            {
                // Find acts as a type filter here. When it is empty, every shape is selected.
                // Otherwise Find must contain the shape's type name, so Find
                // "msoPicture|msoTextBox" keeps pictures and text boxes.
                if (string.IsNullOrEmpty(Find) || Find.Contains(shp.Type.ToString()))
                {
                    if (Define1.Contains("类型"))
                    {
                        strCmts.Append(shp.Type.ToString() + "|");
                    }
                    if (Define1.Contains("垂直对齐"))
                    {
                        shpHeight = shp.Height;
                        shpTop = shp.Top;
                        if (Math.Abs((pageHeight - shpHeight) / 2 - shpTop) <= 1)
                        {
                            strCmts.Append("垂直居中|");
                        }
                        else if ((pageHeight - shpHeight) / 2 - shpTop < 0)
                        {
                            strCmts.Append("垂直靠下|");
                        }
                        else
                        {
                             strCmts.Append("垂直靠上|");
                        }
                    }
                    if (Define1.Contains("水平对齐"))
                    {
                        shpWidth = shp.Width;
                        shpLeft = shp.Left;
                        // The same rule is applied across the page. With page width 960 and shape
                        // width 160, the centred left is 400. A larger left gives 水平靠右 and a
                        // smaller one 水平靠左.
                        if (Math.Abs((pageWdith - shpWidth) / 2 - shpLeft)<=1)
                        {
                            strCmts.Append("水平居中|");
                        }
                        else if ((pageWdith - shpWidth) / 2 - shpLeft < 0)
                        {
                            strCmts.Append("水平靠右|");
                        }
                        else
                        {
                            strCmts.Append("水平靠左|");
                        }
                    }
                }
            }
            return strCmts.ToString().Trim('|');
        }

        /// <summary>
        /// Object and vertical-object placeholders report what they contain, such as msoPicture for
        /// a picture placed in a content placeholder. Other placeholders report their placeholder
        /// type, such as ppPlaceholderTitle. Shapes that are not placeholders go to
        /// ReadAutoShapeType.
        /// </summary>
        private string ReadObjectType(Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            string str = "";
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
            {
                if (shape.PlaceholderFormat.Type == Microsoft.Office.Interop.PowerPoint.PpPlaceholderType.ppPlaceholderObject
                    || shape.PlaceholderFormat.Type == Microsoft.Office.Interop.PowerPoint.PpPlaceholderType.ppPlaceholderVerticalObject)
                {
                    str = shape.PlaceholderFormat.ContainedType.ToString();
                }
                else
                {
                    str = shape.PlaceholderFormat.Type.ToString();
                }
            }
            else
            {
                str = ReadAutoShapeType(shape);
            }
            return str;
        }
        /// <summary>
        /// Autoshapes report their AutoShapeType, such as msoShapeRectangle. Any other shape
        /// reports its MsoShapeType, such as msoPicture.
        /// </summary>
        private string ReadAutoShapeType(Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            string str = "";
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape)
            {
                str = shape.AutoShapeType.ToString();
            }
            else
            {
                str = shape.Type.ToString();
            }
            return str;
        }
        /// <summary>
        /// Without 特定类型 in def1, every shape passes. With it, the ReadObjectType name, with spaces
        /// removed and upper-cased, must appear in def1, so def1 "特定类型 msoPicture" keeps pictures.
        /// The test is a substring test, so a short type name also matches inside a longer name
        /// written in def1.
        /// </summary>
        private bool IsShapeByType(Microsoft.Office.Interop.PowerPoint.Shape shape, string def1)
        {
            bool blResult = true;
            if (def1.Contains("特定类型"))
            {
                blResult = def1.Replace(" ", "").ToUpper().Contains(ReadObjectType(shape).Replace(" ", "").ToUpper());
            }
            return blResult;
        }
        /// <summary>
        /// An empty find accepts every shape. Otherwise find is split on ####, empty pieces are
        /// dropped, and the shape passes when any piece, upper-cased, occurs in the shape's text
        /// after \v, \a, \r, \n and spaces are removed. Example: find "abc####xyz" accepts a shape
        /// that reads "A B C".
        /// </summary>
        private bool IsShapeByText(Microsoft.Office.Interop.PowerPoint.Shape shape, string find)
        {
            bool blResult = true;
            if (!string.IsNullOrEmpty(find))
            {
                blResult = false;
                string[] strFind = find.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries);
                string txt = GetShapeText(shape).Replace("\v", "").Replace("\a", "").Replace("\r", "").Replace("\n", "").Replace(" ", "").ToUpper();
                foreach (string text in strFind)
                {
                    if (txt.Contains(text.ToUpper()))
                    {
                        blResult = true;
                        break;
                    }
                }
            }
            return blResult;
        }
        /// <summary>
        /// Collects the shapes that FindShapeAttr inspects, with def1 choosing the source. Every
        /// candidate must pass IsShapeByType and IsShapeByText against Find, except in the 幻灯片底层图形
        /// case, which filters in its own way.
        /// </summary>
        private List<Microsoft.Office.Interop.PowerPoint.Shape> FindShapeByText(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum, string def1)
        {
            string[] strFind = Find.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries);
            List<Microsoft.Office.Interop.PowerPoint.Shape> shapeList = new List<Microsoft.Office.Interop.PowerPoint.Shape>();
            List<string> stringList = new List<string>();
            if (def1.Contains("特定版式"))
            {
                // designNum < 3 limits the layout scan to designs 1 and 2, even when the deck has
                // more designs.
                for (int designNum = 1; designNum <= objPres.Designs.Count && designNum < 3; designNum++)
                {
                    // With 特定母版, a design is skipped unless its name, with spaces removed and
                    // upper-cased, appears in def1.
                    if (def1.Contains("特定母版") && !def1.ToUpper().Contains(objPres.Designs[designNum].Name.Replace(" ", "").ToUpper()))
                        continue;
                    foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout layout in objPres.Designs[designNum].SlideMaster.CustomLayouts)
                    {
                        // Layout names are matched wrapped in # within Define1, ignoring case.
                        // Define1 "特定版式#标题幻灯片#" selects the layout named 标题幻灯片, but not a layout
                        // named 幻灯片, whose "#幻灯片#" is not contained.
                        if (Define1.ToUpper().Contains($"#{layout.Name.ToUpper()}#"))
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in layout.Shapes)
                            {
                                if (IsShapeByType(shape, def1) && IsShapeByText(shape, Find))
                                {
                                    shapeList.Add(shape);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
                // 幻灯片底层图形 returns the shapes from GetBottomShapes and ignores the other markers.
                // Otherwise the markers add up in this order: 主母版 adds master shapes, 母版版式 adds
                // layout shapes, and 幻灯片 or an empty def1 adds slide shapes.
                if (def1.Contains("幻灯片底层图形"))
                {
                    shapeList = GetBottomShapes(objSlide);
                }
                else
                {
                    if (def1.Contains("主母版"))
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objSlide.Master.Shapes)
                        {
                            if (IsShapeByType(shape, def1) && IsShapeByText(shape, Find))
                            {
                                shapeList.Add(shape);
                            }
                        }
                    }
                    if (def1.Contains("母版版式"))
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objSlide.CustomLayout.Shapes)
                        {
                            if (IsShapeByType(shape, def1) && IsShapeByText(shape, Find))
                            {
                                shapeList.Add(shape);
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(def1) || def1.Contains("幻灯片"))
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objSlide.Shapes)
                        {
                            if (IsShapeByType(shape, def1) && IsShapeByText(shape, Find))
                            {
                                shapeList.Add(shape);
                                // A matching group is added first and then each of its direct
                                // members. Later property reads therefore cover both the group and
                                // its parts, while groups nested inside are not expanded further.
                                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                                {
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in shape.GroupItems)
                                    {
                                        shapeList.Add(shp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return shapeList;
        }
        /// <summary>
        /// Collects what shows on the slide: its own shapes, then the layout shapes when the slide
        /// displays master shapes, then the master shapes when the layout also displays them.
        /// Placeholders, hidden shapes and, when Find is set, shapes that do not match Find are
        /// then removed.
        /// </summary>
        private List<Microsoft.Office.Interop.PowerPoint.Shape> GetBottomShapes(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            List<Microsoft.Office.Interop.PowerPoint.Shape> allShapes = new List<Microsoft.Office.Interop.PowerPoint.Shape>();
            int nums = slide.Shapes.Count;
            for (int i = 1; i <= nums; i++)
            {
                allShapes.Add(slide.Shapes[i]);
            }
            if (slide.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                nums = slide.CustomLayout.Shapes.Count;
                for (int i = 1; i <= nums; i++)
                {
                    allShapes.Add(slide.CustomLayout.Shapes[i]);
                }
                if (slide.CustomLayout.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    nums = slide.Master.Shapes.Count;
                    for (int i = 1; i <= nums; i++)
                    {
                        allShapes.Add(slide.Master.Shapes[i]);
                    }
                }
            }
            // The removal runs from the end so that RemoveAt does not shift items that have not
            // been visited yet.
            for (int i = allShapes.Count - 1; i >= 0; i--)
            {
                if ((allShapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder) ||
                    (allShapes[i].Visible == Microsoft.Office.Core.MsoTriState.msoFalse) ||
                    (!string.IsNullOrEmpty(Find) && !IsShapeByText(allShapes[i], Find)))
                {
                    allShapes.RemoveAt(i);
                }
            }
            return allShapes;
        }
        /// <summary>
        /// Define2 chooses the property. The else-if chain is tested in order, so a Define2 holding
        /// several markers is handled by the first branch that matches; 裁剪形状, for example, is
        /// caught before the general 形状 branch. Each shape usually adds one |-terminated value in
        /// list order. 项目符号和编号 and ########## are separate checks after the chain and add to
        /// whatever it produced.
        /// </summary>
        private string FindShapeAttr(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum)
        {
            string strTmp = "";
            string strProp = this.Define2;
            string define3 = this.Define3;
            List<Microsoft.Office.Interop.PowerPoint.Shape> shapeList = FindShapeByText(objPres, SlideNum, this.Define1);
            if (strProp.Equals("内容"))
            {
                // For each #### piece of Find, the result is True when at least one collected
                // shape contains it. Example: Find "A####B" with only A present gives
                // "True|False".
                string[] strFind = Find.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string text in strFind)
                {
                    bool result = false;
                    foreach (var shape in shapeList)
                    {
                        if (IsShapeByText(shape, text))
                        {
                            result = true;
                            break;
                        }
                    }
                    strTmp += result + "|";
                }
            }
            else if (strProp.Equals("读取文本"))
            {
                foreach (var shape in shapeList)
                {
                    // Each shape's text is written with line breaks, tabs, bell, vertical tab and
                    // both kinds of space removed, followed by |.
                    strTmp += ReplaceStr(GetShapeText(shape)) +"|";
                }
            }
            else if (strProp.Contains("是否包含指定类型"))
            {
                // Define3 lists the wanted types separated by |, and each is tested as a substring
                // of the joined ReadObjectType names. Example: shapes msoPicture and msoTextBox
                // with Define3 "msoPicture|msoChart" give "True|False".
                string[] findType = define3.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                string type = "";
                foreach (var shape in shapeList)
                {
                    type += ReadObjectType(shape) + "|";
                }
                foreach (string tStr in findType)
                {
                    strTmp += type.Contains(tStr) + "|";
                }
            }
            else if (strProp.Contains("占位符"))
            {
                foreach (var shape in shapeList)
                {
                    strTmp += ReadObjectType(shape) + "|";
                }
            }
            else if (strProp.Contains("裁剪形状"))
            {
                foreach (var shape in shapeList)
                {
                    // AutoShapeType is written for every collected shape, including shapes that
                    // are not autoshapes.
                    strTmp += shape.AutoShapeType +"|";
                }
            }
            else if (strProp.Equals("超链接"))
            {
                foreach (var shape in shapeList)
                {
                    Microsoft.Office.Interop.PowerPoint.ActionSetting actionSetting = null;
                    // Define1 containing 悬浮 reads the mouse-over settings, otherwise the click
                    // settings. Each shape then adds 无动作, its hyperlink Address and SubAddress, or
                    // the action enum name.
                    if (this.Define1.Contains("悬浮"))
                    {
                        actionSetting = shape.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseOver];
                    }
                    else
                    {
                        actionSetting = shape.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick];
                    }
                    if (actionSetting.Action.Equals(Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionNone))
                    {
                        strTmp += "无动作|";
                    }
                    else if (actionSetting.Action.Equals(Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionHyperlink))
                    {
                        Microsoft.Office.Interop.PowerPoint.Hyperlink hyl = actionSetting.Hyperlink;
                        if (!string.IsNullOrEmpty(hyl.Address))
                        {
                            strTmp += hyl.Address + "|";
                        }
                        if (!string.IsNullOrEmpty(hyl.SubAddress))
                        {
                            strTmp += hyl.SubAddress + "|";
                        }
                    }
                    else
                    {
                        strTmp += actionSetting.Action.ToString() + "|";
                    }
                }
            }
            else if (strProp.Contains("形状"))
            {
                // Inside the general 形状 branch only the effect, outline and fill markers produce
                // output. PptComUntils.FindShapeStyle receives the whole Define2.
                if (strProp.Contains("形状效果") || strProp.Contains("形状轮廓") || strProp.Contains("形状填充"))
                {
                    foreach (var shape in shapeList)
                    {
                        strTmp += PptComUntils.FindShapeStyle(shape, Define2) + "|";
                    }
                }
            }
            else if (strProp.Contains("文本填充") || strProp.Contains("文本轮廓") || strProp.Contains("文本效果") ) 
            {
                foreach (var shape in shapeList)
                {
                    // The text fill, outline and effect of each shape are read by
                    // PptComUntils.FindWordArtStyle from TextFrame2, with Find and Define2 passed
                    // on unchanged.
                    strTmp += PptComUntils.FindWordArtStyle(shape.TextFrame2, Find, Define2) + "|";
                }
            }
            else if(strProp.Contains("大小和位置") || strProp.Contains("文本框对齐方式"))
            {
                foreach (var shape in shapeList)
                {
                    // Each size or position marker adds a labelled value. Left, Top, Width and
                    // Height go through ScoringConst.PointsToCm_Mm_Inch with the unit 厘米 and are
                    // written with one decimal.
                    if (strProp.Contains("Left"))
                    {
                        strTmp += string.Format("Left：{0}|", ScoringConst.PointsToCm_Mm_Inch(shape.Left, "厘米").ToString("0.0"));
                    }
                    if (strProp.Contains("Top"))
                    {
                        strTmp += string.Format("Top：{0}|", ScoringConst.PointsToCm_Mm_Inch(shape.Top, "厘米").ToString("0.0"));
                    }
                    if (strProp.Contains("Width"))
                    {
                        strTmp += string.Format("Width：{0}|", ScoringConst.PointsToCm_Mm_Inch(shape.Width, "厘米").ToString("0.0"));
                    }
                    if (strProp.Contains("Height"))
                    {
                        strTmp += string.Format("Height：{0}|", ScoringConst.PointsToCm_Mm_Inch(shape.Height, "厘米").ToString("0.0"));
                    }
                    if (strProp.Contains("幻灯片等宽"))
                    {
                        // 幻灯片等宽 is True when the shape's width is within 1 point of the slide
                        // width.
                        strTmp += string.Format("幻灯片等宽：{0}|", Math.Abs(objPres.PageSetup.SlideWidth - shape.Width) < 1);
                    }
                    if (strProp.Contains("旋转"))
                    {
                        // The rotation is rounded by Convert.ToInt32, which rounds halves to even,
                        // so 45.5 becomes 46 and 44.5 becomes 44.
                        strTmp += string.Format("旋转：{0}°|", Convert.ToInt32(shape.Rotation).ToString());
                    }
                    if (strProp.Contains("图形位置"))
                    {
                        string strHorizontal = "";
                        // The horizontal slot is judged against the free width d = slide width −
                        // shape width. Within 0.2 point of d/2 is 居中, below 0.75·d is 左, above it
                        // is 右, and exactly 0.75·d is 自定义. Example: slide 960 and width 200 give d
                        // 760. Left 380 is 居中, left 100 is 左, and left 600 is 右 since 600 > 570.
                        double dHorizontal = objPres.PageSetup.SlideWidth - shape.Width;
                        if (Math.Abs(dHorizontal * 0.5 - shape.Left) < 0.2)
                        {
                            strHorizontal = "居中";
                        }
                        else if ((shape.Left < 0) || (shape.Left < dHorizontal * 0.75))
                        {
                            strHorizontal = "左";
                        }
                        else if (shape.Left > dHorizontal * 0.75)
                        {
                            strHorizontal = "右";
                        }
                        else
                        {
                            strHorizontal = "自定义";
                        }
                        string strVertical = "";
                        // Vertically the same rule gives 居中, 上, 下 or 自定义, measured against slide
                        // height minus shape height.
                        double dVertical = objPres.PageSetup.SlideHeight - shape.Height;
                        if (Math.Abs(dVertical * 0.5 - shape.Top) < 0.2)
                        {
                            strVertical = "居中";
                        }
                        else if ((shape.Top < 0) || (shape.Top < dVertical * 0.75))
                        {
                            strVertical = "上";
                        }
                        else if (shape.Top > dVertical * 0.75)
                        {
                            strVertical = "下";
                        }
                        else
                        {
                            strVertical += "自定义";
                        }
                        string strPosition = "";
                        // The two slots combine into one label. 左 with 上 gives 左上角, 居中 with 下
                        // gives 靠下居中, 右 with 居中 gives 靠右居中, and centred both ways gives 中部居中.
                        switch (strHorizontal)
                        {
                            case "左":
                            case "右":
                                switch (strVertical)
                                {
                                    case "上":
                                    case "下":
                                        strPosition = string.Format("{0}{1}角", strHorizontal, strVertical);
                                        break;
                                    case "居中":
                                        strPosition = string.Format("靠{0}居中", strHorizontal);
                                        break;
                                    case "自定义":
                                        strPosition = string.Format("水平靠{0}、垂直自定义", strHorizontal);
                                        break;
                                }
                                break;
                            case "居中":
                                switch (strVertical)
                                {
                                    case "上":
                                    case "下":
                                        strPosition = string.Format("靠{0}居中", strVertical);
                                        break;
                                    case "居中":
                                        strPosition = "中部居中";
                                        break;
                                    case "自定义":
                                        strPosition = "水平居中、垂直自定义";
                                        break;
                                }
                                break;
                            case "自定义":
                                switch (strVertical)
                                {
                                    case "上":
                                    case "下":
                                        strPosition = string.Format("水平自定义、垂直靠{0}", strVertical);
                                        break;
                                    case "居中":
                                        strPosition = "水平自定义、垂直居中";
                                        break;
                                    case "自定义":
                                        strPosition = "水平自定义、垂直自定义";
                                        break;
                                }
                                break;
                        }
                        strTmp += string.Format("图形位置：{0}|", strPosition);
                    }
                    if (strProp.Contains("宽高相差"))
                    {
                        // 宽高相差 reports the converted absolute difference between width and height,
                        // with no fixed rounding.
                        strTmp += string.Format("宽高相差：{0}|", ScoringConst.PointsToCm_Mm_Inch(Math.Abs(shape.Width - shape.Height), "厘米"));
                    }
                    if (strProp.Contains("文本框对齐方式"))
                    {
                        // VerticalAnchor is reported only for shapes whose text frame has text.
                        if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            strTmp += string.Format("文本框对齐方式：{0}|", shape.TextFrame.VerticalAnchor.ToString());
                        }
                    }
                }
            }
            else if (strProp.Contains("判断位置"))
            {
                // The width, height and left of each shape are converted and compared with
                // isEquals at a tolerance of 0.1, so fewer than two shapes give False.
                List<double> widthList = new List<double>();
                List<double> heightList = new List<double>();
                List<double> leftList = new List<double>();
                foreach (var shape in shapeList)
                {
                    widthList.Add(ScoringConst.PointsToCm_Mm_Inch(shape.Width, "厘米"));
                    heightList.Add(ScoringConst.PointsToCm_Mm_Inch(shape.Height, "厘米"));
                    leftList.Add(ScoringConst.PointsToCm_Mm_Inch(shape.Left, "厘米"));
                }
                if (strProp.Contains("宽相同"))
                {
                    strTmp += string.Format("宽相同：{0}|", isEquals(widthList, 0.1).ToString());
                }
                if (strProp.Contains("高相同"))
                {
                    strTmp += string.Format("高相同：{0}|", isEquals( heightList, 0.1).ToString());
                }
                if (strProp.Contains("Left相同"))
                {
                    strTmp += string.Format("Left相同：{0}|", isEquals(leftList, 0.1).ToString());
                }
            }
            else if (strProp.Contains("判断距离"))
            {
                List<Microsoft.Office.Interop.PowerPoint.Shape> shapeOrderedList = new List<Microsoft.Office.Interop.PowerPoint.Shape>();
                List<double> disanceList = new List<double>();
                if (strProp.Contains("纵向分布"))
                {
                    // The shapes are insertion-sorted by Top. Each shape is placed before the
                    // first one with a larger Top, so shapes with equal tops keep their original
                    // order.
                    for (int i = 0; i < shapeList.Count; i++)
                    {
                        if (i == 0)
                        {
                            shapeOrderedList.Add(shapeList[0]);
                        }
                        else
                        {
                            int j = 0;
                            for(;j<shapeOrderedList.Count; j++)
                            {
                                if (shapeList[i].Top < shapeOrderedList[j].Top)
                                {
                                    shapeOrderedList.Insert(j, shapeList[i]);
                                    break;
                                }
                            }
                            if (j == shapeOrderedList.Count)
                            {
                                shapeOrderedList.Add(shapeList[i]);
                            }
                        }
                    }
                    for (int i = 1; i < shapeOrderedList.Count; i++)
                    {
                        // Each gap is the distance from one shape's bottom to the next shape's
                        // top. Example: tops 10, 40 and 70 with height 20 give gaps of 10 and 10
                        // points, which are equal within tolerance. Two shapes give a single gap,
                        // and isEquals then answers False.
                        disanceList.Add(ScoringConst.PointsToCm_Mm_Inch(shapeOrderedList[i].Top - (shapeOrderedList[i - 1].Top + shapeOrderedList[i - 1].Height), "厘米"));
                    }
                    strTmp += string.Format("纵向分布：{0}|", isEquals(disanceList, 0.1).ToString());
                }
            }
            else if (strProp.Contains("动画"))
            {
                // The timeline is read from the slide at SlideNum, so shapes gathered from a
                // layout or the master are looked up in that slide's sequences.
                Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];                
                
                foreach (var shape in shapeList)
                {
                    Microsoft.Office.Interop.PowerPoint.Effect effect;
                    // The main sequence is searched first. A shape animated only through a trigger
                    // is then looked up in the 1-based interactive sequences, stopping at the
                    // first sequence that has an effect for it.
                    effect = objSlide.TimeLine.MainSequence.FindFirstAnimationFor(shape);
                    if (effect == null)
                    {
                        for (int i = 1; i <= objSlide.TimeLine.InteractiveSequences.Count; i++)
                        {
                            effect = objSlide.TimeLine.InteractiveSequences[i].FindFirstAnimationFor(shape);
                            if (effect != null)
                            {
                                break;
                            }
                        }
                    }
                    if (effect != null)
                    {
                        string strptProp = "";
                        if (strProp.Contains("触发器"))
                        {
                            // On-shape-click triggers are described by the trigger shape's type
                            // and its whitespace-free text. Other triggers are described by their
                            // enum name.
                            if (effect.Timing.TriggerType == Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerOnShapeClick)
                            {
                                Microsoft.Office.Interop.PowerPoint.Shape objShp = effect.Timing.TriggerShape;
                                strptProp += string.Format("单击 {0} 对象‘{1}’启动效果|", ReadAutoShapeType(objShp).Trim(), ReplaceStr(GetShapeText(objShp)));
                            }
                            else
                            {
                                strptProp += effect.Timing.TriggerType.ToString() + "|";
                            }
                        }

                        if (strProp.Contains("效果"))
                        {
                            strptProp += string.Format("动画效果：{0}|", effect.EffectType);
                        }
                        if (strProp.Contains("效*果选项"))
                        {
                            // EntryEffect here comes from the shape's AnimationSettings, not from
                            // the effect found above.
                            strptProp += string.Format("效果选项：{0}|", shape.AnimationSettings.EntryEffect);
                        }
                        if (strProp.Contains("触发类型"))
                        {
                            strptProp += string.Format("触发类型：{0}|", effect.Timing.TriggerType);
                        }
                        if (strProp.Contains("重复次数"))
                        {
                            strptProp += string.Format("重复次数：{0}|", effect.Timing.RepeatCount.ToString());
                        }
                        if (strProp.Contains("持续时间"))
                        {
                            strptProp += effect.Timing.Duration.ToString() + "|";
                        }
                        if (strProp.Contains("延迟"))
                        {
                            strptProp += effect.Timing.TriggerDelayTime.ToString() + "|";
                        }
                        // 其它动作路径 must be tested before 路径 because it contains 路径. It lists every
                        // behaviour type and, for property animations, the value and time of each
                        // point. The plain 路径 marker reports the motion path string of behaviour
                        // 1.
                        if (strProp.Contains("其它动作路径"))
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.AnimationBehavior behavior in effect.Behaviors)
                            {
                                strptProp += behavior.Type.ToString();
                                if (behavior.Type == Microsoft.Office.Interop.PowerPoint.MsoAnimType.msoAnimTypeProperty)
                                {
                                    foreach (Microsoft.Office.Interop.PowerPoint.AnimationPoint point in behavior.PropertyEffect.Points)
                                    {
                                        strptProp = (string)(strptProp + string.Format("#Value：{0}、Time：{1}#", point.Value.ToString(), point.Time.ToString()));
                                    }
                                }
                                strptProp += "|";
                            }
                        }
                        else if (strProp.Contains("路径"))
                        {
                            if (effect.Behaviors.Count > 0)
                            {
                                strptProp += effect.Behaviors[1].MotionEffect.Path.ToString() + "|";
                            }
                        }

                        if (strProp.Contains("效*果*选*项组合行为"))
                        {
                            strptProp += string.Format("行为：{0}|", effect.EffectInformation.BuildByLevelEffect);
                        }
                        strTmp += strptProp;
                    }
                    else
                    {
                        strTmp += "未设置动画|";
                    }
                }
            }
            else if (strProp.Contains("字体设置"))
            {
                foreach (var objShape in shapeList)
                {
                    // The font markers read the whole text range of each shape that has text.
                    // Shapes without text add nothing.
                    if (objShape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        Microsoft.Office.Interop.PowerPoint.Font txtFont = objShape.TextFrame.TextRange.Font;
                        if (strProp.Contains("NameFarEast"))
                        {
                            strTmp += string.Format("字体：{0}|", txtFont.NameFarEast);
                        }
                        if (strProp.Contains("西文字体"))
                        {
                            strTmp += string.Format("字体：{0}|", txtFont.NameAscii);
                        }
                        if (strProp.Contains("字号"))
                        {
                            strTmp += string.Format("字号：{0}|", txtFont.Size.ToString());
                        }
                        if (strProp.Contains("加粗"))
                        {
                            strTmp += string.Format("加粗：{0}|", txtFont.Bold == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false");
                        }
                        if (strProp.Contains("对齐"))
                        {
                            strTmp += string.Format("对齐：{0}|", objShape.TextFrame.TextRange.ParagraphFormat.Alignment.ToString());
                        }
                    }
                }
            }
            // 项目符号和编号 is checked outside the chain, so it can add to any branch above. For each
            // shape it takes, for each indent level from 1 up to 1, 2 or 3 (from Level2 or Level3
            // in Define2), the first paragraph at that level with non-empty text.
            if(strProp.Contains("项目符号和编号"))
            {
                foreach (var objShape in shapeList)
                {
                    List<Microsoft.Office.Interop.PowerPoint.TextRange> levelTxtRange = new List<Microsoft.Office.Interop.PowerPoint.TextRange>();
                    int maxLevel = strProp.Contains("Level3") ? 3 : (strProp.Contains("Level2") ? 2 : 1);
                    for (int nInx=1; nInx<=maxLevel; nInx++)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.TextRange range in objShape.TextFrame.TextRange.Paragraphs(-1, -1))
                        {
                            if (range.IndentLevel == nInx)
                            {
                                if (!string.IsNullOrEmpty(range.Text.Replace("\r","")))
                                {
                                    levelTxtRange.Add(range);
                                    break;
                                }
                            }
                        }
                    }
                    for(int i = 0; i < levelTxtRange.Count; i++)
                    {
                        // Each kept paragraph writes its level, then the bullet kind for 编号类型, and
                        // the bullet character code or numbering style for 编号编码. For example,
                        // "Level1：项目符号|项目符号：8226|" when both markers are present.
                        strTmp += string.Format("Level{0}：", levelTxtRange[i].IndentLevel);
                        Microsoft.Office.Interop.PowerPoint.BulletFormat bullet = levelTxtRange[i].ParagraphFormat.Bullet;
                        if (strProp.Contains("编号类型"))
                        {
                            string bltStr ="";
                            switch (bullet.Type)
                            {
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNone:
                                    bltStr = "无";
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletPicture:
                                    bltStr = "图片";
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletUnnumbered:
                                    bltStr = "项目符号";
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered:
                                    bltStr = "编号";
                                    break;
                                default:
                                    bltStr = bullet.Type.ToString();
                                    break;
                            }
                            strTmp += string.Format("{0}|", bltStr);
                        }
                        if (strProp.Contains("编号编码"))
                        {
                            string bltStr = "";
                            switch (bullet.Type)
                            {
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNone:
                                    bltStr = "无";
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletPicture:
                                    bltStr = "图片";
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletUnnumbered:
                                    bltStr = "项目符号：" + bullet.Character.ToString();
                                    break;
                                case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered:
                                    bltStr = "编号：" + bullet.Style.ToString();
                                    break;
                                default:
                                    bltStr = bullet.Type.ToString();
                                    break;
                            }
                            strTmp += string.Format("{0}|", bltStr);
                        }
                    }
                }
            }
            // The ########## marker appends, on separate lines, the object types of every shape on
            // the slide and of the collected shapes, after any other output.
            if ((strProp.Contains("##########")))
            {
                string tStr = "";
                if (SlideNum > 0)
                {
                    foreach (var shape in objPres.Slides[SlideNum].Shapes)
                    {
                        tStr += ReadObjectType(shape as Microsoft.Office.Interop.PowerPoint.Shape) + "|";
                    }
                    strTmp += string.Format("\n 幻灯片{0}，Shape：{1}", SlideNum, tStr.Trim('|'));
                }
                tStr = "";
                foreach (var shape in shapeList)
                {
                    tStr += ReadObjectType(shape) + "|";
                }
                strTmp += string.Format("\n特定类型的Shape：{0}\n\n", tStr.Trim('|'));
            }
            return strTmp.Trim('|');
        }
        /// <summary>
        /// True only when there are at least two values and each absolute value lies within
        /// numerError of the first one's. Example with 0.1: 2.0, 2.05 and 1.95 give true, 2.0 and
        /// 2.2 give false, and a single value gives false. Because absolute values are compared,
        /// 2.0 and −2.0 count as equal.
        /// </summary>
        private bool isEquals(List<double> vals, double numerError)
        {
            bool blRes = false;
            if (vals.Count >= 2)
            {
                blRes = true;
                for (int i = 1; i < vals.Count; i++)
                {
                    if (Math.Abs(Math.Abs(vals[0]) - Math.Abs(vals[i])) > numerError)
                    {
                        blRes = false;
                        break;
                    }
                }
            }
            return blRes;
        }
        private string ReplaceStr(string str)
        {
            // Removes carriage return, line feed, vertical tab, bell, tab, the ordinary space and
            // the full-width ideographic space, so "A B\r\n" becomes "AB".
            string[] strFind = new string[] { "\r", "\n", "\v", "\a", "\t", " ", "　" };
            foreach (string ss in strFind)
            {
                str = str.Replace(ss, "");
            }
            return str;
        }
        private string FindSlideAttr(Microsoft.Office.Interop.PowerPoint._Presentation objPres, int SlideNum)
        {
            // The slide is indexed without a check; GetKsAnswer checks SlideNum first. Define2
            // chooses the property through an else-if chain, and 是否隐藏背景图形 is a separate check that
            // can be appended to the chain's result.
            Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides[SlideNum];
            string strTmp = "";
            string strProp = this.Define2;
            if (strProp.Equals("设计主题"))
            {
                strTmp = objSlide.Design.Name;
            }
            else if (strProp.Equals("使用版式"))
            {
                strTmp = objSlide.Layout.ToString();
            }
            else if (strProp.Equals("版式名称"))
            {
                //适用命名为“标题幻灯片”
                strTmp = objSlide.CustomLayout.Name.ToString();
            }
            else if (strProp.Contains("切换方式"))
            {
                if (strProp.Contains("是否相同"))
                {
                    if (strProp.Contains("所有") || strProp.Contains("全部"))
                    {
                        // result starts as Count > 1, so with one slide that has a transition the
                        // answer is 不同. When slide 1 has no transition, the answer says so without
                        // comparing. Otherwise each later slide's EntryEffect is compared with
                        // slide 1's, and the first difference stops the loop.
                        bool result = (objPres.Slides.Count > 1);
                        Microsoft.Office.Interop.PowerPoint.PpEntryEffect effect1 = objPres.Slides[1].SlideShowTransition.EntryEffect;
                        if (effect1 == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectNone)
                        {
                            strTmp = "幻灯片1，未设置切换方式";
                        }
                        else
                        {
                            for (int i = 2; i <= objPres.Slides.Count; i++)
                            {
                                if (effect1 != objPres.Slides[i].SlideShowTransition.EntryEffect)
                                {
                                    result = false;
                                    break;
                                }
                            }
                            strTmp = string.Format("所有幻灯片切换方式:{0}", result ? "相同" : "不同");
                        }
                    }
                    else if (strProp.Contains("部分"))
                    {
                        // SlideNums is a comma list of 1-based slide numbers. Their EntryEffect
                        // values go into a HashSet, and more than one distinct value means 不同.
                        // Example: "1,3,4" with effects A, A and B gives "幻灯片1,3,4切换方式:不同".
                        string[] nums = SlideNums.Split(',');
                        HashSet<Microsoft.Office.Interop.PowerPoint.PpEntryEffect> hashSet = new HashSet<Microsoft.Office.Interop.PowerPoint.PpEntryEffect>();
                        foreach (var num in nums)
                        {
                            hashSet.Add(objPres.Slides[Convert.ToInt32(num)].SlideShowTransition.EntryEffect);
                        }
                        string result = "相同";
                        if (hashSet.Count > 1)
                        {
                            result = "不同";
                        }
                        strTmp = string.Format("幻灯片{0}切换方式:{1}", SlideNums, result);
                    }
                }
                else
                {
                    strTmp = objSlide.SlideShowTransition.EntryEffect.ToString();
                }
            }
            else if (strProp.Contains("背景设置"))
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shrRange = null;
                // When FollowMasterBackground is msoTrue, the fill is read from the master's
                // background instead of the slide's own.
                if (objSlide.FollowMasterBackground == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    shrRange = objSlide.Master.Background;
                }
                else
                {
                    shrRange = objSlide.Background;
                }
                string strTmp1 = "";
                // The fill type maps to a labelled string, and msoFillMixed is reported as 背景填充 -
                // 无. A gradient adds its fore and back RGB. A solid fill adds its RGB and, with
                // 透明度, its transparency. A pattern adds its pattern and, when asked for, its fore
                // and back colours. Other fill types add nothing.
                if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillMixed)
                {
                    strTmp1 = "背景填充 - 无";
                }
                else if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillGradient)
                {
                    strTmp1 = "背景填充 - 渐变|";
                    strTmp1 += string.Format("背景填充-预设颜色(ForeColor:{0}|BackColor:{1})|", shrRange.Fill.ForeColor.RGB.ToString(),
                        shrRange.Fill.BackColor.RGB.ToString());
                }
                else if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillSolid)
                {
                    strTmp1 = string.Format("背景填充 - 纯色:{0}|", shrRange.Fill.ForeColor.RGB.ToString());
                    if (strProp.Contains("透明度"))
                    {
                        strTmp1 += string.Format("透明度:{0}|", shrRange.Fill.Transparency.ToString());
                    }
                }
                else if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillTextured)
                {
                    strTmp1 = "背景填充 - 纹理填充";
                }
                else if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillPatterned)
                {
                    strTmp1 = string.Format("图案填充：{0}|", shrRange.Fill.Pattern.ToString());
                    if (strProp.Contains("前景色"))
                    {
                        strTmp1 += string.Format("前景色：{0}|", shrRange.Fill.ForeColor.RGB.ToString());
                    }
                    if (strProp.Contains("背景色"))
                    {
                        strTmp1 += string.Format("背景色：{0}|", shrRange.Fill.BackColor.RGB.ToString());
                    }
                }
                else if (shrRange.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillPicture)
                {
                    strTmp1 = "背景填充 - 图片";
                }
                strTmp += strTmp1;
            }
            if (strProp.Contains("是否隐藏背景图形"))
            {
                bool blRes = false;
                // Background graphics count as hidden when either the slide or its layout does not
                // display master shapes.
                if (objSlide.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoFalse ||
                    objSlide.CustomLayout.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoFalse)
                {
                    blRes = true;
                }
                strTmp += string.Format("是否隐藏背景图形：{0}|", blRes.ToString());
            }
            // Trim('|') removes the trailing separators that several branches leave behind.
            return strTmp.Trim('|');
        }
        #endregion

    }
}
