/*
 * Answers a text-effect query for one slide of a candidate's .pptx file, using the same key
 * parsing, read-only open and 1-based slide lookup as the SmartArt parser. Only
 * ShapeAnimEffect_Options is handled. For that key, GetShpIDByFind takes the first shape whose
 * text contains TextCharactor, and GetShpeAnimEffOpts then finds the paragraph build entry in the
 * slide timing whose spid equals that shape's id. That entry's build type, or the whole-batch
 * label, is the answer. Any other parsed key returns an empty answer.
 */
using System;
using System.Linq;
using System.Text;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using OpenXml = DocumentFormat.OpenXml;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Presentation = DocumentFormat.OpenXml.Presentation;
using pptxService;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.Infrastructure.PptParse.Interface;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// Ppt文本效果Xml解析
    /// </summary>
    public class PptParseParamOfTextEffectXml : AbstractPptParseParamOfTextEffect
    {
        /// <summary>
        /// 获取考生指定的内容
        /// </summary>
        /// <param name="obj">考生文档信息,文件路径</param>
        /// <param name="scoringResourcePath">评分资源路径</param>
        /// <returns></returns>
        public override TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            string ksFilePath = obj as string;
            if (string.IsNullOrEmpty(ksFilePath))
            {
                log.Debug("考生目标文件为空");
                throw new IllegalMarkParamException(
                    "PptParseParamOfSmartArtXml", "目标文件为空！");
            }
            PptTextEffectEnum textEffEnom = PptTextEffectEnum.NotSupport;
            try
            {
                // A key that fails to parse, including a null key, is caught and treated as
                // NotSupport.
                textEffEnom = (PptTextEffectEnum)Enum.Parse(typeof(PptTextEffectEnum), this.OpvbKey.PropKey, true);            
            }
            catch (Exception)
            {
                textEffEnom = PptTextEffectEnum.NotSupport;
            }
            KsAnswerOfString ks = new KsAnswerOfString();
            if (textEffEnom == PptTextEffectEnum.NotSupport)
            {
                ks.ErrInfo = "不支持的属性类型！";
                return ks;
            }
            using (PresentationDocument doc = PresentationDocument.Open(ksFilePath, false))
            {
                PresentationPart presp = doc.PresentationPart;
                if (presp == null)
                {
                    ks.ErrInfo = "打开文件‘" + ksFilePath + "’出错";
                    return ks;
                }
                Presentation.Presentation pn = presp.Presentation;
                var slideIds = pn.SlideIdList.ChildElements;
                int totalSlides = slideIds.Count;
                // SlideNum is 1-based; only the upper bound is checked before indexing.
                if (this.SlideNum > totalSlides)
                {
                    ks.ErrInfo = "未在文件中找到指定的幻灯片！";
                    return ks;
                }
                var slideId = slideIds[this.SlideNum - 1] as Presentation.SlideId;
                var relateStrId = slideId.RelationshipId;
                var spart = presp.GetPartById(relateStrId) as SlidePart;
                if (textEffEnom == PptTextEffectEnum.ShapeAnimEffect_Options)
                {
                    return GetShpeAnimEffOpts(spart);
                }
            }
            // Reached by every parsed key except ShapeAnimEffect_Options, and returns an answer
            // with no text and no error.
            return ks;
        }

        /// <summary>
        /// 文本含有特殊字符，该关键字对象在Slide对象中会被切割，无法直接找到对应的文体，需要通过Text进行查找
        /// </summary>
        /// <param name="slidePart"></param>
        /// <returns></returns>
        private TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetShpeAnimEffOpts(SlidePart slidePart)
        {
            KsAnswerOfString ks = new KsAnswerOfString();

            // An empty id means either the slide has no timing or no shape contains TextCharactor.
            string spId = GetShpIDByFind(slidePart);
            // A non-empty spId means GetShpIDByFind already found a Timing, so FirstOrDefault is
            // not null on this path.
            if (!string.IsNullOrEmpty(spId)
                && slidePart.Slide.Descendants<Presentation.Timing>().FirstOrDefault().Descendants<Presentation.BuildParagraph>() != null)
            {
                var bParas = slidePart.Slide.Descendants<Presentation.Timing>().FirstOrDefault().Descendants<Presentation.BuildParagraph>();
                foreach (Presentation.BuildParagraph bp in bParas)
                {
                    // This compares the spid attribute with the shape's cNvPr id as strings.
                    if (spId.Equals(bp.ShapeId))
                    {
                        // A missing bld attribute is reported as whole-batch delivery; otherwise
                        // the attribute's value is returned as text.
                        if (bp.Build == null)
                        {
                            ks.KsAnswerTxt = "整批发送";
                        }
                        else
                        {
                            ks.KsAnswerTxt = ((Presentation.BuildParagraph)bp).Build.Value.ToString();
                        }
                        // The first paragraph build entry for the shape decides the answer.
                        return ks;
                    }
                }

            }
            ks.ErrInfo = "根据条件未找到考生设置的动画";
            return ks;
           
        }

        /// <summary>
        /// 获取首次发现文本对应的形状，这样可以判断考生是否设置该文本的动画，如果当不存在时，认为文本依附默认形状
        /// </summary>
        /// <param name="slidePart"></param>
        /// <returns></returns>
        private string GetShpIDByFind(SlidePart slidePart)
        {
            // Without an animation timing element there is nothing to match, so the id stays
            // empty.
            var spTiming = slidePart.Slide.Descendants<Presentation.Timing>().FirstOrDefault();
            string spId = string.Empty;
            if (spTiming != null)
            {
                // Descendants also yields shapes nested in groups, in document order; the first
                // shape whose text contains TextCharactor wins.
                var shps = slidePart.Slide.Descendants<Presentation.Shape>();
                string  strShp;
                //首次发现定位对应关键字
                foreach (Presentation.Shape shp in shps)
                {
                    strShp = GetShapeText(shp);
                    // Contains is ordinal and case-sensitive. Runs are joined within a paragraph,
                    // so text split across runs still matches, but a TextCharactor that spans two
                    // paragraphs does not.
                    if (!string.IsNullOrEmpty(strShp) && strShp.Contains(this.TextCharactor))
                    {
                        
                        spId = shp.NonVisualShapeProperties.NonVisualDrawingProperties.Id.Value.ToString();
                        break;
                    }
                   
                }
            }
            return spId;
        } 


        /// <summary>
        /// 获取形状中的文本
        /// </summary>
        /// <param name="shp"></param>
        /// <returns></returns>
        private string GetShapeText(Presentation.Shape shp)
        {
            // Each paragraph's runs are concatenated and followed by a line break; for example,
            // runs "Hel" and "lo" give "Hello" plus the break. Paragraphs with no text are
            // skipped.
            StringBuilder bufP = new StringBuilder();
            StringBuilder buf;
            foreach (var p in shp.Descendants<Drawing.Paragraph>())
            {
                buf = new StringBuilder();
                foreach (var t in p.Descendants<Drawing.Text>())
                {
                    buf.Append(t.Text);
                }
                if (buf.Length > 0)
                {
                    bufP.AppendLine(buf.ToString());
                }
            }
            return bufP.ToString();
        }
        /// <summary>
        /// This logger is used only when the file path is empty.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfTextEffectXml");
    }
}
