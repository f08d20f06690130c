/*
 * Answers one formatting question about a Word document read through the Open XML SDK. GetKsAnswer
 * turns the inherited property key into a WordParaFindEnum and picks a paragraph: the 1-based
 * Para, or a scan of the body when Para is -1. It then finds the first child element whose text
 * lies inside Find and reads that run's properties, or it reads the numbering part or the theme.
 * The result is a KsAnswerOfString whose KsAnswerTxt holds text such as a colour name, a point
 * size or "true"/"false", or whose ErrInfo explains an unsupported key or a conversion error.
 * Colour values become readable names through word_Get_tTestColor and word_TestColorChange, and
 * through word_TestContentChange_xml for scheme names and numeric theme indices. GetStyleFontSize
 * supplies an inherited font size when a run sets none, and nothing is written back to the
 * document.
 */
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.ScoringParse;
using TALVEVEX.DorsaLin.Log;
using System;
using System.Linq;
using System.Text;
using A = DocumentFormat.OpenXml.Drawing;


namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// OpenXml下查找Word中段落格式信息
    /// </summary>
    public class WordParseParamOfParaFindXml : AbstractWordParseParamOfParaFind
    {
        /// <summary>
        /// Entry point. obj must be the document's MainDocumentPart, and the inherited
        /// OpvbKey.PropKey selects which branch runs. Most branches return early with a "全文中没有…信息"
        /// text when no matching run is found. Otherwise control falls through to the single return
        /// at the end.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Every branch fills this one object: KsAnswerTxt for a found value, ErrInfo for an
            // unsupported key or a read failure, and KsAnswerDescription only in the
            // HyperlinkColor branch.
            KsAnswerOfString ksAnswer = new KsAnswerOfString();

            MainDocumentPart document = obj as MainDocumentPart;
            // The "as" cast yields null both for a null argument and for any other type, so either
            // case raises IllegalMarkParamException before any parsing starts.
            if (document == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfParaFindXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }

            // Starts as NotSupport, so a key that fails to parse and a key that names NotSupport
            // end in the same error answer.
            WordParaFindEnum pPara = WordParaFindEnum.NotSupport;

            try
            {
                // The parse ignores case, so "fontcolor" and "FontColor" select the same member.
                // Any exception, such as an empty or unknown key, is swallowed and mapped to
                // NotSupport.
                pPara = (WordParaFindEnum)Enum.Parse(typeof(WordParaFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pPara = WordParaFindEnum.NotSupport;
            }

            // Unsupported keys return straight away with ErrInfo set and KsAnswerTxt left
            // untouched; the document is not read.
            if (pPara == WordParaFindEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            Document wDoc = document.Document;
            
            // The result text combines a fill style, such as no fill, solid or gradient, with an
            // optional colour detail c2, for example "纯色填充 - X, Y".
            if (pPara == WordParaFindEnum.FillTextEffect)
            {
                #region "参考代码：Word.FillTextEffect"
                // style holds the "kind - colour" prefix. c1 is a working colour value, c2 the
                // scheme-colour name (plus transparency) appended after a comma, and themeColor a
                // numeric theme index as text. All start empty, so unmapped parts contribute
                // nothing.
                string style = "";
                string c1 = "";
                string c2 = "";
                string themeColor = "";

                RunProperties rProp = null;

                // Para is 1-based, so Para 1 selects the first paragraph anywhere under the body,
                // including paragraphs nested in tables, because Descendants walks the whole tree.
                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                int i = 0;

                // Scans the paragraph's direct children, such as runs, in order; whitespace-only
                // children are skipped so they can never count as a match.
                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    // The direction matters: a child matches when its whole text occurs inside
                    // Find. With Find "Hello World", a run "Hello" matches, while a run "Hello
                    // World!" does not.
                    if (Find.Contains(txt))
                    {
                        // A matched child without properties gets an empty, detached
                        // RunProperties, so the checks below see no settings and fall through to
                        // their default answers.
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                // i reaches the child count only when the loop ran to the end without a break,
                // which means no child matched.
                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }

                // Order of precedence: an explicit w14 text fill wins, then the run's plain Color,
                // then the "no fill" answer.
                if (rProp.FillTextEffect != null)
                {
                    if (rProp.FillTextEffect.NoFillEmpty != null)
                    {
                        //如果未填充
                        style = "填充 - 无";
                    }
                    else if (rProp.FillTextEffect.SolidColorFillProperties != null)
                    {
                        //纯色填充
                        if (rProp.FillTextEffect.SolidColorFillProperties.RgbColorModelHex != null)
                        {
                            //rgbColor
                            style = "纯色填充 - " + word_Get_tTestColor(rProp.FillTextEffect.SolidColorFillProperties.RgbColorModelHex.Val.Value);
                        }
                        else
                        {
                            // Solid fill given by a scheme colour rather than an RGB value. The
                            // style part names the run's own theme colour, and c2 names the scheme
                            // colour of the fill.
                            if (rProp.FillTextEffect.SolidColorFillProperties.SchemeColor != null)
                            {
                                //若不为权重文字 - 此部分解析是根据文件格式解析
                                if (rProp.Color != null && rProp.Color.ThemeColor != null && rProp.Color.ThemeColor.Value != ThemeColorValues.None)
                                {
                                    // Uses the enum's numeric value as text, so that the
                                    // ThemeColorName2 table, keyed by numbers such as "4" or "13",
                                    // can look it up.
                                    themeColor = Convert.ToInt32(rProp.Color.ThemeColor.Value).ToString();
                                }

                                // If the run has no theme colour, themeColor is still "".
                                // ThemeColorName2 then returns "", leaving the style as "纯色填充 - ".
                                style = "纯色填充 - " + word_TestContentChange_xml("ThemeColorName2", document, themeColor);
                                // The scheme colour value's text, such as "accent1" or "bg1", is
                                // what ThemeColorName1 expects; unknown names map to "".
                                c2 = rProp.FillTextEffect.SolidColorFillProperties.SchemeColor.Val.ToString();
                                c2 = word_TestContentChange_xml("ThemeColorName1", document, c2);

                                // The alpha value is divided by 1000 with integer division, so
                                // 50000 becomes "透明度50%" and 12345 becomes "透明度12%".
                                if (rProp.FillTextEffect.SolidColorFillProperties.SchemeColor.Descendants<Alpha>().FirstOrDefault() != null)
                                {
                                    //如果有透明度                                
                                    c2 = c2 + " 透明度" + rProp.FillTextEffect.SolidColorFillProperties.SchemeColor.Descendants<Alpha>().FirstOrDefault().Val / 1000 + "%";
                                }
                            }
                            else
                            {
                                // A solid fill that has neither an RGB nor a scheme colour is
                                // reported as solid with no colour.
                                style = "纯色填充 - 无";
                            }
                        }
                    }
                    else if (rProp.FillTextEffect.GradientFillProperties != null)
                    {
                        //渐变填充
                        if (rProp.FillTextEffect.Descendants<GradientStopList>().FirstOrDefault() != null)
                        {
                            //第一种渐变色（SchemeColor、RgbColorModelHex）
                            if (rProp.FillTextEffect.Descendants<GradientStopList>().FirstOrDefault().Descendants<RgbColorModelHex>().FirstOrDefault() != null)
                            {
                                // Takes the first RgbColorModelHex anywhere under the first
                                // gradient stop list, which is the first stop that carries an RGB
                                // colour. word_Get_tTestColor turns it into a colour name or into
                                // red/green/blue parts.
                                style = "渐变填充 - " + word_Get_tTestColor(rProp.FillTextEffect.Descendants<GradientStopList>().FirstOrDefault().Descendants<RgbColorModelHex>().FirstOrDefault().Val.Value);
                            }
                            else if (rProp.FillTextEffect.Descendants<GradientStopList>().FirstOrDefault().Descendants<SchemeColor>().FirstOrDefault() != null)
                            {
                                // Here themeColor comes from the gradient's first scheme colour,
                                // not from the run colour. It is skipped only when the run has a
                                // Color whose ThemeColor is explicitly None.
                                if (rProp.Color == null || rProp.Color.ThemeColor == null || rProp.Color.ThemeColor.Value != ThemeColorValues.None)
                                {
                                    themeColor = Convert.ToInt32(rProp.FillTextEffect.Descendants<GradientStopList>().First().Descendants<SchemeColor>().First().Val.Value).ToString();
                                }

                                // As in the solid case, an empty themeColor leaves the style
                                // ending in "渐变填充 - ".
                                style = "渐变填充 - " + word_TestContentChange_xml("ThemeColorName2", document, themeColor);
                                // The first scheme colour's attribute text is mapped to a readable
                                // name such as "强调文字颜色 1"; names outside the table give "".
                                c2 = rProp.FillTextEffect.Descendants<GradientStopList>().First().Descendants<SchemeColor>().First().Val.InnerText;
                                c2 = word_TestContentChange_xml("ThemeColorName1", document, c2);

                                // Same integer percentage rule as the solid case, read from the
                                // alpha of the first scheme-coloured stop.
                                if (rProp.FillTextEffect.Descendants<GradientStopList>().First().Descendants<SchemeColor>().First().Descendants<Alpha>().FirstOrDefault() != null)
                                {
                                    //如果有透明度
                                    c2 = c2 + " 透明度" + rProp.FillTextEffect.Descendants<GradientStopList>().First().Descendants<SchemeColor>().First().Descendants<Alpha>().FirstOrDefault().Val / 1000 + "%";
                                }
                            }
                            else
                            {
                                // A gradient stop list with neither RGB nor scheme colours is
                                // reported as gradient with no colour. A gradient with no stop
                                // list at all leaves style and c2 empty, so the answer is "".
                                style = "渐变填充 - 无";
                            }
                        }
                    }
                }
                //若填充类型为 SchemeColor且内容为文字权重
                else if (rProp.Color != null)
                {
                    // With no text fill, a theme colour on the run is reported as a solid fill.
                    // The style shows the numeric-index name and c2 the theme-name mapping.
                    if (rProp.Color.ThemeColor != null)
                    {
                        c1 = rProp.Color.ThemeColor.InnerText;
                        themeColor = Convert.ToInt32(rProp.Color.ThemeColor.Value).ToString();
                        c1 = word_TestContentChange_xml("ThemeColorName1", document, c1);
                        themeColor = word_TestContentChange_xml("ThemeColorName2", document, themeColor);
                        style = "纯色填充 - " + themeColor;
                        // Copying c1 into c2 makes the final text carry both mappings, for example
                        // "纯色填充 - <index name>, <theme name>".
                        c2 = c1;
                    }
                    else
                    {
                        // Without a theme colour the run colour's Val is passed to
                        // word_Get_tTestColor, which reads its first six characters as hex pairs.
                        c1 = rProp.Color.Val.Value;
                        style = "纯色填充 - " + word_Get_tTestColor(c1);
                    }
                }
                else
                {
                    // A run with neither a text fill nor a colour reports no fill, and c2 stays
                    // empty, so no comma is added.
                    style = "填充 - 无";
                }

                // IndexOf returns -1 or a position below the length, so it never equals the
                // length. The comma is therefore added exactly when c2 is non-empty: "纯色填充 - 无"
                // plus "" stays as is, while a non-empty c2 gives "style, c2".
                ksAnswer.KsAnswerTxt = style + ((style.Trim().IndexOf("-") != style.Trim().Length && c2 != "") ? ", " : "") + c2;
                #endregion
            }
            else if(pPara == WordParaFindEnum.FillTextEffectType)
            {
                // Default answer when the run has no text fill or no gradient. A gradient without
                // a linear or path shade replaces it with "".
                ksAnswer.KsAnswerTxt = "无";
                #region 参考代码：Word.FillTextEffectType
                RunProperties rProp = null;

                // Same 1-based paragraph selection and child-matching rule as the FillTextEffect
                // branch.
                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                int i = 0;

                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    if (Find.Contains(txt))
                    {
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }
                // Only a w14 text fill can carry a gradient type; runs without one keep "无".
                if (rProp.FillTextEffect != null)
                {
                    StringBuilder sb=new StringBuilder(); 
                    //获取渐变类型
                    if (rProp.FillTextEffect.Descendants<GradientFillProperties>().Count() > 0)
                    {
                        // Only the first gradient under the text fill is examined.
                        GradientFillProperties g = rProp.FillTextEffect.Descendants<GradientFillProperties>().FirstOrDefault();
                        // Linear shading is checked before path shading; a gradient that has both
                        // reports only the linear one.
                        LinearShadeProperties lsp = g.Descendants<LinearShadeProperties>().FirstOrDefault();
                        if (lsp != null)
                        {
                            // The angle is written as the raw attribute value, without unit
                            // conversion, after the fixed "线性|方向角度:" prefix.
                            sb.Append(String.Format("线性|方向角度:{0}", lsp.Angle.Value));
                        }
                        else
                        {
                            // Path shading is mapped by its path kind: circle, rectangle or shape.
                            PathShadeProperties psp = g.Descendants<PathShadeProperties>().FirstOrDefault();
                            if (psp != null)
                            {
                                // Path kinds other than the three cases add nothing, leaving the
                                // answer empty.
                                switch (psp.Path.Value)
                                {
                                    case PathShadeTypeValues.Circle:sb.Append("射线");break;
                                    case PathShadeTypeValues.Rect:sb.Append("矩形");break;
                                    case PathShadeTypeValues.Shape:sb.Append("路径");break;
                                }
                            }
                        }
                        // Replaces the "无" default even when sb stayed empty.
                        ksAnswer.KsAnswerTxt = sb.ToString();
                    }
                }
                #endregion
            }
            else if (pPara == WordParaFindEnum.FontSpacing || pPara == WordParaFindEnum.Points
                || pPara == WordParaFindEnum.FontColor || pPara == WordParaFindEnum.TextShadowStyle)
            {
                // Starts empty, so a matched run that lacks the requested setting returns ""
                // rather than the not-found text.
                ksAnswer.KsAnswerTxt = "";

                #region "参考代码：Word.FontColor、Word.Points、Word.FontSpacing"
                RunProperties rProp = null;

                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                // i0 and i1 are 0-based paragraph indexes. A specific Para gives one paragraph (i0
                // == i1 == Para - 1), while -1 starts at the first paragraph.
                int i0 = Para == -1 ? 0 : Para - 1;
                // Set below: either the last paragraph to scan for the whole-document case or the
                // single selected paragraph.
                int i1 = 0;

                //若段落号为-1则检查至全文结尾
                if(Para == -1)
                {
                    //获取文档段落数
                    int cnt = document.Document.Body.Descendants<Paragraph>().Count();
                    //获取脚本中最大段落数限制
                    int gmax = ScoringConst.GetWordParasMax();

                    // Caps the whole-document scan. With 300 paragraphs and a limit of 200,
                    // indexes 0 to 199 are searched.
                    if (cnt > gmax)
                    {
                        cnt = gmax;
                    }

                    // Inclusive upper bound, hence the minus one.
                    i1 = cnt - 1;
                }
                else
                {
                    // For a specific paragraph the loop below runs exactly once.
                    i1 = Para - 1;
                }
                
                // Paragraphs are scanned in document order and the first matching run in any of
                // them decides the answer.
                for (int i = i0; i <= i1; i++)
                {
                    // Each pass re-enumerates the body's paragraphs to fetch index i.
                    para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(i);

                    for (int j = 0; j < para.ChildElements.Count; j++)
                    {
                        string txt = para.ChildElements[j].InnerText;
                        if (string.IsNullOrWhiteSpace(txt))
                        {
                            continue;
                        }

                        // Same rule as elsewhere: the child's text must be contained in Find.
                        if (Find.Contains(txt))
                        {
                            // An empty RunProperties stands in for a run without settings, so each
                            // property check below simply finds nothing and leaves "".
                            rProp = para.ChildElements[j].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();

                            // Exactly one of the four sub-branches runs, chosen by pPara. All of
                            // them return after the first match.
                            if (pPara == WordParaFindEnum.FontSpacing)
                            {
                                #region "获取字符间距信息：Word.FontSpacing"
                                if (rProp.Spacing != null)
                                {
                                    // Character spacing is returned as the raw attribute value.
                                    ksAnswer.KsAnswerTxt = rProp.Spacing.Val.ToString();
                                }
                                #endregion
                            }
                            else if (pPara == WordParaFindEnum.Points)
                            {
                                #region "获取段落字体大小信息：Word.Points"
                                // A size set directly on the run wins; otherwise the inherited
                                // size from styles or document defaults is used, and it may be
                                // null.
                                FontSize fontSize = rProp.FontSize ?? GetStyleFontSize(document, para, rProp);
                                if (fontSize != null && fontSize.Val != null)
                                {
                                    // OOXML sizes are in half-points, so Val "21" gives "10.5" and
                                    // "24" gives "12".
                                    ksAnswer.KsAnswerTxt = (Convert.ToDouble(fontSize.Val.Value) / 2).ToString();
                                }
                                #endregion
                            }
                            else if (pPara == WordParaFindEnum.FontColor)
                            {
                                #region "获取段落字体颜色信息：Word.FontColor"
                                if (rProp.Color != null)
                                {
                                    // The raw colour attribute text is returned without name
                                    // mapping, unlike the fill branches.
                                    ksAnswer.KsAnswerTxt = rProp.Color.Val.ToString();
                                }
                                #endregion
                            }
                            else if (pPara == WordParaFindEnum.TextShadowStyle)
                            {
                                #region "获取内容阴影类型：Word.TextShadowStyle"
                                // A run without a w14 shadow keeps the empty answer.
                                if (rProp.Shadow14 != null)
                                {
                                    // A shadow with all four scaling and skew values at zero and
                                    // no alignment is classed as inner; any other combination is
                                    // classed as outer.
                                    if ((int)rProp.Shadow14.VerticalScalingFactor == 0
                                        && (int)rProp.Shadow14.VerticalSkewAngle == 0
                                        && (int)rProp.Shadow14.HorizontalScalingFactor == 0
                                        && (int)rProp.Shadow14.HorizontalSkewAngle == 0
                                        && (RectangleAlignmentValues)rProp.Shadow14.Alignment == RectangleAlignmentValues.None)
                                    {
                                        ksAnswer.KsAnswerTxt = "msoShadowStyleInnerShadow";
                                    }
                                    else
                                    {
                                        ksAnswer.KsAnswerTxt = "msoShadowStyleOuterShadow";
                                    }
                                }
                                #endregion
                            }

                            // Returns on the first matching run, even if it lacks the requested
                            // setting, so later paragraphs are never consulted.
                            return ksAnswer;
                        }
                    }
                }
                
                // Reached only when no child in the scanned paragraph range matched Find.
                ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                return ksAnswer;
                #endregion

            }
            else if(pPara == WordParaFindEnum.IsTextEffectReflectionExist)
            {
                #region "参考代码：Word.IsTextEffectReflectionExist"                
                // Default answer for a matched run that has no reflection. The answer is the text
                // "true" or "false", not a boolean.
                ksAnswer.KsAnswerTxt = "false";

                RunProperties rProp = null;

                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                int i = 0;

                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    if (Find.Contains(txt))
                    {
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                // No matching run replaces "false" with the not-found text.
                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }

                // The presence of the reflection element alone decides the answer; none of its
                // values are checked.
                if (rProp.Reflection != null)
                {
                    ksAnswer.KsAnswerTxt = "true";
                }
                #endregion
            }
            else if(pPara == WordParaFindEnum.TextEffectReflectionInfo)
            {
                #region "参考代码：Word.TextEffectReflectionInfo"
                // No default is set here, so a matched run without a reflection leaves KsAnswerTxt
                // as it was initialised by KsAnswerOfString.
                RunProperties rProp = null;

                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                int i = 0;

                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    if (Find.Contains(txt))
                    {
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }

                // Only a run with a w14 reflection produces the detailed string.
                if (rProp.Reflection != null)
                {
                    Reflection re = rProp.Reflection;

                    // Produces thirteen "Name:value" pairs joined by "|", in the fixed order of
                    // the placeholders, using the raw attribute values.
                    ksAnswer.KsAnswerTxt = string.Format("BlurRadius:{0}|StartingOpacity:{1}|StartPosition:{2}|EndingOpacity:{3}|EndPosition:{4}|DistanceFromText:{5}|DirectionAngle:{6}|FadeDirection:{7}"
                        + "|HorizontalScalingFactor:{8}|VerticalScalingFactor:{9}|HorizontalSkewAngle:{10}|VerticalSkewAngle:{11}|Alignment:{12}",
                        re.BlurRadius.Value, re.StartingOpacity.Value, re.StartPosition.Value, re.EndingOpacity.Value, re.EndPosition.Value, re.DistanceFromText.Value, re.DirectionAngle.Value, re.FadeDirection.Value,
                        re.HorizontalScalingFactor.Value, re.VerticalScalingFactor.Value, re.HorizontalSkewAngle.Value, re.VerticalSkewAngle.Value, re.Alignment.Value);
                }
                #endregion
            }
            else if(pPara == WordParaFindEnum.ParaNumberStyle_PicFontSize)
            {
                #region "Word.ParaNumberStyle_PicFontSize"

                // This goes back through Document to the same main part to reach its numbering
                // definitions; documents without numbering leave the answer unset.
                NumberingDefinitionsPart ndPart = document.Document.MainDocumentPart.NumberingDefinitionsPart;
                if (ndPart != null)
                {
                    // Only the first FontSize found anywhere in the numbering definitions is used,
                    // whatever list or level it belongs to.
                    if (ndPart.Numbering.Descendants<FontSize>().FirstOrDefault() != null)
                    {
                        try
                        {
                            // The value is in half-points, so "24" becomes 12 and "21" becomes
                            // 10.5 after the division by 2.0 below.
                            int fontSize = Convert.ToInt32(ndPart.Numbering.Descendants<FontSize>().FirstOrDefault().Val.Value);
                            ksAnswer.KsAnswerTxt = (fontSize / 2.0).ToString();
                        }
                        catch(Exception exx)
                        {
                            // Conversion failures are reported in ErrInfo together with the
                            // exception message instead of being thrown.
                            ksAnswer.ErrInfo = "ParaNumberStyle_PicFontSize值读取或转化错误" + exx.Message;
                        }                        
                    }
                }

#endregion
            }
            else if(pPara == WordParaFindEnum.TextOutlineEffectColor)
            {
                #region "参考代码：Word.TextOutlineEffectColor"
                // Stays "无" when the run has no outline, or when the outline has no solid fill
                // with an RGB or scheme colour.
                ksAnswer.KsAnswerTxt = "无";
                
                RunProperties rProp = null;

                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1); //获取段落

                int i = 0;

                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    if (Find.Contains(txt))
                    {
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }

                // Only the w14 text outline is consulted; ordinary run colour does not affect this
                // answer.
                if (rProp.TextOutlineEffect != null)
                {
                    // Takes the first solid fill under the outline; a gradient outline has none
                    // here and keeps "无".
                    SolidColorFillProperties scfp = rProp.TextOutlineEffect.Descendants<SolidColorFillProperties>().FirstOrDefault();
                    if (rProp.TextOutlineEffect != null && scfp!=null)
                    {
                        // An RGB colour takes precedence over a scheme colour.
                        if (scfp.RgbColorModelHex != null)
                        {
                            // A hex value such as "FF0000" becomes "RGB(255,0,0)", which
                            // word_TestColorChange resolves to the name "红色".
                            ksAnswer.KsAnswerTxt = word_Get_tTestColor(scfp.RgbColorModelHex.Val.Value);
                        }
                        else if (scfp.SchemeColor != null)
                        {
                            // A scheme colour is reported through the scheme-name table, for
                            // example "accent2" becomes "强调文字颜色 2"; unknown names give "".
                            string c = scfp.SchemeColor.Val.ToString();
                            c = word_TestContentChange_xml("ThemeColorName1", mdPart: document, tTestContent: c);
                            ksAnswer.KsAnswerTxt = c;
                            
                        }
                    }
                }
                #endregion
            }
            else if(pPara == WordParaFindEnum.TextOutlineEffectLineWidth)
            {
                #region "参考代码：Word.TextOutlineEffectLineWidth"
                // A matched run without an outline keeps "无".
                ksAnswer.KsAnswerTxt = "无";
                RunProperties rProp = null;

                Paragraph para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);

                int i = 0;

                for (; i < para.ChildElements.Count; i++)
                {
                    string txt = para.ChildElements[i].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    if (Find.Contains(txt))
                    {
                        rProp = para.ChildElements[i].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                if (i == para.ChildElements.Count)
                {
                    ksAnswer.KsAnswerTxt = "全文中没有" + Find + "信息";
                    return ksAnswer;
                }

                if (rProp.TextOutlineEffect != null)
                {                    
                    // The line width attribute is returned as text without unit conversion.
                    ksAnswer.KsAnswerTxt = (string)rProp.TextOutlineEffect.LineWidth;                    
                }

                #endregion
            }
            else if(pPara == WordParaFindEnum.TextOutlineColor)
            {
                #region "参考代码：Word.TextOutlineColor"
                // Differs from the other run branches: matching ignores case, and Para -1 selects
                // the Count-th paragraph containing Find.
                ksAnswer.KsAnswerTxt = "无";
                RunProperties rProp = null;

                // Stays null when no paragraph qualifies, which the check after the child scan
                // turns into the not-found text.
                Paragraph para = null;

                // Whole-document mode: paragraphs are tested for Find in document order, and the
                // Count-th hit is chosen.
                if (Para == -1)//若段落号为-1则检查全文
                {
                    int cnt = 0;
                    int i = 1;
                    //获取脚本中最大段落数限制
                    int gmax = ScoringConst.GetWordParasMax();

                    // The loop does not stop at the Count-th hit. Later hits cannot overwrite it
                    // because cnt then exceeds Count.
                    foreach(var p in document.Document.Body.Descendants<Paragraph>())
                    {
                        // Case-insensitive test on the paragraph's full text, so Find may span
                        // several runs here.
                        if (p.InnerText.ToUpper().Contains(Find.ToUpper()))
                        {
                            cnt++;

                            // Count is 1-based because cnt is incremented before the comparison,
                            // so Count 2 picks the second paragraph that contains Find.
                            if (Count == cnt)
                            {
                                para = p;                                
                            }
                        }

                        // The limit is checked after the paragraph has been examined. With a limit
                        // of 3, paragraphs 1 to 4 are examined and the loop stops after the
                        // fourth.
                        if (i > gmax)
                        {
                            i = gmax;
                            break;
                        }

                        i++;
                    }
                }
                else
                {
                    // For a specific Para the paragraph is chosen by position without checking
                    // that it contains Find.
                    para = document.Document.Body.Descendants<Paragraph>().ElementAtOrDefault(Para - 1);    
                }                

                int j = 0;

                // The null test in the loop condition lets a missing paragraph skip the scan
                // safely.
                for (; para != null && j < para.ChildElements.Count; j++)
                {
                    string txt = para.ChildElements[j].InnerText;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        continue;
                    }

                    // Same containment direction as the other branches, here ignoring case: the
                    // child's text must occur inside Find.
                    if (Find.ToUpper().Contains(txt.ToUpper()))
                    {
                        rProp = para.ChildElements[j].Descendants<RunProperties>().FirstOrDefault() ?? new RunProperties();
                        break;
                    }
                }

                // The null check comes first, so ChildElements is never read on a missing
                // paragraph.
                if (para == null || j == para.ChildElements.Count)
                {
                    // The message names the specific paragraph, for example "段落3中没有…信息", or the
                    // whole document when Para is -1.
                    ksAnswer.KsAnswerTxt = (Para == -1 ? "全文" : ("段落" + Para)) + "中没有" + Find + "信息";
                    return ksAnswer;
                }

                // Only a gradient outline produces an answer; solid or missing outlines keep "无".
                if (rProp.TextOutlineEffect != null && rProp.TextOutlineEffect.Descendants<GradientFillProperties>().Any())
                {
                    StringBuilder sb = new StringBuilder();
                    
                    // Only the first gradient under the outline is described.
                    GradientFillProperties gfp = rProp.TextOutlineEffect.Descendants<GradientFillProperties>().FirstOrDefault();
                    
                    // Each stop adds "position_colour" with no separator between stops, so two
                    // stops read like "0_FF0000100000_accent1".
                    foreach (var stop in gfp.GradientStopList.Descendants<GradientStop>())
                    {
                        // A stop's colour is its RGB value if present, otherwise its scheme colour
                        // text, otherwise empty.
                        sb.Append(stop.StopPosition + "_" + (stop.RgbColorModelHex != null ? stop.RgbColorModelHex.Val.ToString() : (stop.SchemeColor != null ? stop.SchemeColor.Val.ToString() : "")));
                    }

                    // "|" separates the stop list from the shade description that follows.
                    sb.Append("|");

                    // As in FillTextEffectType, linear shading wins and is written with its raw
                    // angle.
                    LinearShadeProperties lsp = gfp.Descendants<LinearShadeProperties>().FirstOrDefault();
                    if (lsp != null)
                    {
                        sb.Append(String.Format("线性|方向角度:{0}", lsp.Angle.Value));
                    }
                    else
                    {
                        // Path shading adds a direction for the circle and rectangle kinds,
                        // derived from the fill-to rectangle.
                        PathShadeProperties psp = gfp.Descendants<PathShadeProperties>().FirstOrDefault();
                        if (psp != null)
                        {
                            string d = "";
                            // The direction is worked out only for circle and rectangle paths;
                            // shape paths leave d empty and do not use it.
                            if (psp.Path.Value == PathShadeTypeValues.Circle || psp.Path.Value == PathShadeTypeValues.Rect)
                            {
                                //方向判断1
                                int t = (int)psp.FillToRectangle.Top;
                                int b = (int)psp.FillToRectangle.Bottom;
                                int l = (int)psp.FillToRectangle.Left;
                                int r = (int)psp.FillToRectangle.Right;

                                // The order of the tests matters. An all-zero rectangle meets the
                                // first test and reads "从右下角", while equal non-zero edges, such as
                                // all 50000, pass the first two tests and reach "中心辐射".
                                if (r == 0 && b == 0)
                                {
                                    d = "从右下角";
                                }
                                else if (l == 0 && b == 0)
                                {
                                    d = "从左下角";
                                }
                                else if (t == b && l == r && b == l)
                                {
                                    // Reached only when all four edges are equal and non-zero,
                                    // because any zero value would have matched an earlier corner
                                    // test.
                                    d = "中心辐射";
                                }
                                else if (r == 0 && t == 0)
                                {
                                    d = "从右上角";
                                }
                                else if (l == 0 && t == 0)
                                {
                                    d = "从左上角";
                                }
                            }

                            // Path kinds outside these three add nothing after the "|".
                            switch (psp.Path.Value)
                            {
                                case PathShadeTypeValues.Circle: sb.Append(string.Format("射线|方向:{0}", d)); break;
                                case PathShadeTypeValues.Rect: sb.Append(string.Format("矩形|方向:{0}", d)); break;
                                case PathShadeTypeValues.Shape: sb.Append("路径"); break;
                            }
                        }
                    }

                    ksAnswer.KsAnswerTxt = sb.ToString();
                }
                #endregion
            }
            else if(pPara == WordParaFindEnum.FollowedHyperlinkThemeColor)
            {
                #region "参考代码：Word.FollowedHyperlinkThemeColor"
                // Requires a theme part. The answer is the hex value of the theme's
                // followed-hyperlink colour, read from its first RGB child.
                DocumentFormat.OpenXml.Drawing.Theme theme = document.ThemePart.Theme;
                DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor f = theme.Descendants<DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor>().FirstOrDefault();
                ksAnswer.KsAnswerTxt = f.RgbColorModelHex.Val.ToString();
                #endregion
            }
            else if(pPara == WordParaFindEnum.HyperlinkThemeColor)
            {
                #region "参考代码：Word.HyperlinkThemeColor"
                // Same as the followed case, but for the theme's hyperlink colour.
                DocumentFormat.OpenXml.Drawing.Theme theme = document.ThemePart.Theme;
                DocumentFormat.OpenXml.Drawing.Hyperlink s = theme.Descendants<DocumentFormat.OpenXml.Drawing.Hyperlink>().FirstOrDefault();
                ksAnswer.KsAnswerTxt = s.RgbColorModelHex.Val.ToString();
                #endregion
            }
            else if(pPara == WordParaFindEnum.HyperlinkColor)
            {
                #region "参考代码：Word.HyperlinkColor"
                // A body hyperlink whose text contains Find (case-sensitive) only proves the link
                // exists; the colour reported is the theme's hyperlink colour, not the run's.
                foreach(Hyperlink h in document.Document.Body.Descendants<Hyperlink>())
                {
                    if(h.InnerText.Contains(Find))
                    {
                        // The break after this ends the search at the first qualifying hyperlink.
                        var item = document.ThemePart.Theme.Descendants<DocumentFormat.OpenXml.Drawing.Hyperlink>().FirstOrDefault();
                        ksAnswer.KsAnswerTxt = item.RgbColorModelHex.Val.ToString();
                        break;
                    }
                }

                // The field-code fallback runs only when the loop above found no hyperlink and the
                // answer text is still null.
                if (ksAnswer.KsAnswerTxt == null)
                {
                    //若上面没有找到，则查找Field内容
                    int cnt = 0, i = 1;
                    // Same Count-th paragraph selection and limit as TextOutlineColor, but
                    // matching Find with case.
                    int gmax = ScoringConst.GetWordParasMax();

                    foreach (Paragraph p in document.Document.Body.Descendants<Paragraph>())
                    {
                        Paragraph para = p;
                        // A hyperlink inserted as a field code has no Hyperlink element, so the
                        // paragraph text is searched instead.
                        if (para.InnerText.Contains(Find))
                        {
                            cnt++;

                            if (Count == cnt)
                            {
                                // Within the chosen paragraph, the first field code containing
                                // "HYPERLINK" is used.
                                foreach (FieldCode fc in para.Descendants<FieldCode>())
                                {
                                    if (fc.InnerText.Contains("HYPERLINK"))
                                    {
                                        // Reads the first Color under the field code's parent,
                                        // which is normally its run, as the answer. No Color there
                                        // yields null.
                                        ksAnswer.KsAnswerTxt = fc.Parent.Descendants<Color>().Select(c => c.Val.ToString()).FirstOrDefault();
                                        break;
                                    }
                                }
                            }
                        }

                        // Like TextOutlineColor, the limit is checked after the paragraph is
                        // examined, so one more paragraph than the limit can be read.
                        if (i > gmax)
                        {
                            i = gmax;
                            break;
                        }

                        i++;
                    }
                }

                // The description is set whether or not a colour was found.
                ksAnswer.KsAnswerDescription = string.Format("‘{0}’超链接颜色",Find);
                #endregion
            }

            // Common exit for branches that did not return early; unset fields keep
            // KsAnswerOfString's initial values.
            return ksAnswer;
        }

        /// <summary>
        /// Logger created for each instance under this class's name.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfParaFindXml");

        /// <summary>
        /// 运行未直接设置字号时的继承字号：字符样式、段落样式（无则默认段落样式）沿basedOn向上，最后取文档默认字号
        /// </summary>
        private FontSize GetStyleFontSize(MainDocumentPart document, Paragraph para, RunProperties rProp)
        {
            // No styles part means no inheritance source at all, so the caller's Points answer
            // stays "".
            Styles styles = document.StyleDefinitionsPart?.Styles;
            if (styles == null)
            {
                return null;
            }
            // A paragraph without an explicit style uses the paragraph style flagged as default,
            // if there is one.
            string paraStyle = para.ParagraphProperties?.ParagraphStyleId?.Val?.Value
                ?? styles.Elements<Style>().Where(s => s.Type != null && s.Type.Value == StyleValues.Paragraph && s.Default != null && s.Default.Value)
                    .Select(s => s.StyleId?.Value).FirstOrDefault();
            // The run's character style is tried first and the paragraph style second; a null id
            // in this array is skipped by the inner loop condition.
            foreach (string first in new[] { rProp.RunStyle?.Val?.Value, paraStyle })
            {
                string id = first;
                // The depth limit of 16 stops the walk on cyclic or very long basedOn chains; a
                // missing style id also ends that chain.
                for (int depth = 0; id != null && depth < 16; depth++)
                {
                    Style style = styles.Elements<Style>().FirstOrDefault(s => s.StyleId != null && s.StyleId.Value == id);
                    if (style == null)
                    {
                        break;
                    }
                    // The nearest style in the chain that sets a size wins, so a size in a base
                    // style is hidden by one set closer to the run.
                    if (style.StyleRunProperties?.FontSize != null)
                    {
                        return style.StyleRunProperties.FontSize;
                    }
                    // Follows basedOn to the parent style; no basedOn ends the chain with id null.
                    id = style.BasedOn?.Val?.Value;
                }
            }
            // The last fallback is the document-wide default run size, which may also be absent
            // and return null.
            return styles.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle?.FontSize;
        }

        /// <summary>
        /// Expects at least six hex digits, "RRGGBB". For "00FF00" this builds "RGB(0,255,0)" and
        /// passes it to word_TestColorChange.
        /// </summary>
        public string word_Get_tTestColor(string tTestColor)
        {
            string tResult = "";
            // Each pair is parsed in base 16: "FF8000" gives red 255, green 128 and blue 0.
            tResult = "RGB(" + Convert.ToInt32(tTestColor.Substring(0, 2), 16) + "," + Convert.ToInt32(tTestColor.Substring(2, 2), 16) + "," + Convert.ToInt32(tTestColor.Substring(4, 2), 16) + ")";
            // The empty source always selects word_TestColorChange's Color branch.
            return word_TestColorChange("", tResult);
        }

        /// <summary>
        /// tTestSource picks the table: a name ending in "Index" selects the index table, one
        /// ending in "ThemeColor" the theme table, anything else the colour table. Inputs no table
        /// knows are returned unchanged, or as red/green/blue parts if they are numeric.
        /// </summary>
        public string word_TestColorChange(string tTestSource, string tTestColor)
        {
            // Defaulting to the input means unmatched Index and ThemeColor codes, and unmatched
            // non-numeric colours, come back as given.
            string tResult = tTestColor;
            string tTestColor2;
            int BlueColor;
            int GreenColor;
            int RedColor;
            int pos;
            int colorValue;
            string s1Color, sgreenColor, sblueColor;

            // The length checks need at least one character before the suffix, so "Index" alone
            // falls through to the colour branch.
            if (tTestSource.Length > 5 && tTestSource.EndsWith("Index", StringComparison.Ordinal))
            {
                #region "Index属性值"
                // Maps index codes "-1" to "16" to names; any other code keeps the input text.
                switch (tTestColor)
                {
                    case "-1":
                        tResult = "由文档作者定义的颜色";
                        break;
                    case "0":
                        tResult = "自动";
                        break;
                    case "1":
                        tResult = "黑色";
                        break;
                    case "2":
                        tResult = "蓝色";
                        break;
                    case "3":
                        tResult = "青绿色";
                        break;
                    case "4":
                        tResult = "鲜绿色";
                        break;
                    case "5":
                        tResult = "粉红色";
                        break;
                    case "6":
                        tResult = "红色";
                        break;
                    case "7":
                        tResult = "黄色";
                        break;
                    case "8":
                        tResult = "白色";
                        break;
                    case "9":
                        tResult = "深蓝色";
                        break;
                    case "10":
                        tResult = "青色";
                        break;
                    case "11":
                        tResult = "绿色";
                        break;
                    case "12":
                        tResult = "紫色";
                        break;
                    case "13":
                        tResult = "深红色";
                        break;
                    case "14":
                        tResult = "深黄";
                        break;
                    case "15":
                        tResult = "50% 灰色底纹";
                        break;
                    case "16":
                        tResult = "25% 灰色底纹";
                        break;
                }
                #endregion
            }
            else if (tTestSource.Length > 10 && tTestSource.EndsWith("ThemeColor", StringComparison.Ordinal))
            {
                #region "ThemeColor属性值"
                // Maps numeric theme colour codes "-1" to "15"; any other code keeps the input
                // text.
                switch (tTestColor)
                {
                    case "-1":
                        tResult = "无颜色";
                        break;
                    case "4":
                        tResult = "强调文字颜色 1 ";
                        break;
                    case "5":
                        tResult = "强调文字颜色 2";
                        break;
                    case "6":
                        tResult = "强调文字颜色 3";
                        break;
                    case "7":
                        tResult = "强调文字颜色 4";
                        break;
                    case "8":
                        tResult = "强调文字颜色 5";
                        break;
                    case "9":
                        tResult = "强调文字颜色 6";
                        break;
                    case "12":
                        tResult = "背景色 1";
                        break;
                    case "14":
                        tResult = "背景色 2";
                        break;
                    case "10":
                        tResult = "超链接颜色";
                        break;
                    case "11":
                        tResult = "已访问的超链接颜色";
                        break;
                    case "0":
                        tResult = "深色主色 1";
                        break;
                    case "2":
                        tResult = "深色主色 2";
                        break;
                    case "1":
                        tResult = "浅色主色 1";
                        break;
                    case "3":
                        tResult = "浅色主色 2";
                        break;                        
                    case "13":
                        tResult = "文本颜色 1";
                        break;
                    case "15":
                        tResult = "文本颜色 2";
                        break;
                }
                #endregion
            }
            else
            {
                #region "Color属性值"

                //颜色表： RGB(255,255,255)、#CAFEBAB1
                if (tTestColor.Substring(0, 4).ToUpper() == "RGB(" && tTestColor.Substring(tTestColor.Length - 1, 1) == ")")
                {
                    // Strips "RGB(" and the closing ")", leaving "r,g,b" to split at the commas.
                    tTestColor2 = tTestColor.Substring(4);
                    tTestColor2 = tTestColor2.Substring(0, tTestColor2.Length - 1);

                    pos = tTestColor2.IndexOf(",");

                    // Red is read up to the first comma, and the remainder is then cut after it.
                    RedColor = Convert.ToInt32(tTestColor2.Substring(0, pos));
                    tTestColor2 = tTestColor2.Substring(pos + 1);

                    pos = tTestColor2.IndexOf(",");
                    GreenColor = Convert.ToInt32(tTestColor2.Substring(0, pos));
                    BlueColor = Convert.ToInt32(tTestColor2.Substring(pos + 1));

                    // Packs the colour as red + green*256 + blue*65536. "RGB(0,0,255)" gives
                    // 16711680, which the table names "蓝色", and "RGB(255,0,0)" gives 255, "红色".
                    colorValue = RedColor + GreenColor * 256 + BlueColor * 256 * 256;
                    tTestColor = colorValue.ToString();
                }

                // Accepts only an 8-character value starting with "#". Index 1 is skipped, and
                // indexes 2-3, 4-5 and 6-7 are read as the low, middle and high bytes.
                if (tTestColor.Substring(0, 1).ToUpper() == "#" && tTestColor.Substring(2).Length == 6)
                {
                    sblueColor = tTestColor.Substring(2, 2);
                    sgreenColor = tTestColor.Substring(4, 2);
                    s1Color = tTestColor.Substring(6, 2);

                    // Uses the same packing as the RGB form, with the first pair as the lowest
                    // byte.
                    colorValue = Convert.ToInt32(sblueColor, 16) + Convert.ToInt32(sgreenColor, 16) * 256 + Convert.ToInt32(s1Color, 16) * 256 * 256;
                    tTestColor = colorValue.ToString();
                }

                // The switch compares the packed decimal string against the named colours.
                switch (tTestColor)
                {
                    case "13421619":
                        tResult = "水绿色";
                        break;
                    case "-16777216":
                        tResult = "自动配色默认值；通常为黑色";
                        break;
                    case "0":
                        tResult = "黑色";
                        break;
                    case "16711680":
                        tResult = "蓝色";
                        break;
                    case "10053222":
                        tResult = "蓝灰色";
                        break;
                    case "65280":
                        tResult = "鲜绿色";
                        break;
                    case "13209":
                        tResult = "褐色";
                        break;
                    case "8388608":
                        tResult = "深蓝色";
                        break;
                    case "13056":
                        tResult = "深绿色";
                        break;
                    case "128":
                        tResult = "深红色";
                        break;
                    case "6697728":
                        tResult = "深青色";
                        break;
                    case "32896":
                        tResult = "深黄色";
                        break;
                    case "52479":
                        tResult = "金色";
                        break;
                    case "15987699":
                        tResult = "5% 灰色底纹";
                        break;
                    case "15132390":
                        tResult = "10% 灰色底纹";
                        break;
                    case "14737632":
                        tResult = "12.5% 灰色底纹";
                        break;
                    case "14277081":
                        tResult = "15% 灰色底纹";
                        break;
                    case "13421772":
                        tResult = "20% 灰色底纹";
                        break;
                    case "12632256":
                        tResult = "25% 灰色底纹";
                        break;
                    case "11776947":
                        tResult = "30% 灰色底纹";
                        break;
                    case "10921638":
                        tResult = "35% 灰色底纹";
                        break;
                    case "10526880":
                        tResult = "37.5% 灰色底纹";
                        break;
                    case "10066329":
                        tResult = "40% 灰色底纹";
                        break;
                    case "9211020":
                        tResult = "45% 灰色底纹";
                        break;
                    case "8421504":
                        tResult = "50% 灰色底纹";
                        break;
                    case "7566195":
                        tResult = "55% 灰色底纹";
                        break;
                    case "6710886":
                        tResult = "60% 灰色底纹";
                        break;
                    case "6316128":
                        tResult = "62.5% 灰色底纹";
                        break;
                    case "5855577":
                        tResult = "65% 灰色底纹";
                        break;
                    case "5000268":
                        tResult = "70% 灰色底纹";
                        break;
                    case "4210752":
                        tResult = "75% 灰色底纹";
                        break;
                    case "3355443":
                        tResult = "80% 灰色底纹";
                        break;
                    case "2500134":
                        tResult = "85% 灰色底纹";
                        break;
                    case "2105376":
                        tResult = "87.5% 灰色底纹";
                        break;
                    case "1644825":
                        tResult = "90% 灰色底纹";
                        break;
                    case "789516":
                        tResult = "95% 灰色底纹";
                        break;
                    case "32768":
                        tResult = "绿色";
                        break;
                    case "10040115":
                        tResult = "靛蓝色";
                        break;
                    case "16751052":
                        tResult = "淡紫色";
                        break;
                    case "16737843":
                        tResult = "浅蓝色";
                        break;
                    case "13434828":
                        tResult = "浅绿色";
                        break;
                    case "39423":
                        tResult = "浅橙色";
                        break;
                    case "16777164":
                        tResult = "浅青绿色";
                        break;
                    case "10092543":
                        tResult = "浅黄色";
                        break;
                    case "52377":
                        tResult = "酸橙色";
                        break;
                    case "13107":
                        tResult = "橄榄色";
                        break;
                    case "26367":
                        tResult = "橙色";
                        break;
                    case "16764057":
                        tResult = "淡蓝色";
                        break;
                    case "16711935":
                        tResult = "粉红色";
                        break;
                    case "6697881":
                        tResult = "梅红色";
                        break;
                    case "255":
                        tResult = "红色";
                        break;
                    case "13408767":
                        tResult = "玫瑰色";
                        break;
                    case "6723891":
                        tResult = "海绿色";
                        break;
                    case "16763904":
                        tResult = "天蓝色";
                        break;
                    case "10079487":
                        tResult = "棕黄色";
                        break;
                    case "8421376":
                        tResult = "青色";
                        break;
                    case "16776960":
                        tResult = "青绿色";
                        break;
                    case "8388736":
                        tResult = "紫色";
                        break;
                    case "16777215":
                        tResult = "白色";
                        break;
                    case "65535":
                        tResult = "黄色";
                        break;
                    case "192":
                        tResult = "标准色 深红";
                        break;
                    case "49407":
                        tResult = "标准色 橙色";
                        break;
                    case "5296274":
                        tResult = "标准色 浅绿";
                        break;
                    case "5287936":
                        tResult = "标准色 绿色";
                        break;
                    case "15773696":
                        tResult = "标准色 浅蓝";
                        break;
                    case "12611584":
                        tResult = "标准色 蓝色";
                        break;
                    case "6299648":
                        tResult = "标准色 深蓝";
                        break;
                    case "10498160":
                        tResult = "标准色 紫色";
                        break;
                    default:
                        // Unnamed colours fall here; only an optionally signed number passes the
                        // pattern.
                        const string pattern = @"^(-?\d+)(\.\d+)?$";
                        var reg = new System.Text.RegularExpressions.Regex(pattern);

                        if (reg.IsMatch(tTestColor.Trim()))
                        {
                            // Splits the packed number back into bytes. 33023, from
                            // RGB(255,128,0), gives "红：255、绿：128、蓝：0".
                            tResult = "红：" + Convert.ToInt64(tTestColor) % 256 + "、绿：" + (Convert.ToInt32(Convert.ToInt64(tTestColor) / 256) % 256) + "、蓝：" + (Convert.ToInt32(Convert.ToInt64(tTestColor) / 256 / 256) % 256);
                        }
                        break;
                }
                #endregion
            }

            // Either a name from one of the tables, the red/green/blue breakdown, or the unchanged
            // input.
            return tResult;
        }

        //转换属性值的字面意思
        public string word_TestContentChange_xml(string tTestSource, MainDocumentPart mdPart, string tTestContent)
        {
            // Maps a raw theme value to a readable name. "ThemeColorName1" takes scheme names such
            // as "accent1" or "bg1", and "ThemeColorName2" takes numeric theme indices as text. An
            // unknown source or value returns "".
            string tResult = "";
            switch (tTestSource)
            {
                // Both the long form and the short form of a scheme name map to the same label,
                // for example "background1" and "bg1".
                case "ThemeColorName1":
                    switch (tTestContent)
                    {
                        // "none" is the only value that maps to "无"; names absent from the table
                        // give "".
                        case "none":
                            tResult = "无";
                            break;
                        case "accent1":
                            tResult = "强调文字颜色 1";
                            break;
                        case "accent2":
                            tResult = "强调文字颜色 2";
                            break;
                        case "accent3":
                            tResult = "强调文字颜色 3";
                            break;
                        case "accent4":
                            tResult = "强调文字颜色 4";
                            break;
                        case "accent5":
                            tResult = "强调文字颜色 5";
                            break;
                        case "accent6":
                            tResult = "强调文字颜色 6";
                            break;
                        case "background1":
                        case "bg1":
                            tResult = "背景 1";
                            break;
                        case "background2":
                        case "bg2":
                            tResult = "背景 2";
                            break;
                        case "hyperlink":
                            tResult = "超链接颜色";
                            break;
                        case "followedHyperlink":
                            tResult = "已访问的超链接颜色";
                            break;
                        case "dark1":
                        case "dk1":
                            tResult = "深色主色 1";
                            break;
                        case "dark2":
                        case "dk2":
                            tResult = "深色主色 2";
                            break;
                        case "light1":
                        case "lt1":
                            tResult = "浅色主色 1";
                            break;
                        case "light2":
                        case "lt2":
                            tResult = "浅色主色 2";
                            break;
                        case "text1":
                        case "tx1":
                            tResult = "文本 1";
                            break;
                        case "text2":
                        case "tx2":
                            tResult = "文本 2";
                            break;
                    }
                    break;
                // Numeric indices are named according to the document's theme, so the part must
                // have a theme part.
                case "ThemeColorName2":
                    // The theme's name is compared with the exact literal below, including its
                    // invisible characters.
                    switch (mdPart.ThemePart.Theme.Name.ToString())
                    {
                        // Only a theme whose name equals this literal gets colour names; for
                        // example "4" maps to "蓝色".
                        case "Office 主题\u200b\u200b":
                            switch (tTestContent)
                            {
                                case "13":
                                    tResult = "白色";
                                    break;
                                case "14":
                                    tResult = "黑色";
                                    break;
                                case "15":
                                    tResult = "茶色";
                                    break;
                                case "16":
                                    tResult = "深蓝";
                                    break;
                                case "4":
                                    tResult = "蓝色";
                                    break;
                                case "5":
                                    tResult = "红色";
                                    break;
                                case "6":
                                    tResult = "橄榄色";
                                    break;
                                case "7":
                                    tResult = "紫色";
                                    break;
                                case "8":
                                    tResult = "水绿色";
                                    break;
                                case "9":
                                    tResult = "橙色";
                                    break;
                            }
                            break;
                        // Any other theme maps the same indices to column positions, for example
                        // "13" to "第一列" and "4" to "第五列".
                        default:
                            switch (tTestContent)
                            {
                                case "13":
                                    tResult = "第一列";
                                    break;
                                case "14":
                                    tResult = "第二列";
                                    break;
                                case "15":
                                    tResult = "第三列";
                                    break;
                                case "16":
                                    tResult = "第四列";
                                    break;
                                case "4":
                                    tResult = "第五列";
                                    break;
                                case "5":
                                    tResult = "第六列";
                                    break;
                                case "6":
                                    tResult = "第七列";
                                    break;
                                case "7":
                                    tResult = "第八列";
                                    break;
                                case "8":
                                    tResult = "第九列";
                                    break;
                                case "9":
                                    tResult = "第十列";
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Empty for anything the tables do not cover, which callers concatenate without
            // further checks.
            return tResult;
        }
    }
}
