/*
 * Grades answers in a PowerPoint file by reading its package directly, using the Open XML SDK and
 * DotNetZip, instead of driving the application. Each of the three classes takes the full path of
 * the target file as obj and parses OpvbKey.PropKey case-insensitively into its own enum. It then
 * dispatches on that value and returns a KsAnswerOfString whose KsAnswerTxt holds the found value,
 * or whose ErrInfo explains the failure. Slides are chosen by the 1-based SlideNum: it indexes the
 * presentation's SlideIdList, and the relationship id found there is resolved to a SlidePart.
 * Every package is opened read-only and disposed before the answer is returned.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Ionic.Zip;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

/*注意：该类是采用OpenXml查找参数的示例，OpenXml比Com要快很多。
 * 但有两个问题：（1）只支持frm中PptParseParamOfBodyXml、PptParseParamOfChartXml、PptParseParamOfShapePicExistXml这些类（它们是从Xml方式不能获取数据的情况下添加的），而且并不支持这些类的全部功能；
 * （2）由于使用Xml方式读取比较自由，所以注意代码的健壮性，下面的实现，对于正确设置的xml而言，应该没有问题
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// Answers slide-body questions: whether a file exists next to the presentation, distinct theme
    /// names and their count, slide background and video settings, and the font scheme of a named
    /// theme.
    /// </summary>
    public class PptParseParamOfBodyXml : AbstractPptParseParamOfBody
    {
        /// <summary>
        /// Used here only to record the empty-path case before the exception is thrown.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfBodyXml");
        /// <summary>
        /// obj must be the target file path as a string; a non-string or empty value is treated as
        /// a missing file.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //输入文件为目标文件 的完整路径
            string filePath = obj as string;
            // A missing path throws instead of returning an ErrInfo answer, so the caller must
            // handle IllegalMarkParamException.
            if (String.IsNullOrEmpty(filePath)) { log.Debug("考生目标文件为空", new object[0]); throw new IllegalMarkParamException("PptParseParamOfBodyXml", "目标文件为空！"); }

            PptBodyEnum pptBody = PptBodyEnum.NotSupport;
            // Enum.Parse throws on a null or unknown PropKey; catching every exception maps all of
            // those cases to NotSupport.
            try { pptBody = (PptBodyEnum)Enum.Parse(typeof(PptBodyEnum), this.OpvbKey.PropKey, true); }
            catch (Exception) { pptBody = PptBodyEnum.NotSupport; }
            var ksAnswer = new KsAnswerOfString();
            if (pptBody == PptBodyEnum.NotSupport) { ksAnswer.ErrInfo = "不支持的属性类型！"; return ksAnswer; }

            // ksAnswer2 carries the theme and font-scheme results, and is also what the method
            // returns for enum values that none of the branches handle.
            var ksAnswer2 = new KsAnswerOfString();
            if (pptBody == PptBodyEnum.IsExistFile)
            {
                //该文件 “存在”，指的是 与该ppt所在目录下是否存在该文件即可
                string targetFile = Path.Combine(Path.GetDirectoryName(filePath), this.Find);
                if (File.Exists(targetFile))
                {
                    ksAnswer.KsAnswerTxt = "true";
                    ksAnswer.KsAnswerDescription = "文件存在。";
                }
                else
                {
                    ksAnswer.KsAnswerTxt = "false";
                    ksAnswer.KsAnswerDescription = "文件不存在。";
                }
                return ksAnswer;
            }
            // Both theme cases share one scan of the zip entries and differ only in how the
            // collected list is reported.
            if (pptBody == PptBodyEnum.ThemeNotRepeatNums || pptBody == PptBodyEnum.ThemeNottRepeatNames)
            {
                // “主题数”的作答中，主题可能有下面几种命名方式：theme1.xml、theme_2.xml，这种形式目前都属于不重复主题。以theme开头即可，编号没有数值限制
                string InnerPath = "ppt/theme/theme";
                string EndPath = ".xml";

                List<string> di = new List<string>();
                // The .pptx is read as a plain zip here, so theme parts are found by entry name
                // rather than through package relationships.
                using (ZipFile zip = ZipFile.Read(filePath))
                {
                    foreach (string str in zip.EntryFileNames)
                    {
                        // Entries shorter than the prefix are skipped first so that the Substring
                        // call below cannot go out of range.
                        if (String.IsNullOrEmpty(str) || str.Length < InnerPath.Length) { continue; }
                        // The prefix check is case-insensitive, so "ppt/theme/theme1.xml" and
                        // "PPT/Theme/theme_2.xml" both pass, while
                        // "ppt/theme/_rels/theme1.xml.rels" fails here.
                        if (!InnerPath.Equals(str.Substring(0, InnerPath.Length), StringComparison.OrdinalIgnoreCase)) { continue; }
                        // The suffix check then keeps only .xml entries with that prefix.
                        if (!EndPath.Equals(str.Substring(str.Length - EndPath.Length), StringComparison.OrdinalIgnoreCase)) { continue; }

                        using (MemoryStream ms = new MemoryStream())
                        {
                            zip[str].Extract(ms);
                            var xmlDoc = new XmlDocument();
                            // Extract leaves the stream positioned at its end, so it is rewound
                            // before Load; without this Load would find no content.
                            ms.Position = 0;
                            xmlDoc.Load(ms);
                            string themeNames = GetThemeNotRepeatNums(xmlDoc);
                            // A theme whose name equals Find (ignoring case) is left out, and
                            // duplicates are dropped with a case-sensitive Contains; for example,
                            // themes Office, Office and Retro with Find "retro" give the list
                            // [Office].
                            if (!themeNames.Equals(this.Find, StringComparison.OrdinalIgnoreCase) && !di.Contains(themeNames)) { di.Add(themeNames); }
                        }
                    }
                }
                
                // With the example above, the count gives "1" and the name case below gives
                // "Office"; several names are joined with ";".
                if (pptBody == PptBodyEnum.ThemeNotRepeatNums) { ksAnswer2.KsAnswerTxt = di.Count.ToString(); }
                else if (pptBody == PptBodyEnum.ThemeNottRepeatNames) { ksAnswer2.KsAnswerTxt = String.Join(";", di); }

                return ksAnswer2;
            }
            else if (pptBody == PptBodyEnum.HasBackgroundPr || pptBody == PptBodyEnum.HideWhileNotPlaying)
            {
                //获取指定slide的信息
                using (PresentationDocument presentationDocument = PresentationDocument.Open(filePath, false))
                {
                    PresentationPart presentationPart = presentationDocument.PresentationPart;
                    if (presentationPart != null && presentationPart.Presentation != null)
                    {
                        // SlideIdList order is the slide order, so position SlideNum - 1 is the
                        // requested slide.
                        DocumentFormat.OpenXml.OpenXmlElementList slideIds = presentationPart.Presentation.SlideIdList.ChildElements;
                        int slideSum = slideIds.Count();
                        // SlideNum must lie in 1..slide count; for example, SlideNum 5 in a
                        // three-slide file returns an ErrInfo that states both numbers.
                        if (SlideNum < 1 || SlideNum > slideSum)
                        {
                            ksAnswer.ErrInfo = "幻灯片总数为:" + slideSum.ToString() + ",题目要求在第" + SlideNum.ToString() + "个幻灯片中查找";
                            return ksAnswer;
                        }

                        // The slide id holds only a relationship id, which GetPartById turns into
                        // the actual slide part.
                        string relId = (slideIds[SlideNum - 1] as DocumentFormat.OpenXml.Presentation.SlideId).RelationshipId;
                        SlidePart slide = (SlidePart)presentationPart.GetPartById(relId);

                        if (pptBody == PptBodyEnum.HasBackgroundPr)
                        {
                            // Any p:bgPr element anywhere in the slide counts as a background
                            // being set; if none is found, control falls through to the "false"
                            // answer below.
                            P.BackgroundProperties backgroundProperties = slide.Slide.Descendants<P.BackgroundProperties>().FirstOrDefault();
                            if (backgroundProperties != null)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                return ksAnswer;
                            }
                        }
                        else if (pptBody == PptBodyEnum.HideWhileNotPlaying)
                        {
                            // Only the first media node on the slide is examined, so a slide with
                            // several videos is judged by the first one in document order.
                            P.CommonMediaNode mediaNode = slide.Slide.Descendants<P.CommonMediaNode>().FirstOrDefault();
                            if (mediaNode != null)
                            {
                                // A missing showWhenStopped attribute is treated the same as true,
                                // meaning the video stays visible when it is not playing.
                                ksAnswer.KsAnswerTxt = (mediaNode.ShowWhenStopped == null || mediaNode.ShowWhenStopped.Value) ? "视频未播放时不隐藏" : "视频未播放时隐藏";
                            }
                            else
                            {
                                ksAnswer.ErrInfo = String.Format("幻灯片 {0} 中无视频", SlideNum.ToString());
                            }
                            return ksAnswer;
                        }
                    }
                }
                // Reached when the slide has no background properties or the package has no
                // readable presentation part.
                ksAnswer.KsAnswerTxt = "false";
                return ksAnswer;
            }
            else if (pptBody == PptBodyEnum.SlideThemeFontSchemeName)
            {
                //获取幻灯片母版所使用的主题的字体信息
                using (PresentationDocument presentationDocument = PresentationDocument.Open(filePath, false))
                {
                    PresentationPart presentationPart = presentationDocument.PresentationPart;
                    if (presentationPart != null && presentationPart.Presentation != null)
                    {
                        // Each slide master is checked in turn, and the first one whose theme name
                        // matches Define1 supplies the answer.
                        foreach (SlideMasterPart s in presentationPart.SlideMasterParts)
                        {
                            string themeName = s.SlideMaster.SlideMasterPart.ThemePart.Theme.Name;
                            // This comparison is ordinal and case-sensitive, unlike the theme-name
                            // checks above.
                            if (Define1.Equals(themeName))
                            {
                                // The answer is the name of the font scheme declared in that
                                // theme's elements.
                                ksAnswer2.KsAnswerTxt = s.SlideMaster.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme.Name.Value;
                                return ksAnswer2;
                            }
                        }
                    }
                }
                ksAnswer2.ErrInfo = "未找到指定主题‘" + this.Define1 + "’下的主题字体";
                return ksAnswer2;
            }

            // Returned unchanged for enum values that none of the branches above handle.
            return ksAnswer2;
        }

        /// <summary>
        /// Returns the name attribute of the root a:theme element of a theme part; the prefix "a"
        /// is bound to the DrawingML main namespace so that XPath can match it.
        /// </summary>
        private string GetThemeNotRepeatNums(XmlDocument xmlDoc)
        {
            string namespacePath = "a:theme", nameAttValue = "name";

            XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
            manager.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            
            XmlNode node = xmlDoc.SelectSingleNode(namespacePath, manager);
            return ((XmlElement)node).GetAttribute(nameAttValue);
        }
    }

    /// <summary>
    /// Answers chart questions on a given slide; the only property handled is the animation
    /// sequence setting of a chart.
    /// </summary>
    public class PptParseParamOfChartXml : AbstractPptParseParamOfChart
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfChartXml");

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //输入文件为目标文件 的完整路径
            string filePath = obj as string;
            if (String.IsNullOrEmpty(filePath)) { log.Debug("考生目标文件为空", new object[0]); throw new IllegalMarkParamException("PptParseParamOfBodyXml", "目标文件为空！"); }

            PptChartEnum pptChart = PptChartEnum.NotSupport;
            // As in the body class, a null or unknown PropKey becomes NotSupport through the
            // catch.
            try { pptChart = (PptChartEnum)Enum.Parse(typeof(PptChartEnum), OpvbKey.PropKey, true); }
            catch (Exception) { pptChart = PptChartEnum.NotSupport; }
            var ksAnswer = new KsAnswerOfString();
            if (pptChart == PptChartEnum.NotSupport) { ksAnswer.ErrInfo = "不支持的属性类型！"; return ksAnswer; }
            
            using (PresentationDocument presentationDocument = PresentationDocument.Open(filePath, false))
            {
                PresentationPart presentationPart = presentationDocument.PresentationPart;
                if (presentationPart == null)
                {
                    ksAnswer.ErrInfo = "打开文件‘" + filePath + "’出错";
                    return ksAnswer;
                }
                P.Presentation pptPresentation = presentationPart.Presentation;
                DocumentFormat.OpenXml.OpenXmlElementList slideIds = pptPresentation.SlideIdList.ChildElements;
                int slideNum = slideIds.Count;
                // A SlideNum larger than the slide count is reported as a slide that was not
                // found.
                if (SlideNum > slideNum)
                {
                    ksAnswer.ErrInfo = "未在文件中找到指定的幻灯片！";
                    return ksAnswer;
                }
                P.SlideId slideId = slideIds[SlideNum - 1] as P.SlideId;
                string relId = slideId.RelationshipId;

                SlidePart slide = presentationPart.GetPartById(relId) as SlidePart;
                if (pptChart == PptChartEnum.ChartAnimationEffectOptions_Sequence)
                {
                    string chartAnima = "";
                    // Animation settings live under p:timing, so a slide without it has no chart
                    // animation, and control falls through to the error below.
                    if (slide.Slide.Descendants<P.Timing>().FirstOrDefault() != null)
                    {
                        int index = 0;
                        // bldGraphic elements are visited in document order, and their position is
                        // matched against ChartNum.
                        foreach (P.BuildGraphics b in (slide.Slide.Descendants<P.Timing>()?.FirstOrDefault()).Descendants<P.BuildGraphics>())
                        {
                            if (b == null) { ksAnswer.ErrInfo = "考生未设置动画效果选项！"; return ksAnswer; }

                            index++;
                            // A ChartNum below 1 is treated as 1; for example, ChartNum 0 picks
                            // the first bldGraphic, and ChartNum 3 picks the third.
                            if (index == (ChartNum < 1 ? 1 : ChartNum))
                            {
                                // bldAsOne means the chart animates as one object; otherwise the
                                // bldSub/bldChart settings decide the answer.
                                if (b.BuildAsOne != null)
                                {
                                    chartAnima = "作为一个对象";
                                }
                                else if (b.BuildSubElement.BuildChart != null)
                                {
                                    //设置为序列时，不显示具体信息，且始终为 true
                                    if (b.BuildSubElement.BuildChart.Build == null)
                                    {
                                        chartAnima = "整批发送";
                                    }
                                    else
                                    {
                                        // An explicit bld attribute is reported as the name of its
                                        // enum member, while a missing attribute is reported as
                                        // animating all at once.
                                        chartAnima = b.BuildSubElement.BuildChart.Build.Value.ToString();
                                    }
                                }
                                // The loop stops at the matching graphic whether or not a value
                                // was produced.
                                break;
                            }
                        }
                    }

                    // An empty result means there was no timing, there were fewer bldGraphic
                    // elements than the requested index, or the chosen one had neither setting;
                    // all of these are reported as animation options not set.
                    if (!String.IsNullOrEmpty(chartAnima))
                    {
                        ksAnswer.KsAnswerTxt = chartAnima;
                    }
                    else
                    {
                        ksAnswer.ErrInfo = "考生未设置动画效果选项！";
                    }
                }
            }
            
            return ksAnswer;
        }
    }

    /// <summary>
    /// Answers picture questions: size and background removal of a picture on a given slide, and
    /// effect style or recolor of a picture on the slide master.
    /// </summary>
    public class PptParseParamOfShapePicExistXml : AbstractPptParseParamOfShapePicExist
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfShapePicExistXml");
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //输入文件为目标文件 的完整路径
            string filePath = obj as string;
            if (String.IsNullOrEmpty(filePath)) { log.Debug("考生目标文件为空", new object[0]); throw new IllegalMarkParamException("PptParseParamOfShapePicExistXml", "目标文件为空！"); }

            PptShapePicExistEnum pptShapePicEnum = PptShapePicExistEnum.NotSupport;
            try { pptShapePicEnum = (PptShapePicExistEnum)Enum.Parse(typeof(PptShapePicExistEnum), OpvbKey.PropKey, true); }
            catch (Exception) { pptShapePicEnum = PptShapePicExistEnum.NotSupport; }
            var ksAnswer = new KsAnswerOfString();
            if (pptShapePicEnum == PptShapePicExistEnum.NotSupport) { ksAnswer.ErrInfo = "不支持的属性类型！"; return ksAnswer; }

            KsAnswerOfString ksAnswerTxt = new KsAnswerOfString();
            // SlideNum is checked before the file is opened, so a value below 1 never opens the
            // package.
            if (SlideNum < 1)
            {
                ksAnswerTxt.ErrInfo = "SlideNum参数为'" + this.SlideNum.ToString() + "',设置错误!";
                log.Debug(ksAnswerTxt.ErrInfo, new object[0]);
                return ksAnswerTxt;
            }
            using (PresentationDocument presentationDocument = PresentationDocument.Open(filePath, false))
            {
                PresentationPart presentationPart = presentationDocument.PresentationPart;
                if (presentationPart != null && presentationPart.Presentation != null)
                {
                    // These two properties read the PicFrame-th picture of the requested slide.
                    if (pptShapePicEnum == PptShapePicExistEnum.PicSize || pptShapePicEnum == PptShapePicExistEnum.IsPicBackgroundRemoval)
                    {
                        P.Presentation pPresentation = presentationPart.Presentation;
                        if (pPresentation.SlideIdList != null)
                        {
                            DocumentFormat.OpenXml.OpenXmlElementList slideIds = pPresentation.SlideIdList.ChildElements;
                            // Besides returning an ErrInfo, the too-large case is also logged.
                            if (SlideNum > slideIds.Count)
                            {
                                ksAnswerTxt.ErrInfo = "SlideNum个数'" + SlideNum.ToString() + "'大于考生作答幻灯片数量'" + slideIds.Count.ToString() + "'。";
                                log.Debug(ksAnswerTxt.ErrInfo, new object[0]);
                                return ksAnswerTxt;
                            }

                            string relId = (slideIds[SlideNum - 1] as P.SlideId).RelationshipId;
                            SlidePart slide = presentationPart.GetPartById(relId) as SlidePart;
                            if (slide != null && slide.Slide != null)
                            {
                                int index = 0;

                                // Pictures are counted across all descendants in document order,
                                // including pictures inside group shapes.
                                foreach (P.Picture p in slide.Slide.Descendants<P.Picture>())
                                {
                                    P.Picture picture = p;

                                    index++;
                                    // PicFrame is 1-based; a value of 0 or below never matches, so
                                    // the result becomes the "not found" error after the loop.
                                    if (index == PicFrame)
                                    {
                                        if (pptShapePicEnum == PptShapePicExistEnum.PicSize)
                                        {
                                            // The blip's r:embed value is a relationship id of the
                                            // slide part, which locates the image part.
                                            string imageRIdValue = picture.BlipFill.Blip.Embed.Value;

                                            DocumentFormat.OpenXml.Packaging.ImagePart ip = (DocumentFormat.OpenXml.Packaging.ImagePart)slide.GetPartById(imageRIdValue);
                                            using (Stream imageStream = ip.GetStream(FileMode.Open, FileAccess.Read))
                                            using (System.Drawing.Image image = System.Drawing.Image.FromStream(imageStream))
                                            {
                                                // Reports the pixel size with height first; for
                                                // example, an image 300 pixels high and 400 wide
                                                // gives "300*400".
                                                ksAnswerTxt.KsAnswerTxt = image.Size.Height.ToString() + "*" + image.Size.Width.ToString();
                                                ksAnswerTxt.KsAnswerDescription = "图片高度和宽度为:'" + ksAnswerTxt.KsAnswerTxt + "'";
                                            }
                                        }
                                        else if (pptShapePicEnum == PptShapePicExistEnum.IsPicBackgroundRemoval)
                                        {
                                            // Background removal is indicated by the presence of
                                            // an a14:backgroundRemoval element anywhere inside the
                                            // picture.
                                            DocumentFormat.OpenXml.Office2010.Drawing.BackgroundRemoval backgroundRemoval = picture.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.BackgroundRemoval>().FirstOrDefault();
                                            ksAnswerTxt.KsAnswerTxt = backgroundRemoval != null ? "true" : "false";
                                        }
                                        return ksAnswerTxt;
                                    }
                                }
                            }

                        }
                        // Reached when the slide list is missing, the slide part cannot be
                        // resolved, or the slide has fewer pictures than PicFrame.
                        ksAnswerTxt.ErrInfo = "从考生作答中未得到要求的图片信息!";
                    }
                    else if (pptShapePicEnum == PptShapePicExistEnum.MasterPicStyle || pptShapePicEnum == PptShapePicExistEnum.MasterPicRecolor)
                    {
                        //由于当前使用默认母版，所以假定获取到的考生作答文件就是默认母版设置的
                        //获取幻灯片母版图片的样式
                        P.Presentation pPresentation = presentationPart.Presentation;
                        // The master is found through the first slide's layout, not from the
                        // presentation's list of masters, so only the master used by slide 1 is
                        // examined.
                        DocumentFormat.OpenXml.OpenXmlElementList slideIds = (pPresentation.SlideIdList).ChildElements;
                        string relId = (slideIds[0] as P.SlideId).RelationshipId;
                        SlidePart slide = presentationPart.GetPartById(relId) as SlidePart;
                        SlideMasterPart smp = slide.SlideLayoutPart.SlideMasterPart;
                        P.SlideMaster sm = smp.SlideMaster;

                        int index = 0;

                        // Master pictures are counted in document order and matched against
                        // PicFrame, the same way as slide pictures.
                        foreach (var p in sm.Descendants<P.Picture>())
                        {
                            P.Picture picture = p;

                            index++;
                            if (index == PicFrame)
                            {
                                if (pptShapePicEnum == PptShapePicExistEnum.MasterPicStyle)
                                {
                                    // Any a:effectLst under the picture's shape properties counts
                                    // as a picture style being applied.
                                    var effectLst = picture.ShapeProperties.Descendants<A.EffectList>()?.FirstOrDefault();
                                    if (effectLst != null) { ksAnswerTxt.KsAnswerTxt = "true"; }
                                    else { ksAnswerTxt.KsAnswerTxt = "false"; }
                                    return ksAnswerTxt;
                                }
                                else if (pptShapePicEnum == PptShapePicExistEnum.MasterPicRecolor)
                                {
                                    //获取该幻灯片的母版，以判断图片样式是否改变过
                                    var duotone = picture.BlipFill.Blip.Descendants<A.Duotone>()?.FirstOrDefault();
                                    // Recoloring is detected through an a:duotone element on the
                                    // blip; if there is none, the picture is reported as not
                                    // recolored.
                                    if (duotone == null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "false";
                                        return ksAnswerTxt;
                                    }

                                    // A duotone counts as recolored when it holds a color in any
                                    // of six forms: preset, system, scheme, HSL, hex RGB or
                                    // percentage RGB. They are checked in that order, and the
                                    // first one found answers "true".
                                    var color = duotone.Descendants<A.PresetColor>()?.FirstOrDefault();
                                    if (color != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    var systemColor = duotone.Descendants<A.SystemColor>()?.FirstOrDefault();
                                    if (systemColor != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    var schemeColor = duotone.Descendants<A.SchemeColor>()?.FirstOrDefault();
                                    if (schemeColor != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    var hslColor = duotone.Descendants<A.HslColor>()?.FirstOrDefault();
                                    if (hslColor != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    var rgbColorHex = duotone.Descendants<A.RgbColorModelHex>()?.FirstOrDefault();
                                    if (rgbColorHex != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    var rgbColor = duotone.Descendants<A.RgbColorModelPercentage>()?.FirstOrDefault();
                                    if (rgbColor != null)
                                    {
                                        ksAnswerTxt.KsAnswerTxt = "true";
                                        return ksAnswerTxt;
                                    }

                                    // A duotone with none of those color forms is reported as not
                                    // recolored.
                                    ksAnswerTxt.KsAnswerTxt = "false";
                                    return ksAnswerTxt;
                                }

                                break;
                            }
                        }

                        // Reached when the master holds fewer pictures than PicFrame.
                        ksAnswerTxt.ErrInfo = "未找到母版中的图片";
                    }
                }
            }

            // Also returns the empty answer for enum values that none of the branches handle, and
            // for packages without a presentation part.
            return ksAnswerTxt;
        }
    }
}
