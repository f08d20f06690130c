/*
 * Reads page-setup answers out of a Word document opened with the OpenXml SDK and returns each as
 * a string for scoring. The one method receives a MainDocumentPart and resolves the configured
 * property key into a WordPageSetupEnum value. It then runs the matching branch: page background,
 * a watermark found in a header, the text or position of a numbered text box, a header or footer
 * classified by its structure, or header picture recolouring. Each branch writes its text into
 * KsAnswerTxt or its reason into ErrInfo. Most branches pick the first matching element rather
 * than checking them all.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Impl;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing;


using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using DocumentFormat.OpenXml.Math;

using Shape = DocumentFormat.OpenXml.Vml.Shape;
using Fill = DocumentFormat.OpenXml.Vml.Fill;
using Rectangle = DocumentFormat.OpenXml.Vml.Rectangle;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using Spacing = DocumentFormat.OpenXml.Wordprocessing.Spacing;
using TopBorder = DocumentFormat.OpenXml.Wordprocessing.TopBorder;
using BlipFill = DocumentFormat.OpenXml.Drawing.Pictures.BlipFill;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Page-setup reader for OpenXml documents. GetKsAnswer takes its property key from
    /// OpvbKey.PropKey, takes the 1-based text-box index from Find_TextFrameNum and takes
    /// recolouring options from Define1. All three are inherited members, so they must be set
    /// before the call.
    /// </summary>
    public class WordParseParamOfPageSetupXml : AbstractWordParseParamOfPageSetup
    {
        /// <summary>
        /// 根据具体情况，获取相应的得分点结果
        /// </summary>
        /// <param name="obj">考生文件中的具体元素</param>
        /// <param name="scoringResourcePath">阅卷源文件夹</param>
        /// <returns>KsAnswerOfString，内部数据为KsAnswerTxt</returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The answer object is returned on every path, including early exits. On those exits
            // only ErrInfo is set and KsAnswerTxt keeps its default.
            KsAnswerOfString ksans = new KsAnswerOfString();

            // Any object other than a MainDocumentPart, null included, is rejected with
            // IllegalMarkParamException rather than an empty answer.
            MainDocumentPart aObjAType = obj as MainDocumentPart;
            if (aObjAType == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfPageSetupXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }

            // Starts as NotSupport, so an unparsable key falls through to the unsupported-key exit
            // below.
            WordPageSetupEnum useKey = WordPageSetupEnum.NotSupport;
            try
            {
                // The parse ignores case, so "TextPath" and "textpath" both resolve. A null, empty
                // or unknown key throws, and the catch turns that into NotSupport.
                useKey = (WordPageSetupEnum)Enum.Parse(typeof(WordPageSetupEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                useKey = WordPageSetupEnum.NotSupport;
            }

            // Unsupported keys stop here with ErrInfo set and no branch run.
            if (useKey == WordPageSetupEnum.NotSupport)
            {
                ksans.ErrInfo = "不支持的属性类型！";
                return ksans;
            }


            // The body part is used by the background and text-box branches. The watermark, header
            // and footer branches read the header and footer parts instead.
            Document document = aObjAType.Document;

            // Shared result buffer for every branch. Some branches copy it into ksans only on
            // certain paths.
            string KsAnswerTxt = "";
            //背景
            if (useKey == WordPageSetupEnum.BackgroundFrameTitle)
            {
                // Each step of the background chain is null-checked because any of them can be
                // absent. Only a fill of type Frame is read; any other fill type leaves the answer
                // empty.
                if (document.DocumentBackground != null)
                   if (document.DocumentBackground.Background!=null)
                       if(document.DocumentBackground.Background.Fill!=null)
                           if (document.DocumentBackground.Background.Fill.Type != null && document.DocumentBackground.Background.Fill.Type.Value == FillTypeValues.Frame)
                    {
                        if (document.DocumentBackground.Background.Fill.Title != null)
                        {
                            // A Title attribute that exists but holds no value gives the "no
                            // background set" text. A missing Title leaves the answer as an empty
                            // string.
                            if (document.DocumentBackground.Background.Fill.Title.HasValue)
                            {
                                KsAnswerTxt = document.DocumentBackground.Background.Fill.Title.Value.ToString();
                            }
                            else
                            {
                                KsAnswerTxt = "没有设置背景";
                            }
                        }
                       
                    }

                // Assigned on every path of this branch, so an unmatched background gives an empty
                // answer rather than an error.
                ksans.KsAnswerTxt = KsAnswerTxt;

            }
            else if (useKey == WordPageSetupEnum.textpath)
            {
                ///遍历文档中的所有页眉节
                Int32 PackNUMS = aObjAType.HeaderParts.Count();
                // Kept outside the loop so that, after a break, k holds the index of the first
                // header part that contains a VML Shape.
                int k = 0;
                int iscontainSp = 0;
                // Scans header parts in package order and stops at the first that has any Shape
                // descendant. Later headers are not examined even if they hold another watermark.
                for (k = 0; k < PackNUMS; k++)
                {
                    iscontainSp = 0;
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault() != null)
                    {
                        iscontainSp = 1;
                        break;
                    }
                }
                // No header with a shape means no watermark. The method returns with ErrInfo set
                // and KsAnswerTxt unset.
                if (iscontainSp == 0)
                {
                    k = 0;

                    ksans.ErrInfo = "未设置水印";
                    return ksans;
                }

                KsAnswerTxt = string.Empty;

                // Only the first Shape in the chosen header is inspected. A TextPath child marks a
                // text watermark, and its String attribute is taken as the answer.
                if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<TextPath>().FirstOrDefault() != null)
                {
                    // The cast gives null if the TextPath has no String attribute.
                    KsAnswerTxt = (string)aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<TextPath>().FirstOrDefault().String;

                }
                else
                {
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<ImageData>().FirstOrDefault() != null)

                        KsAnswerTxt = "设置了图片水印，而题目要求文字水印。";
                    else
                        KsAnswerTxt = "没有按照题目的要求设置文字水印。";
                }
                ksans.KsAnswerTxt = KsAnswerTxt;
            }
            else if (useKey == WordPageSetupEnum.textpathOfPic)
            {
                ///遍历文档中的所有页眉节
                Int32 PackNUMS = aObjAType.HeaderParts.Count();
                int k = 0;
                int iscontainSp = 0;
                for (k = 0; k < PackNUMS; k++)
                {
                    iscontainSp = 0;
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault() != null)
                    {
                        iscontainSp = 1;
                        break;
                    }
                }
                if (iscontainSp == 0)
                {
                    k = 0;

                    ksans.ErrInfo = "未设置水印";
                    return ksans;
                }

                KsAnswerTxt = string.Empty;

                // Mirror of the text-watermark branch. Here a TextPath is the wrong kind and
                // produces a message, while an ImageData child is the expected picture watermark.
                if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<TextPath>().FirstOrDefault() != null)
                {
                    KsAnswerTxt = "设置了文字水印，而题目要求图片水印。";

                }
                else
                {
                    // The picture watermark's answer is the Title attribute of the shape's first
                    // ImageData. If that Title is absent, the cast gives null.
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<ImageData>().FirstOrDefault() != null)
                        KsAnswerTxt =
                            (string)aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault()
                                      .Descendants<ImageData>().FirstOrDefault().Title;
                    else
                        KsAnswerTxt = "没有按照题目的要求设置图片水印。";
                }
                ksans.KsAnswerTxt = KsAnswerTxt;

            }
            else if (useKey == WordPageSetupEnum.textpathPos)
            {
                ///遍历文档中的所有页眉节
                Int32 PackNUMS = aObjAType.HeaderParts.Count();
                int k = 0;
                int iscontainSp = 0;
                for (k = 0; k < PackNUMS; k++)
                {
                    iscontainSp = 0;
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault() != null)
                    {
                        iscontainSp = 1;
                        break;
                    }
                }
                if (iscontainSp == 0)
                {
                    k = 0;

                    ksans.ErrInfo = "未设置水印";
                    return ksans;
                }

                KsAnswerTxt = string.Empty;

                // Style is read only when the first shape carries a TextPath. Otherwise
                // KsAnswerTxt stays empty, so the check below reports it as horizontal.
                if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<TextPath>().FirstOrDefault() != null)
                {
                    KsAnswerTxt = aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Style.Value;
                }

                // Orientation is judged only by whether the shape's inline style contains the
                // substring ";rotation:". Any rotation value counts as slanted, and the value
                // itself is not examined.
                if (KsAnswerTxt.IndexOf(";rotation:") > -1)
                {
                    KsAnswerTxt = "斜式";
                }

                else
                {
                    KsAnswerTxt = "水平";

                }

                ksans.KsAnswerTxt = KsAnswerTxt;
            }

            else if (useKey == WordPageSetupEnum.textpathTotalInfo)
            {
                ///遍历文档中的所有页眉节
                Int32 PackNUMS = aObjAType.HeaderParts.Count();
                int k = 0;
                int iscontainSp = 0;
                for (k = 0; k < PackNUMS; k++)
                {
                    iscontainSp = 0;
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault() != null)
                    {
                        iscontainSp = 1;
                        break;
                    }
                }
                if (iscontainSp == 0)
                {
                    k = 0;

                    ksans.ErrInfo = "未设置水印";
                    return ksans;
                }

                KsAnswerTxt = string.Empty;

                // The combined answer is built only for a text watermark. A shape without a
                // TextPath leaves the answer empty, with no ErrInfo.
                if (aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault().Descendants<TextPath>().FirstOrDefault() != null)
                {
                    Shape sp = aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Shape>().FirstOrDefault();

                    string spTxt = (string)sp.Descendants<TextPath>().FirstOrDefault().String;
                    // Two different styles are read: spStyleTxt is the TextPath's own style (font
                    // and size), and spStyleFillTxt is the outer shape's style, used next for
                    // rotation.
                    string spStyleTxt = sp.Descendants<TextPath>().FirstOrDefault().Style.Value;
                    string spStyleFillTxt = sp.Style.Value;
                    string spFillColor = sp.FillColor.Value;

                    // Pipe-separated fields in fixed order: text, TextPath style, fill colour,
                    // then orientation and an optional translucency flag. Text "A", style "s" and
                    // colour "red" give "A|s|red", then "|水平" or "|斜式" is appended.
                    KsAnswerTxt = string.Format("{0}|{1}|{2}", spTxt, spStyleTxt, spFillColor);

                    // The same ";rotation:" substring test as the position branch, applied to the
                    // shape's style.
                    if (spStyleFillTxt.IndexOf(";rotation:") > -1)
                    {
                        KsAnswerTxt += "|斜式";
                    }

                    else
                    {
                        KsAnswerTxt += "|水平";
                    }

                    // The translucency flag is appended only when the shape's first VML Fill has a
                    // non-blank Opacity attribute. Any opacity value counts.
                    if(sp.Descendants<Fill>().FirstOrDefault()!=null)
                        if (sp.Descendants<Fill>().FirstOrDefault().Opacity != null && !string.IsNullOrWhiteSpace(sp.Descendants<Fill>().FirstOrDefault().Opacity.Value))
                        {
                            KsAnswerTxt += "|半透明";
                        }

                }

                ksans.KsAnswerTxt = KsAnswerTxt;
            }

            else if (useKey == WordPageSetupEnum.TextBoxContent)
            {
                KsAnswerTxt = string.Empty;
                // Text boxes are counted as TextBoxInfo2 elements (wps:txbx) in the body, in
                // document order. Find_TextFrameNum is 1-based against this count.
                Int32 PackNUMS = document.Body.Descendants<TextBoxInfo2>().Count();

                // An index past the count gives ErrInfo and an empty KsAnswerTxt. With 2 text
                // boxes, Find_TextFrameNum 3 lands here.
                if (Find_TextFrameNum > PackNUMS)
                {
                    ksans.ErrInfo = "找的第" + Find_TextFrameNum + "没在指定的文档范围之内！";
                }
                else
                {
                    // Index 1 selects ElementAt(0), the first text box in document order.
                    var tb = document.Body.Descendants<TextBoxInfo2>().ElementAt(Find_TextFrameNum - 1);
                    Int32 C_num = tb.Descendants<Text>().Count();
                    // Joins every Text node in the box with no separator, so separate paragraphs
                    // "ab" and "cd" come back as "abcd".
                    for (Int32 i1 = 0; i1 < C_num; i1++)
                    {
                        KsAnswerTxt +=
                            tb.Descendants<Text>().ElementAt(
                                i1).InnerText;
                    }
                }
                ksans.KsAnswerTxt = KsAnswerTxt;
            }
            else if (useKey == WordPageSetupEnum.TextBoxRotation)
            {

                KsAnswerTxt = string.Empty;
                //遍历文档所有的 rectangle
                Int32 PackNUMS = document.Body.Descendants<Rectangle>().Count();
                // Records whether the index is counted among VML Rectangles or, as a fallback,
                // among VML Shapes.
                Boolean yisshape = false;

                // Rectangles are tried first. If the index is past their count, the whole body's
                // Shapes are counted instead. With 2 rectangles and Find_TextFrameNum 3, the third
                // Shape is used; the rectangles are not added to the count.
                if (Find_TextFrameNum > PackNUMS)
                {
                    PackNUMS = document.Body.Descendants<Shape>().Count();
                    yisshape = true;
                }

                // Checked against whichever count was chosen above, so an index past both counts
                // ends with ErrInfo.
                if (Find_TextFrameNum > PackNUMS)
                {
                    ksans.ErrInfo = "找的第" + Find_TextFrameNum + "没在指定的文档范围之内！";
                }
                else
                {
                    string StyleTxt = string.Empty;

                    // Both element kinds expose the VML inline style string from which rotation is
                    // read.
                    if (!yisshape)
                    {
                        var tb = document.Body.Descendants<Rectangle>().ElementAt(Find_TextFrameNum - 1);
                        StyleTxt = tb.Style.Value;
                    }
                    else
                    {
                        var tb = document.Body.Descendants<Shape>().ElementAt(Find_TextFrameNum - 1);
                        StyleTxt = tb.Style.Value;
                    }
                    // The lazy group stops at the first semicolon after "rotation:". Style
                    // "left:0;rotation:-30;width:10pt" yields "-30". A rotation with no following
                    // semicolon does not match, and the answer stays empty.
                    Regex regex = new Regex("rotation:(.+?);");
                    if (regex.IsMatch(StyleTxt))
                    {
                        KsAnswerTxt = regex.Match(StyleTxt).Groups[1].ToString();
                    }
                }
                ksans.KsAnswerTxt = KsAnswerTxt;


            }


            else if (useKey == WordPageSetupEnum.TextBoxInSertMERGEFORMAT)
            {
                KsAnswerTxt = string.Empty;
                // Same 1-based TextBoxInfo2 indexing and range check as the text-box content
                // branch.
                Int32 PackNUMS = document.Body.Descendants<TextBoxInfo2>().Count();
                if (Find_TextFrameNum > PackNUMS)
                {
                    ksans.ErrInfo = "找的第" + Find_TextFrameNum + "没在指定的文档范围之内！";
                }
                else
                {

                    var tb = document.Body.Descendants<TextBoxInfo2>().ElementAt(Find_TextFrameNum - 1);
                    // Only the first paragraph of the chosen text box is scanned for field codes.
                    // Fields in later paragraphs are not reported.
                    if (tb.Descendants<Paragraph>().FirstOrDefault() != null)
                    {
                        Int32 C_num = tb.Descendants<Paragraph>().FirstOrDefault().Descendants<Run>().Count();
                        for (Int32 i1 = 0; i1 < C_num; i1++)
                        {
                            // Each run's direct children are checked, not its descendants. A child
                            // counts when its local name is "instrText", compared without case.
                            Int32 C_childNum = tb.Descendants<Paragraph>().FirstOrDefault().Descendants<Run>().ElementAt(
                                i1).ChildElements.Count();
                            if (C_childNum > 0)
                            {
                                for (Int32 i2 = 0; i2 < C_childNum; i2++)
                                {

                                    String local_name = tb.Descendants<Paragraph>().FirstOrDefault().Descendants<Run>().ElementAt(
                                                i1).ChildElements[i2].LocalName;
                                    // Field instructions are matched by local name rather than by
                                    // type, so any instrText element in a run is caught.
                                    if (local_name.Equals("instrText", StringComparison.OrdinalIgnoreCase))
                                    {
                                        String instrText = tb.Descendants<Paragraph>().FirstOrDefault().Descendants<Run>().ElementAt(
                                                i1).ChildElements[i2].InnerText;
                                        if (instrText.IndexOf("MERGEFORMAT") > -1)
                                        {
                                            // Every matching instruction containing "MERGEFORMAT"
                                            // is kept, joined by commas in run order. Two such
                                            // fields give "first,second", with no leading comma.
                                            if (string.IsNullOrEmpty(KsAnswerTxt))
                                                KsAnswerTxt = instrText;
                                            else
                                            {
                                                KsAnswerTxt = KsAnswerTxt + "," + instrText;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ksans.KsAnswerTxt = KsAnswerTxt;
            }


            else if (useKey == WordPageSetupEnum.TextBoxTop)
            {

                KsAnswerTxt = string.Empty;
                // Same 1-based TextBoxInfo2 indexing and range check as the other text-box
                // branches.
                Int32 PackNUMS = document.Body.Descendants<TextBoxInfo2>().Count();
                if (Find_TextFrameNum > PackNUMS)
                {
                    ksans.ErrInfo = "找的第" + Find_TextFrameNum + "没在指定的文档范围之内！";
                }
                else
                {

                    var tb = document.Body.Descendants<TextBoxInfo2>().ElementAt(Find_TextFrameNum - 1);
                    // Climbs four parents up from the text-box content and takes that ancestor's
                    // first child. Only if that child is a SimplePosition is its Y value used.
                    SimplePosition sp = tb.Parent.Parent.Parent.Parent.ElementAt(0) as SimplePosition;
                    if (sp != null)
                    {
                        KsAnswerTxt = sp.Y.Value.ToString();

                    }
                    // Assigned only inside the in-range branch. On the out-of-range path ksans
                    // carries only ErrInfo.
                    ksans.KsAnswerTxt = KsAnswerTxt;
                }
            }

            else if (useKey == WordPageSetupEnum.HeaderStyle)
            {
                KsAnswerTxt = "";

                // The header style is identified from the structure of a single header part,
                // chosen below.
                Int32 PackNUMS = aObjAType.HeaderParts.Count();
                int k = 0;
                int iscontainSp = 0;
                // Picks the first header containing any content control, AlternateContent, table
                // or positional tab. These are the structures the classifier below can recognise.
                for (k = 0; k < PackNUMS; k++)
                {
                    iscontainSp = 0;
                    if (aObjAType.HeaderParts.ElementAt(k).Header.Elements<SdtRun>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Elements<SdtBlock>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Descendants<SdtRun>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Descendants<SdtBlock>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Descendants<AlternateContent>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Descendants<Table>().FirstOrDefault() != null
                        || aObjAType.HeaderParts.ElementAt(k).Header.Descendants<PositionalTab>().FirstOrDefault() != null)
                    {
                        iscontainSp = 1;
                        break;
                    }
                }
                // If no header matched, the loop leaves k equal to PackNUMS. Resetting it to 0
                // falls back to the first header part; with 3 plain headers, k goes from 3 back to
                // 0.
                if (iscontainSp == 0)
                {
                    k = 0;
                }

                // A document with no header parts returns an empty answer with no ErrInfo, before
                // ElementAt would be called on an empty sequence.
                if (PackNUMS == 0)
                {
                    ksans.KsAnswerTxt = KsAnswerTxt;
                    return ksans;
                }
                // The branches below are tried in order on top-level children only: block content
                // controls, then a leading paragraph, then AlternateContent, then a table. A
                // header whose first structure is inside another element is not matched by these
                // Elements checks.
                var headerP1 = aObjAType.HeaderParts.ElementAt(k).Header;
                // With block-level content controls, their count decides the family: one needs a
                // further check, two is one fixed label, three is checked by control id, and any
                // other count is "其它型".
                if (headerP1.Elements<SdtBlock>().FirstOrDefault() != null)
                {
                    Int32 numss = headerP1.Elements<SdtBlock>().Count();
                    if (numss == 1)
                    {
                        // A placeholder (TemporarySdt) inside the single control gives "空白" and
                        // takes priority over drawing checks.
                        if (headerP1.Elements<SdtBlock>().FirstOrDefault().Descendants<TemporarySdt>().FirstOrDefault() != null)
                        {

                            KsAnswerTxt = "空白";

                        }
                        else if (headerP1.Descendants<AlternateContent>().FirstOrDefault() != null)
                        {
                            if (headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants<DocProperties>().FirstOrDefault() != null)
                            {
                                // The key joins the drawing's DocProperties Id and Name with
                                // nothing between. Id 468 and Name "组 468" give "468组 468",
                                // matched exactly below.
                                String tps =
                                    headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                        <DocProperties>().FirstOrDefault().Id.Value.ToString()
                                    +
                                    headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                        <DocProperties>().FirstOrDefault().Name.Value.ToString();
                                if ("468组 468".Equals(tps))
                                    KsAnswerTxt = "细条纹";
                                else
                                    KsAnswerTxt = "其它型";
                            }
                        }
                        else
                        {
                            // Defaults to "其它型" and is overwritten only when the first control's
                            // SdtId equals one of the listed values.
                            KsAnswerTxt = "其它型";
                            if (headerP1.Elements<SdtBlock>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault() !=
                                null)
                            {
                                String tps =
                                    headerP1.Elements<SdtBlock>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault().
                                        Val.Value.ToString();

                                // SdtId values are compared as decimal strings, so the sign is
                                // part of the match.
                                if ("77738743".Equals(tps))
                                    KsAnswerTxt = "字母表型";

                                else if ("270665196".Equals(tps))
                                    KsAnswerTxt = "堆积型";
                            }
                        }
                    }
                    else if (numss == 2)
                    {
                        // Two block controls map straight to this label without checking their
                        // ids.
                        KsAnswerTxt = "传统型";
                    }
                    else if (numss == 3)
                    {
                        // Three block controls are told apart by the first control's SdtId. An
                        // unlisted id keeps "其它型".
                        KsAnswerTxt = "其它型";
                        if (headerP1.Elements<SdtBlock>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault() != null)
                        {
                            String tps =
                                headerP1.Elements<SdtBlock>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault().Val
                                    .Value.ToString();
                            if ("77807649".Equals(tps))
                                KsAnswerTxt = "小室型（偶数页）";

                            else if ("77887899".Equals(tps))
                                KsAnswerTxt = "小室型（奇数页)";
                        }

                    }
                    else
                    {
                        KsAnswerTxt = "其它型";
                    }

                }

                else if (headerP1.Elements<Paragraph>().FirstOrDefault() != null)
                {
                    // Defaults to "其它型". Paragraph-led headers only get a specific label when one
                    // of the checks below matches.
                    KsAnswerTxt = "其它型";

                    // The number of inline content controls in the first paragraph decides the
                    // sub-case: 3, 1 or 2. Any other count keeps the default.
                    if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<SdtRun>().FirstOrDefault() != null)
                    {
                        int CCCC = headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<SdtRun>().Count();

                        // Three inline controls plus a placeholder mark the blank three-column
                        // layout. Without a placeholder the default stays.
                        if (CCCC == 3)
                        {

                            if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<TemporarySdt>().FirstOrDefault
                                () != null)
                            {
                                KsAnswerTxt = "空白(三栏)";
                            }

                        }
                        else if (CCCC == 1)
                        {

                            // With one inline control, a drawing in the header is tried first
                            // using the Id+Name key, and the control id is used only when no
                            // AlternateContent exists.
                            if (headerP1.Descendants<AlternateContent>().FirstOrDefault() != null)
                            {
                                if (headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants<DocProperties>
                                        ().FirstOrDefault() != null)
                                {
                                    // Same Id+Name key as above. Id 41 and Name "矩形 41" give "41矩形
                                    // 41".
                                    String tps =
                                        headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                            <DocProperties>().FirstOrDefault().Id.Value.ToString()
                                        +
                                        headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                            <DocProperties>().FirstOrDefault().Name.Value.ToString();

                                    if ("63组 63".Equals(tps))
                                        KsAnswerTxt = "现代型（偶数页）";
                                    else if ("465组 465".Equals(tps))
                                        KsAnswerTxt = "现代型（奇数页）";

                                    else if ("464文本框 464".Equals(tps))
                                        KsAnswerTxt = "堆积型";

                                    else if ("41矩形 41".Equals(tps))
                                        KsAnswerTxt = "奥斯汀";
                                    else
                                        KsAnswerTxt = "其它型";
                                }
                            }
                            else
                            {
                                // Reached only when the header has no AlternateContent at all; the
                                // label then comes from the first inline control's SdtId.
                                if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants
                                        <SdtRun>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault() != null)
                                {
                                    String tps =
                                        headerP1.Elements<Paragraph>().FirstOrDefault().Descendants
                                            <SdtRun>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault().Val.Value.
                                            ToString();

                                    // Negative ids such as "-874611903" are matched as their exact
                                    // string form.
                                    if ("168006723".Equals(tps))
                                        KsAnswerTxt = "原创（偶数页）";
                                    else if ("-874611903".Equals(tps))
                                        KsAnswerTxt = "原创（奇数页）";

                                    else if ("540890930".Equals(tps))
                                        KsAnswerTxt = "中间（偶数页）";
                                    else if ("540932446".Equals(tps))
                                        KsAnswerTxt = "中间（奇数页）";

                                    else if ("643548194".Equals(tps))
                                        KsAnswerTxt = "网络";

                                    else
                                        KsAnswerTxt = "其它型";
                                }


                            }
                        }

                        else if (CCCC == 2)
                        {

                            // Two inline controls are classified by the first control's SdtId. An
                            // id not in the list keeps "其它型".
                            if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants
                                                  <SdtRun>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault() != null)
                            {
                                String tps =
                                    headerP1.Elements<Paragraph>().FirstOrDefault().Descendants
                                        <SdtRun>().FirstOrDefault().Descendants<SdtId>().FirstOrDefault().Val.Value.
                                        ToString();

                                if ("23587694".Equals(tps))
                                    KsAnswerTxt = "平衡（偶数页）";
                                else if ("-1276170500".Equals(tps))
                                    KsAnswerTxt = "平衡（奇数页）";
                                else if ("78404852".Equals(tps))
                                    KsAnswerTxt = "危险性";
                            }

                        }
                    }

                    else if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().Count() == 2)
                    {

                        // This case is reached only when the first paragraph has no inline
                        // controls and exactly two positional tabs. It needs at least one
                        // centre-aligned and one right-aligned tab to count as blank three-column.
                        if (headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().
                                 Count(t => t.Alignment.Value == AbsolutePositionTabAlignmentValues.Center) > 0
                               && headerP1.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().
                                 Count(t => t.Alignment.Value == AbsolutePositionTabAlignmentValues.Right) > 0)
                        {
                            KsAnswerTxt = "空白(三栏)";
                        }
                    }

                }
                else if (headerP1.Elements<AlternateContent>().FirstOrDefault() != null)
                {
                    // A header that starts with a drawing is classified by the first
                    // AlternateContent's DocProperties. With no DocProperties, KsAnswerTxt stays
                    // empty.
                    if (headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants<DocProperties>().FirstOrDefault
                        () != null)
                    {
                        // Id and Name joined as before. Id 248 and Name "矩形 7" give "248矩形 7".
                        String tps =
                            headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                <DocProperties>().FirstOrDefault().Id.Value.ToString()
                            + headerP1.Descendants<AlternateContent>().FirstOrDefault().Descendants
                                <DocProperties>().FirstOrDefault().Name.Value.ToString();

                        // Exact string matches against fixed Id+Name pairs; any other pair gives
                        // "其它型".
                        if ("225组 196".Equals(tps))
                            KsAnswerTxt = "瓷砖型";
                        else if ("248矩形 7".Equals(tps))
                            KsAnswerTxt = "透视";
                        else if ("59矩形 4".Equals(tps))
                            KsAnswerTxt = "新闻纸";
                        else if ("473文本框 473".Equals(tps))
                            KsAnswerTxt = "运动型（偶数页）";
                        else if ("475文本框 475".Equals(tps))
                            KsAnswerTxt = "运动型（奇数页）";

                        else
                            KsAnswerTxt = "其它型";

                        ksans.KsAnswerTxt = KsAnswerTxt;
                    }


                }
                else if (headerP1.Elements<Table>().FirstOrDefault() != null)
                {
                    // Table-led headers are told apart by which of three table properties appear
                    // anywhere in the first table: borders, default cell margins and indentation.
                    var tbBorder = headerP1.Elements<Table>().FirstOrDefault().Descendants<TableBorders>().FirstOrDefault();
                    var tbDefault = headerP1.Elements<Table>().FirstOrDefault().Descendants<TableCellMarginDefault>().FirstOrDefault();
                    var tbIdentation = headerP1.Elements<Table>().FirstOrDefault().Descendants<TableIndentation>().FirstOrDefault();

                    // Order matters: borders with indentation is checked before indentation alone,
                    // and borders with margins before margins alone. A table with all three
                    // properties therefore matches the first test.
                    if (tbBorder != null && tbIdentation != null)
                    {
                        KsAnswerTxt = "反差型（偶数页）";
                    }
                    else if (tbIdentation != null)
                    {
                        KsAnswerTxt = "反差型（奇数页）";
                    }
                    else if (tbBorder != null && tbDefault != null)
                    {
                        KsAnswerTxt = "年刊型";
                    }
                    else if (tbDefault != null)
                    {

                        // Default margins without borders or indentation fall back to the first
                        // cell content control's SdtId. An unlisted id, or no such control, leaves
                        // the answer empty.
                        if (headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault() != null && headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault().
                                Descendants<SdtId>().FirstOrDefault() != null)
                        {
                            String tps = headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault().
                                Descendants<SdtId>().FirstOrDefault().Val.Value.ToString();
                            if ("77625188".Equals(tps))
                                KsAnswerTxt = "朴素型（偶数页）";
                            else if ("77677290".Equals(tps))
                                KsAnswerTxt = "朴素型（奇数页）";
                            else if ("77580493".Equals(tps))
                                KsAnswerTxt = "边线型";

                        }
                    }
                    else
                    {
                        // A table with none of the three properties is classified by the first
                        // cell content control's id. An unlisted id gives "其它型", and no control
                        // gives an empty answer.
                        if (headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault() != null && headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault().
                               Descendants<SdtId>().FirstOrDefault() != null)
                        {
                            String tps = headerP1.Elements<Table>().FirstOrDefault().Descendants<SdtCell>().FirstOrDefault().
                                     Descendants<SdtId>().FirstOrDefault().Val.Value.ToString();
                            if ("78223375".Equals(tps))
                                KsAnswerTxt = "飞越型（偶数页）";
                            else if ("78273368".Equals(tps))
                                KsAnswerTxt = "飞越型（奇数页）";

                            else if ("23280118".Equals(tps))
                                KsAnswerTxt = "拼版型（偶数页）";
                            else if ("23771477".Equals(tps))
                                KsAnswerTxt = "拼版型（奇数页）";

                            else
                                KsAnswerTxt = "其它型";

                        }
                    }

                    ksans.KsAnswerTxt = KsAnswerTxt;

                }
                // Final assignment for every path of the header classifier, so labels set in any
                // nested branch reach the answer.
                ksans.KsAnswerTxt = KsAnswerTxt;
            }


            else if (useKey == WordPageSetupEnum.FooterStyleAndContent)
            {
                // Footers are scanned in package order, and the first footer that matches a
                // pattern ends the scan with break. If none matches, ksans.KsAnswerTxt is never
                // assigned in this branch.
                KsAnswerTxt = "";

                ///遍历文档中的所有页脚节
                for (int k = 0; k < aObjAType.FooterParts.Count(); k++)
                {
                    // Spacing is tested before TopBorder, so a footer with both is judged only as
                    // a spacing footer.
                    if (aObjAType.FooterParts.ElementAt(k).Footer.Descendants<Spacing>().FirstOrDefault() != null)
                    {
                        // More than one Spacing element gives "瓷砖型" plus all the footer's text,
                        // joined without separators, after a pipe. Exactly one Spacing still stops
                        // the scan, with an empty answer.
                        if (aObjAType.FooterParts.ElementAt(k).Footer.Descendants<Spacing>().Count() > 1)
                        {
                            KsAnswerTxt = "瓷砖型";
                            string strtxts = string.Empty;
                            foreach (Text ct in aObjAType.FooterParts.ElementAt(k).Footer.Descendants<Text>())
                            {
                                var ctss = ct;
                                strtxts += ctss.Text;
                            }
                            KsAnswerTxt = string.Format("瓷砖型|{0}", strtxts);

                        }
                        // This assignment and break run for any footer with Spacing, whether or
                        // not it matched, so later footers are never examined.
                        ksans.KsAnswerTxt = KsAnswerTxt;
                        break;

                    }
                    else if (aObjAType.FooterParts.ElementAt(k).Footer.Descendants<TopBorder>().FirstOrDefault() != null)
                    {
                        // A top border with no Spacing gives "字母表型|" followed by the footer's
                        // concatenated text, and ends the scan.
                        KsAnswerTxt = "字母表型";
                        string strtxts = string.Empty;
                        foreach (Text ct in aObjAType.FooterParts.ElementAt(k).Footer.Descendants<Text>())
                        {
                            var ctss = ct;
                            strtxts += ctss.Text;
                        }
                        KsAnswerTxt = string.Format("字母表型|{0}", strtxts);
                        ksans.KsAnswerTxt = KsAnswerTxt;
                        break;
                    }
                    else if (aObjAType.FooterParts.ElementAt(k).Footer.Elements<Paragraph>().FirstOrDefault() != null)
                    {
                        // Paragraph-led footers reuse the header's blank three-column tests.
                        // Unlike the cases above, a non-match here continues to the next footer
                        // instead of breaking.
                        Footer foot = aObjAType.FooterParts.ElementAt(k).Footer;
                        if (foot.Elements<Paragraph>().FirstOrDefault().Descendants<SdtRun>().FirstOrDefault() != null)
                        {
                            // Only exactly three inline controls with a placeholder count. The
                            // answer is "空白(三栏)|" plus the footer's InnerText.
                            Int32 CCCC = foot.Elements<Paragraph>().FirstOrDefault().Descendants<SdtRun>().Count();
                            if (CCCC == 3)
                            {

                                if (foot.Elements<Paragraph>().FirstOrDefault().Descendants<TemporarySdt>().FirstOrDefault()
                                    != null)
                                {
                                    KsAnswerTxt = "空白(三栏)";
                                    ksans.KsAnswerTxt = string.Format("{0}|{1}", KsAnswerTxt, foot.InnerText);
                                    break;
                                }
                            }
                        }
                        else if (foot.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().Count() == 2)
                        {

                            // When the first paragraph has no inline controls, the same pair of
                            // centre and right positional tabs as in the header check marks the
                            // blank three-column footer.
                            if (foot.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().
                                     Count(t => t.Alignment.Value == AbsolutePositionTabAlignmentValues.Center) > 0
                                   && foot.Elements<Paragraph>().FirstOrDefault().Descendants<PositionalTab>().
                                     Count(t => t.Alignment.Value == AbsolutePositionTabAlignmentValues.Right) > 0)
                            {
                                KsAnswerTxt = "空白(三栏)";
                                ksans.KsAnswerTxt = string.Format("{0}|{1}", KsAnswerTxt, foot.InnerText);
                                break;
                            }

                        }
                    }
                }

            }


            else if (useKey == WordPageSetupEnum.HeaderPicPersetColor)
            {
                // Starts empty and is appended to for every header picture that matches, so
                // several headers give several values.
                ksans.KsAnswerTxt = "";

                // Every header part is visited; nothing stops at the first match.
                foreach (var item in aObjAType.HeaderParts)
                {
                    // Only the first picture fill in each header is examined. Headers without a
                    // picture are skipped.
                    DocumentFormat.OpenXml.Drawing.Pictures.BlipFill blipFill = item.Header.Descendants<BlipFill>().FirstOrDefault();

                    if (blipFill != null)
                    {
                        // Recolouring is read from a Duotone effect on the picture's Blip. A
                        // picture without one adds nothing.
                        Duotone duotone = blipFill.Blip.Descendants<Duotone>().FirstOrDefault();
                        if (duotone != null)
                        {
                            //颜色转变值
                            if (this.Define1.Contains("重新着色"))
                            {
                                // When Define1 asks for preset recolouring, the first PresetColor
                                // value in the duotone is appended with a trailing "|".
                                if (duotone.Descendants<PresetColor>().FirstOrDefault() != null)
                                {
                                    ksans.KsAnswerTxt += duotone.Descendants<PresetColor>().FirstOrDefault().Val + "|";
                                }
                            }

                            // Independent of the preset check, so a Define1 containing both
                            // phrases can append both values for the same picture.
                            if (this.Define1.Contains("主题颜色"))
                            {
                                if (duotone.Descendants<SchemeColor>().FirstOrDefault() != null)
                                {
                                    ksans.KsAnswerTxt += duotone.Descendants<SchemeColor>().FirstOrDefault().Val + "|";
                                }
                            }
                        }

                    }
                }

                


            }


            // Common exit for every branch that did not return early. Branches that set nothing
            // leave KsAnswerTxt at its default.
            return ksans;
        }

    }
}
