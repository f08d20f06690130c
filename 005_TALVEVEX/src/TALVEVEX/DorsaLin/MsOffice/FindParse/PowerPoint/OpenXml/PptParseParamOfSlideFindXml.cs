/*
 * Answers one grading query about a PowerPoint answer file by reading its Open XML package and
 * returning a KsAnswerOfString whose text or error is built from slide content. GetKsAnswer takes
 * the query kind from OpvbKey.PropKey, opens the file read-only and finds slides through the
 * SlideIdList and relationship ids. It then branches per kind: bullet types on slides or masters,
 * SmartArt links, column counts, outline and fill colours, shape alignment, picture flags and alt
 * text. Colour queries share one path: GetTextBody picks the text body, explicit fills are read
 * from it, ReadMasterSolidFillOfSlide falls back through the matching layout and the master text
 * styles, and GetSolidFillText with TestPPTContentChange_xml turns the fill into text. Inherited
 * settings such as Define1, Define2, Define3, Find, SlideNum and TextFrame steer every branch and
 * must be set before the call.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// Grading query handler for slide-level PowerPoint checks built on the Open XML SDK; it
    /// declares no fields besides the logger and reads every query setting from its base class.
    /// </summary>
    public class PptParseParamOfSlideFindXml : AbstractPptParseParamOfSlideFind
    {
        /// <summary>
        /// Logger tagged with the class name; here it writes only debug messages for an empty path
        /// and for slide numbers above the slide count.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfSlideFindXml");
        /// <summary>
        /// Throws for an empty path, returns a separate error answer with ErrInfo for an
        /// unsupported kind or a slide number that is too high, and otherwise returns ksAnswer; a
        /// kind that finds nothing returns ksAnswer with only the fields its branch set, which may
        /// be none.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // obj is expected to carry the answer file path; anything that is not a string becomes
            // null and falls into the empty-path case.
            string tFilePath = obj as string;
            if (string.IsNullOrEmpty(tFilePath))
            {
                log.Debug("考生目标文件为空");
                // An empty path counts as a bad grading parameter and is thrown instead of being
                // reported through ErrInfo, so callers must be ready to catch
                // IllegalMarkParamException.
                throw new IllegalMarkParamException("PptParseParamOfSlideFindXml", "目标文件为空！");
            }
           // Starting value, so the kind is defined even when parsing fails.
           PptSlideFindEnum findEnum = PptSlideFindEnum.NotSupport;
            try
            {
                // Enum.Parse with ignoreCase true accepts any casing of a PptSlideFindEnum member
                // name; an unknown name or a null PropKey throws, and the catch maps both to
                // NotSupport.
                findEnum = (PptSlideFindEnum)Enum.Parse(typeof(PptSlideFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                findEnum = PptSlideFindEnum.NotSupport;
            }
            // Separate object for early error returns, so they never carry text already written
            // into ksAnswer.
            KsAnswerOfString resultError = new KsAnswerOfString();
            if (findEnum == PptSlideFindEnum.NotSupport)
            {
                resultError.ErrInfo = "不支持的属性类型！";
                return resultError;
            }
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            // Opened with isEditable false, so the file is only read; the using block disposes the
            // package on every return path, including the early returns inside it.
            using (PresentationDocument presDoc = PresentationDocument.Open(tFilePath, false))
            {
                PresentationPart presPart = presDoc.PresentationPart;
                // With no presentation part or no SlideIdList every branch is skipped and ksAnswer
                // comes back with no text set.
                if (presPart != null && presPart.Presentation != null)
                {
                    SlidePart slidePart = null;
                    Presentation pres = presPart.Presentation;
                    if (pres.SlideIdList != null)
                    {
                        // Slide order comes from the SlideIdList children; slide number n maps to
                        // child n-1, whose relationship id leads to the SlidePart.
                        OpenXmlElementList slideIds = pres.SlideIdList.ChildElements;
                        // The two bullet kinds take several slide numbers from Define1; every
                        // other kind works on the single inherited SlideNum in the else branch.
                        if (findEnum == PptSlideFindEnum.SlidesFindTextCharactorWithBulletPic || findEnum == PptSlideFindEnum.SlideMasterFindTextCharactorWithBulletPic)
                        {
                            /*获取幻灯片页码*/
                            string[] arr = Define1.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            string relId = "";
                            // Define1 lists 1-based slide numbers separated by '|', e.g. "1|3"
                            // gives ["1","3"] and a maximum of 3; Define1 must yield at least one
                            // integer, since Max throws on an empty array and Convert.ToInt32
                            // throws on non-numeric text.
                            int SlideNum=arr.Max(s => Convert.ToInt32(s));
                            // Only the largest requested number is compared with the slide count;
                            // with 2 slides, "1|3" is rejected here before any slide is read.
                            if (SlideNum > slideIds.Count)
                            {
                                resultError.ErrInfo = $"SlideNum个数'{SlideNum}'大于考生作答幻灯片数量'{ slideIds.Count.ToString()}'。";
                                log.Debug(resultError.ErrInfo);
                                return resultError;
                            }
                            // Reset to empty so the per-slide segments below can be appended with
                            // +=.
                            ksAnswer.KsAnswerTxt = "";

                            if (findEnum == PptSlideFindEnum.SlidesFindTextCharactorWithBulletPic)
                            {
                                foreach (var item in arr)
                                {
                                    // item is a 1-based slide number from Define1, turned into a
                                    // list index.
                                    relId = (slideIds[Convert.ToInt32(item) - 1] as SlideId).RelationshipId;
                                    slidePart = (SlidePart)presPart.GetPartById(relId);
                                    int TextFrame = slidePart.Slide.Descendants<TextBody>().Count();//相当token数组的长度
                                    var textBodies = slidePart.Slide.Descendants<TextBody>();
                                    // Distinct bullet element names found on this slide, compared
                                    // ignoring case; the list starts empty for every slide.
                                    List<string> lstAddStr = new List<string>();
                                    foreach (TextBody tTexBody in slidePart.Slide.Descendants<TextBody>())
                                    {
                                        if (tTexBody.Descendants<A.Paragraph>() != null)
                                        {
                                            // Placeholder type text of the shape owning this text
                                            // body: "" when the shape has no placeholder, "OBJ"
                                            // when the placeholder has no type, otherwise its type
                                            // uppercased, e.g. "BODY" or "TITLE".
                                            PlaceholderShape tPh = tTexBody.Parent.Descendants<PlaceholderShape>().FirstOrDefault();
                                            string tSlideType = tPh == null ? "" : (tPh.Type != null ? tPh.Type.ToString() : "obj").ToUpper();
                                            // Define2 must appear inside that placeholder type
                                            // text; since the test is Contains, "TITLE" also
                                            // matches a "CTRTITLE" placeholder, and an empty
                                            // Define2 matches every text body.
                                            string tSlideBodyType = Define2.ToUpper();
                                            // Define3 has the form "Level:n" with n 1-based, while
                                            // a paragraph's lvl attribute is 0-based, so 1 is
                                            // subtracted: "Level:2" gives "1". "Level:0" gives
                                            // "-1", which the test below treats as any level.
                                            string tSlideBodyLevel = (Convert.ToInt32(Define3.ToUpper().Replace("LEVEL:", "")) - 1).ToString();
                                            foreach (A.Paragraph paragraph in tTexBody.Descendants<A.Paragraph>())
                                            {
                                                string tParagraLevel = paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.Level != null ? paragraph.ParagraphProperties.Level.ToString() : "-1";
                                                // A paragraph qualifies when its text contains Find
                                                // ignoring case, its placeholder type contains
                                                // Define2, and its level text is contained in the
                                                // wanted level or the wanted level is negative; with
                                                // "Level:1" the wanted text is "0", so a paragraph
                                                // without lvl ("-1") does not qualify.
                                                if (paragraph.InnerText.ToUpper().Contains(Find.ToUpper()) && tSlideType.Contains(tSlideBodyType) && (tSlideBodyLevel.Contains(tParagraLevel) || Convert.ToInt32(tSlideBodyLevel) < 0))
                                                {
                                                    var LatinFont = paragraph.Descendants<A.LatinFont>();
                                                    string BuletsType = "";
                                                    // Bullet kinds are tried in a fixed order, picture,
                                                    // then character, then none, and only the first
                                                    // found is kept; LocalName gives the DrawingML
                                                    // element name, buBlip, buChar or buNone.
                                                    if (paragraph.Descendants<A.PictureBullet>().FirstOrDefault() != null)
                                                    {
                                                        BuletsType = paragraph.Descendants<A.PictureBullet>().FirstOrDefault().LocalName;
                                                    }
                                                    else if (paragraph.Descendants<A.CharacterBullet>().FirstOrDefault() != null)
                                                    {
                                                        BuletsType = paragraph.Descendants<A.CharacterBullet>().FirstOrDefault().LocalName;//这里输AutoNumberedBullet找不到
                                                    }
                                                    else if (paragraph.Descendants<A.NoBullet>().FirstOrDefault() != null)
                                                    {
                                                        BuletsType = paragraph.Descendants<A.NoBullet>().FirstOrDefault().LocalName;
                                                    }
                                                    // Paragraphs with no bullet element add nothing, and
                                                    // a repeated name is kept once.
                                                    if (BuletsType != "" && !lstAddStr.Contains(BuletsType, StringComparer.OrdinalIgnoreCase))
                                                    {
                                                        lstAddStr.Add(BuletsType);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Each slide adds one '|'-terminated segment: its names joined
                                    // by ';' in the order found, or "无" when none matched. For
                                    // Define1 "1|3" with buChar and buNone on slide 1 and nothing
                                    // on slide 3, the text ends as "buChar;buNone|无" after the
                                    // final trim.
                                    if (lstAddStr.Count > 0)
                                    {
                                        foreach (var item1 in lstAddStr)
                                        {
                                            ksAnswer.KsAnswerTxt += item1 + ";";//||此标注文本更改要改点1处一块改
                                        }
                                        // Trim(';') strips only the separator after the last name;
                                        // earlier segments end in '|' and are left as they are.
                                        ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(';') + "|";
                                    }
                                    else
                                    {
                                        ksAnswer.KsAnswerTxt += "无" + "|";
                                    }

                                }//end foreach
                                // Drops the last '|' so there is one segment per slide number in
                                // Define1.
                                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim('|');
                                // The description echoes the query inputs so a grader can see
                                // which slides, placeholder type, level and text were checked.
                                ksAnswer.KsAnswerDescription = $"幻灯片:{Define1}|Type:{Define2}|{Define3}|{Find}项目符号";
                            }
                            else if (findEnum == PptSlideFindEnum.SlideMasterFindTextCharactorWithBulletPic)
                            {
                                foreach (var item in arr)
                                {
                                    // In the master branch Define2 is matched against text style
                                    // names such as titleStyle, bodyStyle or otherStyle, and the
                                    // level stays 1-based because master levels are named lvl1pPr
                                    // to lvl9pPr; extra spaces around the number are trimmed.
                                    string tSlideBodyType = Define2.ToUpper();
                                    string tSlideBodyLevel = Define3.ToUpper().Replace("LEVEL:", "").Trim();//参数会多空格
                                    List<string> lstAddStr = new List<string>();
                                    // Each slide contributes exactly one value, "无" unless a
                                    // matching level entry holds a bullet element.
                                    string tAddStr = "无";
                                    // The slide number picks a slide, and the master behind its
                                    // layout supplies the text styles; the earlier maximum test
                                    // keeps the number within the slide count.
                                    var tMaster = GetMaster(pres, presPart, Convert.ToInt32(item));
                                    var textStyle = tMaster.Descendants<TextStyles>().FirstOrDefault();
                                    for (int i = 0; i < textStyle.Count(); i++)
                                    {
                                        // Every style child whose name contains Define2 is
                                        // searched; in each, the first entry whose name contains
                                        // "lvl" plus the level gives the bullet kind in the same
                                        // picture, character, none order, and the inner loop stops
                                        // there.
                                        if (textStyle.ElementAt(i).LocalName.ToUpper().Contains(tSlideBodyType))
                                        {
                                            for (int ii = 0; ii < textStyle.ElementAt(i).Count(); ii++)
                                            {
                                                if (textStyle.ElementAt(i).ElementAt(ii).LocalName.Contains(string.Format("lvl{0}", tSlideBodyLevel)))
                                                {
                                                    if (textStyle.ElementAt(i).ElementAt(ii).Descendants<A.PictureBullet>().FirstOrDefault() != null)
                                                    {
                                                        tAddStr = textStyle.ElementAt(i).ElementAt(ii).Descendants<A.PictureBullet>().FirstOrDefault().LocalName;
                                                    }
                                                    else if (textStyle.ElementAt(i).ElementAt(ii).Descendants<A.CharacterBullet>().FirstOrDefault() != null)
                                                    {
                                                        tAddStr = textStyle.ElementAt(i).ElementAt(ii).Descendants<A.CharacterBullet>().FirstOrDefault().LocalName;//这里输AutoNumberedBullet找不到
                                                    }
                                                    else if (textStyle.ElementAt(i).ElementAt(ii).Descendants<A.NoBullet>().FirstOrDefault() != null)
                                                    {
                                                        tAddStr = textStyle.ElementAt(i).ElementAt(ii).Descendants<A.NoBullet>().FirstOrDefault().LocalName;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }


                                    if (!lstAddStr.Contains(tAddStr, StringComparer.OrdinalIgnoreCase))
                                    {
                                        lstAddStr.Add(tAddStr);
                                    }
                                    // This slide's single value is appended and ended with '|';
                                    // the final trim removes the last separator, so two slides
                                    // give e.g. "buChar|无".
                                    foreach (var item1 in lstAddStr)
                                    {
                                        ksAnswer.KsAnswerTxt += item1 + ";";//||此标注文本更改要改点1处一块改
                                    }
                                    ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim(';') + "|";
                                }
                                ksAnswer.KsAnswerTxt = ksAnswer.KsAnswerTxt.Trim('|');
                                // The description for master bullets names the slides, style type
                                // and level checked.
                                ksAnswer.KsAnswerDescription = $"{Define1}幻灯片母版中|Type:{Define2}|层级：({Define3})|的项目符号";
                            }

                        }
                        else
                        {
                            // Here SlideNum is the inherited value, one slide per query; a value
                            // above the slide count is reported as an error answer.
                            if (SlideNum > slideIds.Count)
                            {
                                resultError.ErrInfo = "SlideNum个数'" + SlideNum + "'大于考生作答幻灯片数量'" + slideIds.Count.ToString() + "'。";
                                log.Debug(resultError.ErrInfo);
                                return resultError;
                            }

                            // Resolves the single target slide shared by all remaining kinds.
                            string relationshipId = (slideIds[this.SlideNum - 1] as SlideId).RelationshipId;
                            slidePart = (SlidePart)presPart.GetPartById(relationshipId);
                            if (findEnum == PptSlideFindEnum.SmartArtHyperlinkAddress)
                            {
                                // Only the first SmartArt data part of the slide is searched; with
                                // none, the point list is empty and no link is returned.
                                var tDataPart = slidePart.DiagramDataParts.FirstOrDefault();
                                var tT = tDataPart != null ? tDataPart.DataModelRoot.Descendants<D.Point>().ToList() : new List<D.Point>();
                                foreach (var item in tT)
                                {
                                    // A data point's text is the concatenation of all its a:t
                                    // runs, so Find may span runs; the match below is
                                    // case-sensitive.
                                    var tT1 = item.Descendants<A.Text>().ToList();
                                    var tStr1 = string.Empty;
                                    foreach (var item1 in tT1)
                                    {
                                        tStr1 += item1.InnerText;
                                    }
                                    // Blank point texts are skipped before the Contains test.
                                    if (!string.IsNullOrWhiteSpace(tStr1) && tStr1.Contains(Find))
                                    {
                                        var tLink = item.Descendants<A.HyperlinkOnClick>().FirstOrDefault();
                                        if (tLink != null)
                                        {
                                            // A click hyperlink is reported by its action
                                            // attribute when present, otherwise by the URI of the
                                            // data part's hyperlink relationship with the same id;
                                            // the first matching point that has a link ends the
                                            // query.
                                            ksAnswer.KsAnswerTxt = tLink.Action != null ? tLink.Action.Value : tDataPart.HyperlinkRelationships.FirstOrDefault(r => r.Id == tLink.Id?.Value)?.Uri.ToString();
                                            return ksAnswer;
                                        }
                                    }
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.ParagraphColumnCount)
                            {
                                // Only shapes in the slide's shape tree are scanned, in document
                                // order, and the first text body whose text contains Find decides
                                // the answer.
                                var tShapTree = slidePart.Slide.CommonSlideData.ShapeTree;
                                foreach (var item in tShapTree.Descendants<Shape>())
                                {
                                    foreach (TextBody textBody in item.Descendants<TextBody>())
                                    {
                                        if (textBody.InnerText.Contains(Find))
                                        {
                                            // numCol is left out when the body uses one column, so
                                            // "1" is reported in that case.
                                            ksAnswer.KsAnswerTxt = textBody.BodyProperties.ColumnCount != null ? textBody.BodyProperties.ColumnCount.ToString() : "1";
                                            return ksAnswer;
                                        }
                                    }
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.OutLineSolidThemeColor)
                            {
                                // level and errInfo are filled by GetTextBody; level then drives
                                // the layout and master lookup.
                                string level = "";
                                string errInfo = "";
                                TextBody pptTextBody = null;
                                // Inherited TextFrame selects the body: -1 means a search by the
                                // Define1 placeholder types and Find, a positive value is a
                                // 1-based index; level receives the matched paragraph's lvl text
                                // or stays empty.
                                pptTextBody = GetTextBody(slidePart, TextFrame, Define1, Find, ref level, ref errInfo);
                                if (pptTextBody != null)
                                {
                                    string solidFillText = "false";

                                    if (pptTextBody.Descendants<A.SolidFill>() != null)
                                    {
                                        // The first a:ln in the body holds the text outline; a
                                        // solid or no-fill child there shows the outline was set
                                        // on the slide itself.
                                        A.Outline tOutline = pptTextBody.Descendants<A.Outline>().FirstOrDefault();
                                        A.SolidFill tSolidFill = null;
                                        A.NoFill tNoFill = null;
                                        if (tOutline != null) { tSolidFill = tOutline.Descendants<A.SolidFill>().FirstOrDefault(); tNoFill = tOutline.Descendants<A.NoFill>().FirstOrDefault(); }
                                        // With no outline or an outline holding neither fill, the
                                        // colour is inherited, so it is read from the matching
                                        // layout and master with fillType 1 for outlines; an
                                        // explicit no-fill leaves tSolidFill null and yields
                                        // "false".
                                        if (tSolidFill == null && tNoFill == null)
                                        {
                                            tSolidFill = ReadMasterSolidFillOfSlide(pres, presPart, slidePart, SlideNum, pptTextBody, level, 1); ;
                                        }
                                        // A null fill gives "false", which selects the "not set"
                                        // description below.
                                        solidFillText = GetSolidFillText(tSolidFill, presPart);
                                    }
                                    ksAnswer.KsAnswerTxt = solidFillText;
                                    if (solidFillText == "false")
                                    {
                                        // Descriptions embed SlideNum, TextFrame and Find, worded
                                        // differently for an unset and a set outline.
                                        ksAnswer.KsAnswerDescription = $"未设置过第{SlideNum}张幻灯片(TextFrame={TextFrame}|Find='{Find}')的文本轮廓";
                                    }
                                    else
                                    {
                                        ksAnswer.KsAnswerDescription = $"第{SlideNum}张幻灯片(TextFrame={TextFrame}|Find='{Find}')的文本轮廓";
                                    }
                                }
                                else
                                {
                                    ksAnswer.ErrInfo = errInfo;
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.IsOutLineSolidOfMasterAndSlide)
                            {
                                string level = "";
                                string errInfo = "";
                                TextBody pptTextBody = null;
                                pptTextBody = GetTextBody(slidePart, TextFrame, Define1, Find, ref level, ref errInfo);
                                if (pptTextBody != null)
                                {
                                    string slideBLineColor = "false";
                                    string masterBlineColor = "false";
                                    if (pptTextBody.Descendants<A.SolidFill>() != null)
                                    {
                                        A.Outline tOutline = pptTextBody.Descendants<A.Outline>().FirstOrDefault();
                                        A.SolidFill tSolidFill = null;
                                        A.SolidFill tMasterSFill = null;
                                        A.NoFill tNoFill = null;
                                        if (tOutline != null) { tSolidFill = tOutline.Descendants<A.SolidFill>().FirstOrDefault(); tNoFill = tOutline.Descendants<A.NoFill>().FirstOrDefault(); }
                                        // Both sides are computed: the slide's explicit outline
                                        // fill and the one inherited from layout or master.
                                        tMasterSFill = ReadMasterSolidFillOfSlide(pres, presPart, slidePart, SlideNum, pptTextBody, level, 1);
                                        slideBLineColor = GetSolidFillText(tSolidFill, presPart);
                                        masterBlineColor = GetSolidFillText(tMasterSFill, presPart);
                                        // A slide without an explicit outline colour takes the
                                        // master value, so both sides then compare equal unless
                                        // the master has none.
                                        if (tSolidFill == null && tNoFill == null)
                                        {
                                            slideBLineColor = masterBlineColor;
                                        }
                                        // Absent colours get a different label per side, so
                                        // isEqual is True only when both sides resolve to the same
                                        // colour text; two absent colours give False.
                                        if (slideBLineColor == "false") { slideBLineColor = "文本轮廓：无"; }
                                        if (masterBlineColor == "false") { masterBlineColor = "母版轮廓：无"; }
                                        bool isEqual = (slideBLineColor == masterBlineColor);
                                        // bool.ToString yields "True" or "False", so the text
                                        // reads like "True|幻灯片：...|母版：...".
                                        ksAnswer.KsAnswerTxt = $"{isEqual.ToString()}|幻灯片：{slideBLineColor}|母版：{masterBlineColor}";
                                        ksAnswer.KsAnswerDescription = $"文字轮廓与母版的文本轮廓是否一致 SlideNum={SlideNum}|查找文本Find='{Find}'|Type:{Define1}";
                                    }
                                }
                                else
                                {
                                    ksAnswer.ErrInfo = errInfo;
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.FillSolidColor)
                            {
                                string level = "";
                                string errInfo = "";
                                TextBody pptTextBody = null;
                                pptTextBody = GetTextBody(slidePart, TextFrame, Define1, Find, ref level, ref errInfo);
                                if (pptTextBody != null)
                                {
                                    string solidFillText = "false";
                                    if (pptTextBody.Descendants<A.SolidFill>() != null)
                                    {
                                        A.SolidFill tSolidFill = null;
                                        // Fills under a:ln belong to the outline, so the first
                                        // solid fill with any other parent is taken as the text
                                        // fill.
                                        foreach (A.SolidFill tSolidFillTemp in pptTextBody.Descendants<A.SolidFill>())
                                        {
                                            if (tSolidFillTemp != null && tSolidFillTemp.Parent.LocalName != "ln")
                                            {
                                                tSolidFill = tSolidFillTemp;
                                                break;
                                            }
                                        }
                                        // Without an explicit solid fill, an explicit no-fill
                                        // outside the outline means the text fill was removed;
                                        // only when neither exists is the inherited fill read with
                                        // fillType 0.
                                        if (tSolidFill == null)
                                        {
                                            A.NoFill tNoFill = null;
                                            foreach (A.NoFill tNoFillTemp in pptTextBody.Descendants<A.NoFill>())
                                            {
                                                if (tNoFillTemp != null && tNoFillTemp.Parent.LocalName != "ln")
                                                {
                                                    tNoFill = tNoFillTemp;
                                                    break;
                                                }
                                            }
                                            if (tNoFill == null)
                                            {
                                                tSolidFill = ReadMasterSolidFillOfSlide(pres, presPart, slidePart, SlideNum, pptTextBody, level, 0);
                                            }
                                        }
                                        solidFillText = GetSolidFillText(tSolidFill, presPart);
                                    }
                                    ksAnswer.KsAnswerTxt = solidFillText;
                                    if (solidFillText == "false")
                                    {
                                        // Same description pattern as the outline query, for the
                                        // text fill.
                                        ksAnswer.KsAnswerDescription = $"未设置过第{SlideNum}张幻灯片(TextFrame={TextFrame}|Find='{Find}')的文本填充";
                                    }
                                    else
                                    {
                                        ksAnswer.KsAnswerDescription = $"第{SlideNum}张幻灯片(TextFrame={TextFrame}|Find='{Find}')的文本填充";
                                    }
                                }
                                else
                                {
                                    ksAnswer.ErrInfo = errInfo;
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.IsFillSolidOfMasterAndSlide)
                            {
                                string level = "";
                                string errInfo = "";
                                TextBody pptTextBody = null;
                                pptTextBody = GetTextBody(slidePart, TextFrame, Define1, Find, ref level, ref errInfo);
                                if (pptTextBody != null)
                                {
                                    string solidFillText = "false";
                                    string masterFillText = "false";
                                    if (pptTextBody.Descendants<A.SolidFill>() != null)
                                    {
                                        A.SolidFill tSolidFill = null;
                                        A.SolidFill tSolidFillMaster = null;
                                        foreach (A.SolidFill tSolidFillTemp in pptTextBody.Descendants<A.SolidFill>())
                                        {
                                            if (tSolidFillTemp != null && tSolidFillTemp.Parent.LocalName != "ln")
                                            {
                                                tSolidFill = tSolidFillTemp;
                                                break;
                                            }
                                        }
                                        // The inherited fill is read up front so it can be both
                                        // reported and substituted when the slide sets no fill of
                                        // its own.
                                        tSolidFillMaster = ReadMasterSolidFillOfSlide(pres, presPart, slidePart, SlideNum, pptTextBody, level, 0);
                                        solidFillText = GetSolidFillText(tSolidFill, presPart);
                                        masterFillText = GetSolidFillText(tSolidFillMaster, presPart);
                                        // An explicit no-fill keeps the slide side as "false";
                                        // without one the slide takes the master text.
                                        if (tSolidFill == null)
                                        {
                                            A.NoFill tNoFill = null;
                                            foreach (A.NoFill tNoFillTemp in pptTextBody.Descendants<A.NoFill>())
                                            {
                                                if (tNoFillTemp != null && tNoFillTemp.Parent.LocalName != "ln")
                                                {
                                                    tNoFill = tNoFillTemp;
                                                    break;
                                                }
                                            }
                                            if (tNoFill == null)
                                            {
                                                solidFillText = masterFillText;
                                            }
                                        }
                                        // As in the outline comparison, absent fills get
                                        // side-specific labels, so two absent fills compare
                                        // unequal.
                                        if (solidFillText == "false") { solidFillText = "文本填充：无"; }
                                        if (masterFillText == "false") { masterFillText = "母版填充：无"; }
                                        bool isEqual = (solidFillText == masterFillText);
                                        ksAnswer.KsAnswerTxt = $"{isEqual.ToString()}|幻灯片：{solidFillText}|母版：{masterFillText}";
                                        ksAnswer.KsAnswerDescription = $"文字与母版的文本填充是否一致 SlideNum={SlideNum}|查找文本Find='{Find}'|Type:{Define1}";
                                    }
                                }
                                else
                                {
                                    ksAnswer.ErrInfo = errInfo;
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.SlideAlignment)
                            {
                                int TextFrame = slidePart.Slide.Descendants<TextBody>().Count();//相当token数组的长度
                                ksAnswer.KsAnswerTxt = "true";
                                // Define1 lists shape texts separated by "####"; an empty Define1
                                // means every shape on the slide.
                                string[] tDefine = Define1.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries);//考生
                                int n = 0;
                                // An empty Define1 splits to an empty tDefine, so n comes from the
                                // shape count instead.
                                if (Define1 == "")
                                {
                                    n = slidePart.Slide.Descendants<Shape>().Count();
                                }
                                else
                                {
                                    n = tDefine.Count();
                                }
                                // Parallel lists of x offset, y offset, width and height in EMUs,
                                // one entry per selected shape in document order, not in Define1
                                // order.
                                List<long> f8posx = new List<long>();
                                List<long> f8posy = new List<long>();
                                List<long> f8extx = new List<long>();
                                List<long> f8exty = new List<long>();
                                // Slide width and height from the presentation, the reference for
                                // the edge and centre checks.
                                long presx = presPart.Presentation.SlideSize.Cx;
                                long presy = presPart.Presentation.SlideSize.Cy;
                                foreach (Shape tTempShape in slidePart.Slide.Descendants<Shape>())
                                {
                                    long posx = -1;
                                    long posy = -1;
                                    long extx = -1;
                                    long exty = -1;
                                    if (tTempShape.Descendants<A.Paragraph>() != null)
                                    {
                                        for (int j = 0; j < n; j++)
                                        {
                                            // A shape is selected when Define1 is empty or its
                                            // first paragraph's text contains any listed text,
                                            // ignoring case; only shapes with an a:off are
                                            // recorded, and the break records each shape at most
                                            // once.
                                            if (Define1 == "" || tTempShape.Descendants<A.Paragraph>().FirstOrDefault().InnerText.ToUpper().Contains(tDefine[j].ToUpper()))
                                            {
                                                if (tTempShape.Descendants<A.Offset>().FirstOrDefault() != null)
                                                {
                                                    // Position and size come from the first a:off and
                                                    // a:ext found under the shape.
                                                    posx = (long)tTempShape.Descendants<A.Offset>().FirstOrDefault().X;
                                                    posy = (long)tTempShape.Descendants<A.Offset>().FirstOrDefault().Y;
                                                    extx = (long)tTempShape.Descendants<A.Extents>().FirstOrDefault().Cx;
                                                    exty = (long)tTempShape.Descendants<A.Extents>().FirstOrDefault().Cy;
                                                    f8posx.Add(posx);
                                                    f8posy.Add(posy);
                                                    f8extx.Add(extx);
                                                    f8exty.Add(exty);
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }
                                // Fewer recorded shapes than listed texts means some text was not
                                // found, so the answer is "false" and the description lists the
                                // texts, e.g. "A####B" becomes "形状文本：A;形状文本：B"; past this point
                                // the lists hold at least as many entries as tDefine.
                                if (Define1 != "" && tDefine.Count() > f8posx.Count())
                                {
                                    ksAnswer.KsAnswerTxt = "false";
                                    ksAnswer.KsAnswerDescription = "形状文本：" + Define1.Replace("####", ";形状文本：");
                                    return ksAnswer;
                                }
                                // num counts matches for the unnamed top-align and
                                // horizontal-distribution checks and is reported as num + 1 at the
                                // end.
                                int num = 0;
                                switch (Find)
                                {
                                    case "顶端对齐":
                                        // For each y the loop counts other shapes with the same y,
                                        // and num grows by one whenever that count beats it. For y
                                        // 100, 100, 100, 200: i=0 finds 2 so num=1, i=1 finds 2 so
                                        // num=2, i=2 finds 2, not above 2, i=3 finds 0; the answer
                                        // is "3".
                                        if (Define1 == "")
                                        {
                                            for (int i = 0; i < f8posy.Count(); i++)
                                            {
                                                int sameCount = 0;
                                                long current = f8posy[i];
                                                for (int j = 0; j < f8posy.Count(); j++)
                                                {
                                                    if (i != j && current == f8posy[j])
                                                    {
                                                        sameCount += 1;
                                                    }
                                                }
                                                if (sameCount > num) { num += 1; }
                                            }
                                        }
                                        else
                                        {
                                            // With named shapes every recorded y must equal the
                                            // first one; one difference sets "false".
                                            for (int i = 0; i < tDefine.Count(); i++)
                                            {
                                                if (f8posy[0] != f8posy[i]) { ksAnswer.KsAnswerTxt = "false"; break; }
                                            }
                                        }
                                        break;
                                    case "横向分布":
                                        // Sorting by x, with widths moved along, makes each gap
                                        // the distance from a shape's right edge to the next
                                        // shape's left edge.
                                        ListSort(ref f8posx, ref f8extx);
                                        if (Define1 == "")
                                        {
                                            // Gaps run between neighbours in sorted order. For x
                                            // 0, 200, 400 with widths 100, both gaps are 100: i=1
                                            // finds one equal gap so num=1, i=2 finds one, not
                                            // above 1; the answer is "2". The gaps are long
                                            // values, so the 0.5 tolerance accepts only equal
                                            // gaps.
                                            for (int i = 1; i < f8posx.Count(); i++)
                                            {
                                                int sameCount = 0;
                                                long current = f8posx[i] - (f8posx[i - 1] + f8extx[i - 1]);
                                                for (int j = 1; j < f8posx.Count(); j++)
                                                {
                                                    long v = f8posx[j] - (f8posx[j - 1] + f8extx[j - 1]);
                                                    if (i != j && Math.Abs(current - v) <= 0.5)
                                                    {
                                                        sameCount += 1;
                                                    }
                                                }
                                                if (sameCount > num) { num += 1; }
                                            }
                                        }
                                        else
                                        {
                                            // For named shapes the first gap is the reference and
                                            // each later gap up to n must match it, otherwise
                                            // "false".
                                            long current = f8posx[1] - (f8posx[0] + f8extx[0]);
                                            for (int i = 2; i < n; i++)
                                            {
                                                long v = f8posx[i] - (f8posx[i - 1] + f8extx[i - 1]);
                                                if (Math.Abs(current - v) > 0.5) { ksAnswer.KsAnswerTxt = "false"; break; }
                                            }
                                        }//横坐标
                                        break;
                                    case "左对齐":
                                        // Left, centre, right and middle checks replace the answer
                                        // with one "true|" or "false|" per recorded shape, in
                                        // document order, keeping the trailing '|'.
                                        ksAnswer.KsAnswerTxt = "";
                                        for (int i = 0; i < f8posx.Count(); i++)
                                        {
                                            // Left aligned means an x offset of exactly 0.
                                            if (f8posx[i] != 0)
                                            {
                                                ksAnswer.KsAnswerTxt += "false|";
                                            }
                                            else
                                            {
                                                ksAnswer.KsAnswerTxt += "true|";
                                            }
                                        }
                                        break;
                                    case "左中居中":
                                        ksAnswer.KsAnswerTxt = "";
                                        for (int i = 0; i < f8posx.Count; i++)
                                        {
                                            // A shape is horizontally centred when x equals half
                                            // the free width, using integer division: slide width
                                            // 9144000 and shape width 3000000 need x = 3072000.
                                            if (Math.Abs((presx - f8extx[i]) / 2 - f8posx[i]) > 0.5)
                                            {
                                                ksAnswer.KsAnswerTxt += "false|";
                                            }
                                            else
                                            {
                                                ksAnswer.KsAnswerTxt += "true|";
                                            }
                                        }
                                        break;
                                    case "右对齐":
                                        ksAnswer.KsAnswerTxt = "";
                                        for (int i = 0; i < f8posx.Count(); i++)
                                        {
                                            // Right aligned means the right edge, x plus width,
                                            // equals the slide width exactly.
                                            if (f8extx[i] + f8posx[i] != presx)
                                            {
                                                ksAnswer.KsAnswerTxt += "false|";
                                            }
                                            else
                                            {
                                                ksAnswer.KsAnswerTxt += "true|";
                                            }
                                        }
                                        break;
                                    case "上下居中":
                                        ksAnswer.KsAnswerTxt = "";
                                        for (int i = 0; i < f8posy.Count(); i++)
                                        {
                                            // Vertical centring applies the same rule to y, height
                                            // and slide height.
                                            if (Math.Abs((presy - f8exty[i]) / 2 - f8posy[i]) > 0.5)
                                            {
                                                ksAnswer.KsAnswerTxt += "false|";
                                            }
                                            else
                                            {
                                                ksAnswer.KsAnswerTxt += "true|";
                                            }
                                        }
                                        break;
                                    // Any other Find text keeps the initial "true".
                                    default:
                                        break;
                                }
                                // With no shape texts, top-align and horizontal-distribution
                                // report the count num + 1 instead of true or false.
                                if (Define1 == "" && (Find.Contains("顶端对齐") || Find.Contains("横向分布")))
                                {
                                    ksAnswer.KsAnswerTxt = (num + 1).ToString();
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.SlidePictureShapeProperties_BlackWhiteMode)
                            {
                                // Each picture with an explicit bwMode on its shape properties
                                // adds that value and a ';'; pictures without one add nothing, so
                                // a slide with none yields "".
                                var tTexts = slidePart.Slide.Descendants<Picture>().Select(p => p).ToList();
                                StringBuilder sb = new StringBuilder();
                                foreach (Picture tPicture in tTexts)
                                {
                                    if (tPicture.ShapeProperties != null && tPicture.ShapeProperties.BlackWhiteMode != null)
                                    {
                                        sb.Append((tPicture.ShapeProperties.BlackWhiteMode).ToString() + ";");
                                    }
                                }
                                ksAnswer.KsAnswerTxt = sb.ToString();
                            }
                            else if (findEnum == PptSlideFindEnum.AudioImageLogo)
                            {
                                ksAnswer.KsAnswerTxt = "false";
                                var tTexts = slidePart.Slide.Descendants<Picture>().Select(p => p).ToList();
                                foreach (Picture tPicture in tTexts)
                                {
                                    // Pictures are matched by a drawing name containing Define1;
                                    // the first match whose blip has an extension list sets "true"
                                    // and ends the search, otherwise the answer stays "false".
                                    if (tPicture.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().Contains(Define1))
                                    {
                                        if (tPicture.BlipFill.Blip.Descendants<A.BlipExtensionList>().Count() > 0)//含扩展列表说明是声音图标
                                        {
                                            ksAnswer.KsAnswerTxt = "true";
                                            break;
                                        }

                                    }
                                }
                            }
                            else if (findEnum == PptSlideFindEnum.SlidePictureNvDrawing_TitleDesc)
                            {
                                // Alt text queries build the whole answer in a helper and return
                                // straight away.
                                return GetPicNvDrawingTitle(ksAnswer, slidePart);
                            }
                            else if (findEnum == PptSlideFindEnum.SlideSmartArtNvDrawing_TitleDesc)
                            {
                                return GetSmartNvDrawingTitle(ksAnswer, slidePart);
                            }
                        }
                    }
                }
            }
            // Kinds that set nothing, such as a SmartArt search without a match, arrive here with
            // ksAnswer as built so far.
            return ksAnswer;
        }

        /// <summary>
        /// Collects title and description of every non-visual drawing properties element under each
        /// picture on the slide, as "Title=...,Description=...;" entries in document order; a slide
        /// without pictures yields "".
        /// </summary>
        IKsAnswer GetPicNvDrawingTitle(KsAnswerOfString ksAns, SlidePart slidePart)
        {
            StringBuilder hpStrb = new StringBuilder();
            var pics = slidePart.Slide.Descendants<Picture>();
            foreach (Picture pic in pics)
            {
                var tTextProps = pic.Descendants<NonVisualDrawingProperties>();
                foreach (NonVisualDrawingProperties nvdp in tTextProps)
                {
                    hpStrb.Append("Title=" + (string)nvdp.Title + ",Description=" + (string)nvdp.Description + ";");
                }
            }
            ksAns.KsAnswerTxt = hpStrb.ToString();
            return ksAns;
        }

        /// <summary>
        /// Reads SmartArt alt text from the Office 2010 diagram namespace inside each diagram data
        /// part, in the same "Title=...,Description=...;" form; a slide without diagram data parts
        /// gets ErrInfo instead of text.
        /// </summary>
        IKsAnswer GetSmartNvDrawingTitle(KsAnswerOfString ksAns, SlidePart slidePart)
        {
            StringBuilder hpStrb = new StringBuilder();
            var smarts = slidePart.DiagramDataParts;
            if (smarts != null && smarts.Count() > 0)
            {
                foreach (var ddPart in smarts)
                {
                    // Data parts lacking a model root or such elements are skipped; if all are
                    // skipped the answer text is "".
                    if (ddPart.DataModelRoot != null && ddPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.Diagram.NonVisualDrawingProperties>().Count() > 0)
                    {
                        var tTextProps = ddPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.Diagram.NonVisualDrawingProperties>();
                        foreach (DocumentFormat.OpenXml.Office2010.Drawing.Diagram.NonVisualDrawingProperties nvdp in tTextProps)
                        {
                            hpStrb.Append("Title=" + (string)nvdp.Title + ",Description=" + (string)nvdp.Description + ";");
                        }
                    }
                }
                ksAns.KsAnswerTxt = hpStrb.ToString();
            }
            else
            {
                ksAns.ErrInfo = "未找到DiagramDataPart数据";
            }
            return ksAns;
        }

        /// <summary>
        /// 主题及母版颜色
        /// </summary>
        /// <param name="tTestSource"></param>
        /// <param name="presPart"></param>
        /// <param name="tTestContent"></param>
        /// <returns></returns>
        public string TestPPTContentChange_xml(string tTestSource, PresentationPart presPart, string tTestContent)
        {
            // The OS version text selects alternate names for three preset effects when it equals
            // "Win7".
            string tOSVer = System.Environment.OSVersion.ToString();
            string tChangedString = "";
            // tTestSource picks a table and tTestContent the key; a key not listed, or an unknown
            // table, yields "".
            switch (tTestSource)
            {
                // Maps a preset text effect index to its display name; "-2" carries its own text
                // for an unused or unidentifiable effect.
                case "PresetTextEffect":
                    switch (tTestContent)
                    {
                        case "-2": tChangedString = $"未使用 或 设置过了其它，其样式就测不准了"; break;
                        case "0": if (tOSVer == "Win7") tChangedString = "填充 - 淡紫，文本 2，轮廓 - 背景 2"; else tChangedString = "填充 - 茶色，文本 2，轮廓 - 背景 2"; break;
                        case "1": tChangedString = "填充 - 无，轮廓 - 强调文字颜色 2"; break;
                        case "2": tChangedString = "填充 - 白色，投影"; break;
                        case "3": tChangedString = "填充 - 白色，轮廓 - 强调文字颜色 1"; break;
                        case "4": if (tOSVer == "Win7") tChangedString = "填充 - 橙色，强调文字颜色 3，轮廓 - 文本 2"; else tChangedString = "填充 - 橄榄色，强调文字颜色 3，轮廓 - 文本 2"; break;
                        case "5": tChangedString = "填充 - 蓝色，透明强调文字颜色 1，轮廓 - 强调文字颜色 1"; break;
                        case "6": tChangedString = "填充 - 橙色，强调文字颜色 6，轮廓 - 强调文字颜色 6，发光 - 强调文字颜色 6"; break;
                        case "7": tChangedString = "填充 - 蓝色，文本，内部阴影"; break;
                        case "8": tChangedString = "填充 - 蓝色，强调文字颜色 1，内部阴影 - 强调文字颜色 1"; break;
                        case "9": tChangedString = "填充 - 橄榄色，强调文字颜色 3，轮廓 - 强调文字颜色 3，内部阴影"; break;
                        case "10": tChangedString = "填充 - 白色，渐变轮廓 - 强调文字颜色 1"; break;
                        case "11": tChangedString = "填充 - 橙色，强调文字颜色 6，渐变轮廓 - 强调文字颜色 6"; break;
                        case "12": tChangedString = "渐变填充 - 灰色，轮廓 - 灰色"; break;
                        case "13": tChangedString = "渐变填充 - 蓝色，强调文字颜色 1"; break;
                        case "14": tChangedString = "填充 - 红色，强调文字颜色 2，双轮廓 - 强调文字颜色 2"; break;
                        case "15": tChangedString = "渐变填充 - 蓝色，强调文字颜色 1，轮廓 - 白色，发光 - 强调文字颜色 2"; break;
                        case "16": tChangedString = "渐变填充 - 橙色，强调文字颜色 6，内部阴影"; break;
                        case "17": tChangedString = "渐变填充 - 黑色，轮廓 - 白色，外部阴影"; break;
                        case "18": tChangedString = "渐变填充 - 蓝色，强调文字颜色 1，轮廓 - 白色"; break;
                        case "19": tChangedString = "渐变填充 - 紫色，强调文字颜色 4，映像"; break;
                        case "20": tChangedString = "填充 - 白色，暖色粗糙棱台"; break;
                        case "21": tChangedString = "填充 - 白色，背景 1，金属棱台"; break;
                        case "22": tChangedString = "填充 - 红色，强调文字颜色 2，暖色粗糙棱台"; break;
                        case "23": tChangedString = "填充 - 橄榄色，强调文字颜色 3，粉状棱台"; break;
                        case "24": tChangedString = "填充 - 蓝色，强调文字颜色 1，塑料棱台，映像"; break;
                        case "25": tChangedString = "填充 - 水绿色，透明强调文字颜色 5，浅色棱台"; break;
                        case "26": tChangedString = "填充 - 橙色，强调文字颜色 6，暖色粗糙棱台"; break;
                        case "27": if (tOSVer == "Win7") tChangedString = "填充 - 褐色，强调文字颜色 2，粗糙棱台"; else tChangedString = "填充 - 红色，强调文字颜色 2，粗糙棱台"; break;
                        case "28": tChangedString = "填充 - 紫色，强调文字颜色 4，外部阴影 - 强调文字颜色 4，软边缘棱台"; break;
                        case "29": tChangedString = "填充 - 蓝色，强调文字颜色 1，金属棱台，映像"; break;
                    }
                    break;
                // Maps a lowercase scheme colour name, long or short form, to its display name,
                // e.g. "accent1" to "强调文字颜色 1".
                case "ThemeColorName1":
                    switch (tTestContent)
                    {
                        case "none": tChangedString = "无"; break;
                        case "accent1": tChangedString = "强调文字颜色 1"; break;
                        case "accent2": tChangedString = "强调文字颜色 2"; break;
                        case "accent3": tChangedString = "强调文字颜色 3"; break;
                        case "accent4": tChangedString = "强调文字颜色 4"; break;
                        case "accent5": tChangedString = "强调文字颜色 5"; break;
                        case "accent6": tChangedString = "强调文字颜色 6"; break;
                        case "background1": tChangedString = "背景 1"; break;
                        case "bg1": tChangedString = "背景 1"; break;
                        case "background2": tChangedString = "背景 2"; break;
                        case "bg2": tChangedString = "背景 2"; break;
                        case "hyperlink": tChangedString = "超链接颜色"; break;
                        case "followedHyperlink": tChangedString = "已访问的超链接颜色"; break;
                        case "dark1": tChangedString = "深色主色 1"; break;
                        case "dk1": tChangedString = "深色主色 1"; break;
                        case "dark2": tChangedString = "深色主色 2"; break;
                        case "dk2": tChangedString = "深色主色 2"; break;
                        case "light1": tChangedString = "浅色主色 1"; break;
                        case "lt1": tChangedString = "浅色主色 1"; break;
                        case "light2": tChangedString = "浅色主色 2"; break;
                        case "lt2": tChangedString = "浅色主色 2"; break;
                        case "text1": tChangedString = "文字 1"; break;
                        case "tx1": tChangedString = "文字 1"; break;
                        case "text2": tChangedString = "文字 2"; break;
                        case "tx2": tChangedString = "文字 2"; break;
                    }
                    break;
                case "SchemeColorName2":
                    // The table depends on the theme name of the first slide master, so one index
                    // gives different colour names under different themes; other themes fall back
                    // to column labels.
                    switch (presPart.SlideMasterParts.FirstOrDefault().ThemePart.Theme.Name.ToString())
                    {
                        case "Office 主题":
                            #region Office 主题
                            switch (tTestContent)
                            {
                                case "0": tChangedString = "白色"; break;
                                case "1": tChangedString = "黑色"; break;
                                case "2": tChangedString = "灰色-25%"; break;
                                case "3": tChangedString = "蓝-灰"; break;
                                case "4": tChangedString = "蓝色"; break;
                                case "5": tChangedString = "橙色"; break;
                                case "6": tChangedString = "灰色-50%"; break;
                                case "7": tChangedString = "金色"; break;
                                case "8": tChangedString = "蓝色"; break;
                                case "9": tChangedString = "绿色"; break;
                            }
                            #endregion
                            break;
                        case "历史主题":
                            #region 历史主题
                            switch (tTestContent)
                            {
                                case "0": tChangedString = "白色"; break;
                                case "1": tChangedString = "黑色"; break;
                                case "2": tChangedString = "灰色-50%"; break;
                                case "3": tChangedString = "黑色"; break;
                                case "4": tChangedString = "水绿色"; break;
                                case "5": tChangedString = "靛蓝"; break;
                                case "6": tChangedString = "白色"; break;
                                case "7": tChangedString = "黑色"; break;
                                case "8": tChangedString = "水绿色"; break;
                                case "9": tChangedString = "靛蓝"; break;
                            }
                            #endregion
                            break;
                        default:
                            #region 其它主题
                            switch (tTestContent)
                            {
                                case "0": tChangedString = "第一列"; break;
                                case "1": tChangedString = "第二列"; break;
                                case "2": tChangedString = "第三列"; break;
                                case "3": tChangedString = "第四列"; break;
                                case "4": tChangedString = "第五列"; break;
                                case "5": tChangedString = "第六列"; break;
                                case "6": tChangedString = "第七列"; break;
                                case "7": tChangedString = "第八列"; break;
                                case "8": tChangedString = "第九列"; break;
                                case "9": tChangedString = "第十列"; break;
                            }
                            #endregion
                            break;
                    }
                    break;
            }
            return tChangedString;
        }

        /// <summary>
        /// 文本效果的实心填充颜色
        /// </summary>
        /// <param name="solidFill"></param>
        /// <param name="prePart"></param>
        /// <returns></returns>
        string GetSolidFillText(A.SolidFill solidFill, PresentationPart prePart)
        {
            // "false" is returned for a null fill or one holding neither an RGB nor a scheme
            // colour, and callers test for that exact text.
            string result = "false";
            string tSch = "";
            string tSchemeColorName2 = "";
            string tShadeText = "";
            string tPercentText = "";
            if (solidFill != null)
            {
                if (solidFill.RgbColorModelHex != null)
                {
                    // RGB colours are reported as their hex value text, with no theme lookup.
                    result = solidFill.RgbColorModelHex.Val.ToString();
                }
                else if (solidFill.SchemeColor != null)
                {
                    // A scheme colour gives two keys: the lowercased enum member name for the
                    // ThemeColorName1 table and the enum's numeric value for the SchemeColorName2
                    // table.
                    tSch = ((A.SchemeColorValues)solidFill.SchemeColor.Val).ToString().ToLower();
                    tSchemeColorName2 = Convert.ToInt32(solidFill.SchemeColor.Val.Value).ToString();
                    // Only one shade is taken: lumOff wins over lumMod when both are present, so
                    // tShadeText and tPercentText are never both set.
                    if (solidFill.SchemeColor.Descendants<A.LuminanceOffset>().FirstOrDefault() != null)//淡色
                    {
                        int tShade = 0;
                        tShade = ((A.PercentageType)solidFill.SchemeColor.Descendants<A.LuminanceOffset>().FirstOrDefault()).Val.Value;
                        // Luminance values are in thousandths of a percent: lumOff 40000 becomes
                        // 40 and "淡色 40%".
                        tShade = tShade / 1000;
                        tShadeText = "淡色 " + tShade.ToString() + "%";
                    }
                    else if (solidFill.SchemeColor.Descendants<A.LuminanceModulation>().FirstOrDefault() != null)//深色
                    {
                        int tShade = 0;
                        tShade = ((A.PercentageType)solidFill.SchemeColor.Descendants<A.LuminanceModulation>().FirstOrDefault()).Val.Value;
                        // lumMod keeps that share of the luminance, so the darkening is 100 minus
                        // it: 75000 becomes 75 and "深色 25%".
                        tShade = 100 - (tShade / 1000);
                        tPercentText = "深色 " + tShade.ToString() + "%";
                    }

                    tSch = TestPPTContentChange_xml("ThemeColorName1", prePart, tSch);//主题颜色名称
                    tSchemeColorName2 = TestPPTContentChange_xml("SchemeColorName2", prePart, tSchemeColorName2);//数字
                    // The result reads "<table 2 name> <theme colour name>" plus ",<shade>" when a
                    // shade was found, e.g. accent1 with lumMod 75000 ends in "强调文字颜色 1,深色 25%";
                    // if both tables miss, only the space and shade remain.
                    result = tSchemeColorName2 + " " + tSch + (string.IsNullOrWhiteSpace(tPercentText + tShadeText) ? "" : ("," + tPercentText + tShadeText));
                }
            }
            return result;
        }

        /// <summary>
        /// 设计->背景样式-设置背景格式-填充 取出母版对应的layout实心度
        /// </summary>
        /// <param name="slideMaster">母版</param>
        /// <param name="layout">幻灯片版式</param>
        /// <param name="pptTextBody">考生题</param>
        /// <param name="level">文本占位符level</param>
        /// <param name="fillType">0文本，1轮廓</param>
        /// <returns></returns>
        A.SolidFill ReadMasterSolidFillOfLayout(SlideMaster slideMaster, SlideLayoutPart layout, TextBody pptTextBody, string level, int fillType)
        {
            // Returns the first fill of the requested kind for the text body's level, looking
            // first in the layout's text bodies and then in the master text style for that level,
            // or null.
            A.SolidFill solidFill = null;
            string tSlideType = "";
            PlaceholderShape tPh = pptTextBody.Parent.Descendants<PlaceholderShape>().FirstOrDefault();
            // Placeholder type of the target text body, used later to choose the master style
            // group.
            tSlideType = tPh == null ? "" : (tPh.Type != null ? tPh.Type.ToString() : "obj").ToUpper();
            foreach (Shape shape in layout.SlideLayout.Descendants<Shape>())
            {
                foreach (TextBody ppttBody in shape.Descendants<TextBody>())
                {
                    if (ppttBody.Descendants<A.Paragraph>() != null)
                    {
                        foreach (A.Paragraph paragrpth in ppttBody.Descendants<A.Paragraph>())
                        {
                            string tTempStr = paragrpth.InnerText.ToUpper();
                            string tTempLevel = paragrpth.ParagraphProperties != null && paragrpth.ParagraphProperties.Level != null ? paragrpth.ParagraphProperties.Level.ToString() : "-1";
                            // level is the target paragraph's lvl text; a layout paragraph
                            // qualifies when its lvl text is contained in it, so a target "-1"
                            // also accepts layout paragraphs with lvl "1".
                            if (level.Contains(tTempLevel))
                            {
                                // fillType 0 wants fills not under a:ln (text fill), 1 wants fills
                                // under a:ln (outline); the first such solid fill anywhere in the
                                // layout text body is returned at once.
                                foreach (A.SolidFill soFill in ppttBody.Descendants<A.SolidFill>()) { A.SolidFill tSolidFill = soFill; if (tSolidFill != null && (fillType == 0 && tSolidFill.Parent.LocalName != "ln" || fillType == 1 && tSolidFill.Parent.LocalName == "ln")) { solidFill = tSolidFill; return solidFill; } }
                                if (solidFill == null)
                                {
                                    A.NoFill noFill = null;
                                    // An explicit no-fill of the requested kind in the layout
                                    // blocks the master lookup, leaving null.
                                    foreach (A.NoFill noFil in ppttBody.Descendants<A.NoFill>()) { A.NoFill tNoFill = noFil; if (tNoFill != null && (fillType == 0 && tNoFill.Parent.LocalName != "ln" || fillType == 1 && tNoFill.Parent.LocalName == "ln")) { noFill = tNoFill; } }
                                    if (noFill == null)
                                    {
                                        // Master fallback: title placeholders use titleStyle, body
                                        // placeholders bodyStyle and every other type otherStyle.
                                        TextStyles textStyle = slideMaster.Descendants<TextStyles>().FirstOrDefault();
                                        for (int i = 0; i < textStyle.Count(); i++)
                                        {
                                            // The minus sign is removed, so an unset level "-1"
                                            // maps to lvl1pPr and level "2" to lvl2pPr.
                                            string tLevel = level.Replace("-", "");
                                            string tSlideBodyType = (tSlideType.Contains("TITLE") ? "TitleStyle" : tSlideType.Contains("BODY") ? "BodyStyle" : "OtherStyle").ToUpper();
                                            if (textStyle.ElementAt(i).LocalName.ToUpper().Contains((tSlideBodyType)))
                                            {
                                                for (int ii = 0; ii < textStyle.ElementAt(i).Count(); ii++)
                                                {
                                                    if (textStyle.ElementAt(i).ElementAt(ii).LocalName.Contains(string.Format("lvl{0}", tLevel)))
                                                    {
                                                        foreach (A.SolidFill soFill in textStyle.ElementAt(i).ElementAt(ii).Descendants<A.SolidFill>()) { A.SolidFill tSolidFill = soFill; if (fillType == 0 && tSolidFill.Parent.LocalName != "ln" || fillType == 1 && tSolidFill.Parent.LocalName == "ln") { solidFill = tSolidFill; return solidFill; } }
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
            // Null when no layout paragraph matched the level or nothing of the requested kind was
            // found.
            return solidFill;
        }

        /// <summary>
        /// 设计->背景样式-设置背景格式-填充 取出母版实心度
        /// </summary>
        /// <param name="pres">演示文稿</param>
        /// <param name="presPart">演示文稿部件</param>
        /// <param name="slidePart">幻灯片</param>
        /// <param name="SlideNum">幻灯片编号</param>
        /// <param name="pptTextBody">考生题</param>
        /// <param name="level">文本占位符level</param>
        /// <param name="fillType">0文本，1轮廓</param>
        /// <returns></returns>
        A.SolidFill ReadMasterSolidFillOfSlide(Presentation pres, PresentationPart presPart, SlidePart slidePart, int SlideNum, TextBody pptTextBody, string level, int fillType)
        {
            // Master and layouts come from the slide given by the inherited SlideNum, the same
            // slide that GetKsAnswer resolved.
            SlideMasterPart slideMasterParts = GetSlideMasterPart(pres, presPart, this.SlideNum);
            SlideMaster slideMaster = GetMaster(pres, presPart, this.SlideNum);
            A.SolidFill solidFill = null;
            // The slide's own layout is matched among the master's layouts by name through
            // GetLayoutName, and only the first match is searched; no match returns null.
            foreach (SlideLayoutPart layoutPart in slideMasterParts.SlideLayoutParts)
            {
                string slideLayout = GetLayoutName(slidePart.SlideLayoutPart);
                string layOutPart = GetLayoutName(layoutPart);
                if (slideLayout == layOutPart)
                {
                    solidFill = ReadMasterSolidFillOfLayout(slideMaster, layoutPart, pptTextBody, level, fillType);
                    break;
                }
            }
            return solidFill;
        }

        /// <summary>
        /// Case-insensitive exact match of str1 against any '|'-separated entry of str2, e.g.
        /// "BODY" against "title|body" is true; an empty str2 gives false.
        /// </summary>
        private bool GetIsEquals(string str1, string str2)
        {
            bool rst = false;
            str1 = str1.ToUpper();
            str2 = str2.ToUpper();
            string[] list = str2.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in list)
            {
                if (str1.Equals(item))
                {
                    rst = true;
                    break;
                }
            }
            return rst;
        }

        /// <summary>
        /// Layout identity: the type attribute text when present, else the cSld name for user-drawn
        /// layouts, else ""; two layouts that both fall to "" count as the same in
        /// ReadMasterSolidFillOfSlide.
        /// </summary>
        private string GetLayoutName(SlideLayoutPart layout)
        {
            string tSlideLayout = "";
            var tSlideTag = layout.SlideLayout.Type;
            if (tSlideTag != null)
            {
                tSlideLayout = ((DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Presentation.SlideLayoutValues>)layout.SlideLayout.Type).ToString();
            }
            else
            {
                if (layout.SlideLayout.UserDrawn != null && layout.SlideLayout.UserDrawn.Value)
                {
                    tSlideLayout = (string)layout.SlideLayout.CommonSlideData.Name;
                }
            }
            return tSlideLayout;
        }

        /// <summary>
        /// Finds the text body a colour query refers to and passes the matched paragraph's lvl back
        /// through level; errInfo is set when no body is found.
        /// </summary>
        TextBody GetTextBody(SlidePart slidePart, int TextFrame, string findType, string find, ref string level, ref string errInfo)
        {
            int TextFrames = slidePart.Slide.Descendants<TextBody>().Count();//相当token数组的长度
            TextBody pptTextBody = null;
            // TextFrame -1 searches every text body whose placeholder type matches findType, or
            // every body when findType is blank, for a paragraph containing find, ignoring case.
            if (TextFrame == -1)
            {
                foreach (TextBody textBody in slidePart.Slide.Descendants<TextBody>())
                {
                    PlaceholderShape tPh = textBody.Parent.Descendants<PlaceholderShape>().FirstOrDefault();
                    string tSlideType = tPh == null ? "" : (tPh.Type != null ? tPh.Type.ToString() : "obj").ToUpper();
                    if (string.IsNullOrWhiteSpace(findType) || this.GetIsEquals(tSlideType, findType))
                    {
                        foreach (A.Paragraph paragraph in textBody.Descendants<A.Paragraph>())
                        {
                            A.Paragraph tParag = paragraph;
                            if (tParag.InnerText.ToUpper().Contains(find.ToUpper()))
                            {
                                pptTextBody = textBody;
                                string tparaLevel = tParag.ParagraphProperties != null && tParag.ParagraphProperties.Level != null ? tParag.ParagraphProperties.Level.ToString() : "-1";//可能Level没定义
                                level = tparaLevel;
                                break;
                            }
                        }
                        // Stops at the first text body that matched, so earlier bodies win over
                        // later ones.
                        if (pptTextBody != null) { break; }
                    }
                }
            }
            else if (TextFrame <= TextFrames)
            {
                // A positive value is a 1-based index among all text bodies on the slide; level is
                // set only when a paragraph of that body contains find, otherwise it keeps the
                // caller's value.
                pptTextBody = slidePart.Slide.Descendants<TextBody>().ElementAt(this.TextFrame - 1);
                foreach (A.Paragraph paragraph in pptTextBody.Descendants<A.Paragraph>())
                {
                    A.Paragraph tParag = paragraph;
                    if (tParag.InnerText.ToUpper().Contains(find.ToUpper()))
                    {
                        string tparaLevel = tParag.ParagraphProperties != null && tParag.ParagraphProperties.Level != null ? tParag.ParagraphProperties.Level.ToString() : "-1";//可能Level没定义
                        level = tparaLevel;
                        break;
                    }
                }
            }
            else
            {
                errInfo = "在第" + SlideNum + "张幻灯片中未定义第" + this.TextFrame + "个文本框";
            }
            if (pptTextBody == null)
            {
                // Spaces are removed and the -1 wording replaced: for SlideNum 2, TextFrame -1 and
                // find "abc" the message becomes "在第2张幻灯片中未找到指定文本内容的文本框,Find='abc'"; spaces inside
                // find are removed too.
                errInfo = $"在第{SlideNum}张幻灯片中未定义第{this.TextFrame}个文本框,Find='{find}'";
                errInfo = errInfo.Replace(" ", "").Replace("未定义第-1个", "未找到指定文本内容的");
            }
            return pptTextBody;
        }

        /// <summary>
        /// Follows a 1-based slide number to slide, layout and master; the number must lie within
        /// the slide list.
        /// </summary>
        SlideMaster GetMaster(Presentation pres, PresentationPart presPart, int SlideNum)
        {
            OpenXmlElementList slideIds = pres.SlideIdList.ChildElements;
            string relationshipId = (slideIds[SlideNum - 1] as SlideId).RelationshipId;
            SlidePart slidePart = (SlidePart)presPart.GetPartById(relationshipId);
            SlideLayoutPart slideLayoutPart = slidePart.SlideLayoutPart;
            SlideMasterPart slideMasterParts = slideLayoutPart.SlideMasterPart;

            SlideMaster slideMaster = slideMasterParts.SlideMaster;
            return slideMaster;
        }
        /// <summary>
        /// Same walk as GetMaster, returning the part so its layouts can be enumerated.
        /// </summary>
        SlideMasterPart GetSlideMasterPart(Presentation pres, PresentationPart presPart, int SlideNum)
        {
            OpenXmlElementList slideIds = pres.SlideIdList.ChildElements;
            string relationshipId = (slideIds[SlideNum - 1] as SlideId).RelationshipId;
            SlidePart slidePart = (SlidePart)presPart.GetPartById(relationshipId);
            SlideLayoutPart slideLayoutPart = slidePart.SlideLayoutPart;
            SlideMasterPart slideMasterParts = slideLayoutPart.SlideMasterPart;
            return slideMasterParts;
        }

        //按第一个列表从小到大排序，第二个列表随之交换
        void ListSort(ref List<long> valLst1, ref List<long> valLst2)
        {
            // Exchange sort ascending by valLst1, swapping valLst2 entries at the same indexes so
            // pairs stay aligned; both lists must have the same length.
            for (int i = 0; i < valLst1.Count(); i++)
            {
                for (int j = i + 1; j < valLst1.Count(); j++)
                {
                    if (valLst1[i] > valLst1[j])
                    {
                        // Swap without a temporary by sum and difference: x 300, 100 become 400,
                        // 300, then 100, 300; widths 50, 80 become 130, 50, then 80, 50.
                        valLst1[i] = valLst1[i] + valLst1[j];
                        valLst1[j] = valLst1[i] - valLst1[j];
                        valLst1[i] = valLst1[i] - valLst1[j];
                        valLst2[i] = valLst2[i] + valLst2[j];//x坐标一变y坐标也必须一块变，
                        valLst2[j] = valLst2[i] - valLst2[j];
                        valLst2[i] = valLst2[i] - valLst2[j];
                    }
                }
            }
        }
    }
}
