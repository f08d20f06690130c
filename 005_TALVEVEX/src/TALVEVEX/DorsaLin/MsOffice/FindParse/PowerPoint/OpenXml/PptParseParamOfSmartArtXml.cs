/*
 * Opens a candidate's .pptx file read-only with the Open XML SDK and answers one SmartArt property
 * query for one slide. The property key is parsed case-insensitively into PptSmartArtEnum. The
 * slide is located through SlideNum, the presentation's slide id list and that id's relationship.
 * A branch for each supported value then reads one of these: a hyperlink's click action or target,
 * the SmartArt animation build mode, fill-texture images, the picture count, or a node's type or
 * layout. Answers and failures both come back in a KsAnswerOfString, through KsAnswerTxt or
 * ErrInfo. The image branches call GetZipImage, which reopens the same file as a zip archive to
 * measure each image.
 */
using System;
using System.Linq;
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
using Ionic.Zip;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.Infrastructure.PptParse.Interface;
using System.Drawing;
using System.IO;
using DocumentFormat.OpenXml.Drawing.Diagrams;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// Ppt中SmartArt解析
    /// </summary>
    public class PptParseParamOfSmartArtXml : AbstractPptParseParamOfSmartArt
    {
        /// <summary>
        /// 获取考生指定的内容
        /// </summary>
        /// <param name="obj">考生文档信息,文件路径</param>
        /// <param name="scoringResourcePath">评分资源路径</param>
        /// <returns></returns>
        public override TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A non-string obj becomes null here and so takes the same exception path as an empty
            // path.
            string ksFilePath = obj as string;
            if (string.IsNullOrEmpty(ksFilePath))
            {
                log.Debug("考生目标文件为空");
                throw new IllegalMarkParamException(
                    "PptParseParamOfSmartArtXml", "目标文件为空！");
            }
            PptSmartArtEnum smartEnum = PptSmartArtEnum.NotSupport;
            try
            {
                // Enum.Parse with ignoreCase true throws on an unknown or null key; the catch maps
                // that to NotSupport, so an unrecognised key produces an ErrInfo answer rather
                // than an exception.
                smartEnum = (PptSmartArtEnum)Enum.Parse(typeof(PptSmartArtEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                smartEnum = PptSmartArtEnum.NotSupport;
            }
            KsAnswerOfString ks = new KsAnswerOfString();
            if (smartEnum == PptSmartArtEnum.NotSupport)
            {
                ks.ErrInfo = "不支持的属性类型！";
                return ks;
            }
            // The false argument opens the package read-only, and the using block closes it on
            // every return inside.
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
                // SlideNum is 1-based and is checked only against the upper bound; with 3 slides,
                // SlideNum 3 reads index 2 and SlideNum 4 reports the slide as not found.
                if (this.SlideNum > totalSlides)
                {
                    ks.ErrInfo = "未在文件中找到指定的幻灯片！";
                    return ks;
                }
                var slideId = slideIds[this.SlideNum - 1] as Presentation.SlideId;
                var relateStrId = slideId.RelationshipId;
                var spart = presp.GetPartById(relateStrId) as SlidePart;
                //修改过链接
                if (smartEnum == PptSmartArtEnum.SmartArthlinkClick
                    || smartEnum == PptSmartArtEnum.SmartArthlinkClickUri)
                {
                    // Both hyperlink keys walk every diagram data part of the slide, point by
                    // point, and stop at the first point that has a click hyperlink and matching
                    // text.
                    var diagDataPs = spart.DiagramDataParts;
                    if (diagDataPs.Count() > 0)
                    {
                        foreach (DiagramDataPart ddp in diagDataPs)
                        {
                            if (ddp.DataModelRoot.PointList == null)
                            {
                                continue;
                            }
                            int dcount = ddp.DataModelRoot.PointList.ChildElements.Count;
                            for (int d = 0; d < dcount; d++)
                            {
                                // Only the first click hyperlink inside each point is considered.
                                var hyperLink = ddp.DataModelRoot.PointList.ChildElements[d].Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                if (hyperLink == null)
                                {
                                    continue;
                                }
                                string txt = ddp.DataModelRoot.PointList.ChildElements[d].InnerText;
                                // Only the point's text is trimmed and lowercased before the
                                // Contains test, so Find has to be lowercase already to match; for
                                // example, "home" matches the point text "Home Page".
                                if (string.IsNullOrEmpty(txt)
                                    || !txt.Trim().ToLower().Contains(this.Find))
                                {
                                    continue;
                                }
                                if (smartEnum == PptSmartArtEnum.SmartArthlinkClick)
                                {
                                    //单击链接动作
                                    ks.KsAnswerTxt = ((Drawing.HyperlinkType)hyperLink).Action != null ? ((Drawing.HyperlinkType)hyperLink).Action.Value.ToString() : "";
                                }
                                else if (smartEnum == PptSmartArtEnum.SmartArthlinkClickUri)
                                {
                                    //链接对象
                                    string hyperRelationId = ((Drawing.HyperlinkType)hyperLink).Id.Value.ToString();
                                    // The hyperlink id is a relationship id. External
                                    // relationships, such as a web address, are searched first;
                                    // otherwise the id is resolved as an internal part, for
                                    // example another slide, and that part's URI is returned.
                                    var extRel = ddp.HyperlinkRelationships.FirstOrDefault(r => r.Id == hyperRelationId);
                                    ks.KsAnswerTxt
                                        = extRel != null ? extRel.Uri.ToString() : ddp.GetPartById(hyperRelationId).Uri.ToString();
                                }
                                // The answer is returned from inside the loop, so later matching
                                // points and data parts are never examined.
                                return ks;
                            }

                        }
                    }
                    // Reached when there are no data parts, no point has a click hyperlink, or no
                    // linked point's text contains Find.
                    ks.ErrInfo = "未找到指定的链接";
                    return ks;
                }
                //在SmartArt动画设置了前呈还是后呈
                else if (smartEnum == PptSmartArtEnum.SmartArtEffectOptions_Sequence_Xml)
                {
                // The result stays empty when the slide has no timing, has no build graphics
                // entry, or has a build value outside the three handled cases.
                string onebyone = "";
                //首先判断是整批发送还是按照级别或者逐个发送,经发现，部分smartArt整批情况下没有哪个标签嗷
                if (spart.Slide.Descendants<Presentation.Timing>().FirstOrDefault() != null
                    && spart.Slide.Descendants<Presentation.Timing>().FirstOrDefault().Descendants<Presentation.BuildGraphics>().FirstOrDefault() != null)
                {
                    // This takes the first build graphics element under the slide's first Timing
                    // and does not match it against SmartArtNum.
                    var graphicsShape = spart.Slide.Descendants<Presentation.Timing>().FirstOrDefault().Descendants<Presentation.BuildGraphics>().FirstOrDefault();
                    // A build-as-one element takes priority. Otherwise the diagram build's bld
                    // attribute decides: a missing attribute means whole-batch delivery, and
                    // lvlAtOnce, lvlOne and one each map to their own label.
                    if (graphicsShape.BuildAsOne!=null)
                    {
                        onebyone = "作为一个对象";
                    }
                    else if (graphicsShape.BuildSubElement.BuildDiagram != null)
                    {
                        if (graphicsShape.BuildSubElement.BuildDiagram.Build == null)
                        {
                            onebyone = "整批发送";
                        }
                        else
                        {
                            switch (graphicsShape.BuildSubElement.BuildDiagram.Build.Value.ToString())
                            {
                                case "lvlAtOnce":
                                    onebyone = "一次级别";
                                    break;
                                case "lvlOne":
                                    onebyone = "逐个级别";
                                    break;
                                case "one":
                                    onebyone = "逐个";
                                    break;
                            }
                        }
                    }
                }
                ks.KsAnswerTxt = onebyone;
                return ks;
                
                }
                //获取Smart中填充纹理
                else if (smartEnum == PptSmartArtEnum.SmartArtTexture)
                {
                    try
                    {
                        // The whole texture lookup sits in a try block, so a missing SmartArt, a
                        // missing image, or a null Define1 all end in the ErrInfo message below.
                        string antStrNames = "";
                        //由于目前的SmartArt图形填充不支持纯文本，所以默认为图形填充
                        var diagramLayoutPart = spart.DiagramPersistLayoutParts.ElementAt(SmartArtNum - 1);
                        int count = 1;
                        // The comparison with "All" is case-sensitive. Any other value reads only
                        // the first image; for example, 3 images with Define1 "" give one entry,
                        // and 0 images make ElementAt(0) throw.
                        if (this.Define1.Equals("All"))
                        {
                            count = diagramLayoutPart.ImageParts.Count();
                        }
                        for (int i = 0; i < count; i++)
                        {
                            ImagePart imagePart = diagramLayoutPart.ImageParts.ElementAt(i);
                            // Each entry ends with ';', so one 200 by 100 image of 5120 bytes
                            // gives "200*100 5120;".
                            antStrNames += GetZipImage(imagePart, ksFilePath) + ";";
                        }
                        ks.KsAnswerTxt = antStrNames;
                    }
                    catch
                    {
                        ks.ErrInfo = string.Format("没有设置第{0}张幻灯片第{1}个SmartArt填充纹理", this.SlideNum, this.SmartArtNum);
                    }
                    return ks;
                }
                //获取SmartArt图形中图片数目
                else if (smartEnum == PptSmartArtEnum.SmartArtPicNum)
                {
                    // A SmartArtNum beyond the number of layout parts gives "0" rather than an
                    // error.
                    if (spart.DiagramPersistLayoutParts.Count() >= this.SmartArtNum)
                    {
                        var diagramLayoutPart = spart.DiagramPersistLayoutParts.ElementAt(SmartArtNum - 1);
                        ks.KsAnswerTxt = diagramLayoutPart.ImageParts.Count().ToString();
                    }
                    else {
                        ks.KsAnswerTxt = "0";
                    }
                    ks.KsAnswerDescription = string.Format("第{0}张幻灯片，第{1}个SmartArt中图片数量", this.SlideNum, this.SmartArtNum);
                    return ks;
                }
                //获取Smart图形中背景填充纹理
                else if (smartEnum == PptSmartArtEnum.SmartArtBgTexture)
                {
                    // Background texture reads the images of the diagram data part, not the layout
                    // part, and always reads all of them; a SmartArt with no images returns an
                    // empty answer and no error.
                    string antStrNames = "";
                    if (spart.DiagramDataParts.Count() >= this.SmartArtNum)
                    {
                        var diagramDtaPart = spart.DiagramDataParts.ElementAt(SmartArtNum - 1);
                        int allCnt = diagramDtaPart.ImageParts.Count();
                        for (int i = 0; i < allCnt; i++)
                        {
                            ImagePart imagePart = diagramDtaPart.ImageParts.ElementAt(i);
                            antStrNames += GetZipImage(imagePart, ksFilePath) + ";";
                        }
                    }
                    else
                    {
                        // KsAnswerTxt is still set to the empty string after this error.
                        ks.ErrInfo = string.Format("第{0}张幻灯片中不存在第{1}个SmartArt", this.SlideNum, this.SmartArtNum);
                    }
                    ks.KsAnswerTxt = antStrNames;
                    return ks;
                }
                else if (smartEnum == PptSmartArtEnum.SmartArtNodeIsAssistantByText
                    || smartEnum == PptSmartArtEnum.SmartArtNodeLayoutByText)
                {
                    // The node keys consider only points that contain a Text element. Unlike the
                    // hyperlink branch, the whole trimmed text must equal Find, ignoring case.
                    var diagDataPs = spart.DiagramDataParts;
                    if (diagDataPs.Count() > 0)
                    {
                        foreach (DiagramDataPart ddp in diagDataPs)
                        {
                            if (ddp.DataModelRoot.PointList == null)
                            {
                                continue;
                            }
                            int dcount = ddp.DataModelRoot.PointList.ChildElements.Count;
                            for (int d = 0; d < dcount; d++)
                            {
                                var txt = ddp.DataModelRoot.PointList.ChildElements[d].Descendants<Drawing.Text>().FirstOrDefault();
                                if (txt == null)
                                {
                                    continue;
                                }
                                string strText = ddp.DataModelRoot.PointList.ChildElements[d].InnerText;
                                if (!(string.IsNullOrEmpty(strText))
                                    && this.Find.Equals(strText.Trim(), StringComparison.OrdinalIgnoreCase))
                                {
                                    var point = ddp.DataModelRoot.PointList.ChildElements[d] as Drawing.Diagrams.Point;
                                    if (point != null)
                                    {
                                        if (smartEnum == PptSmartArtEnum.SmartArtNodeIsAssistantByText)
                                        {
                                            // The point's Type attribute is returned as text;
                                            // either way the search ends at the first matching
                                            // point.
                                            if (point.Type != null)
                                            {
                                                ks.KsAnswerTxt = point.Type.ToString();
                                            }
                                            else
                                            {
                                                ks.ErrInfo = "找到节点，但是未设置类型！";
                                            }
                                            return ks;

                                        }                                      
                                        else if (smartEnum == PptSmartArtEnum.SmartArtNodeLayoutByText)
                                        {//获取节点的布局形状属性是基于其presentationElementId
                                            // Property sets are matched when their
                                            // PresentationElementId equals this point's ModelId.
                                            // The HierarchyBranch value is taken from the first
                                            // matching set only.
                                            string presEleId = point.ModelId.Value;
                                            var propSets = ddp.DataModelRoot.PointList.Descendants<Drawing.Diagrams.PropertySet>();
                                            foreach (Drawing.Diagrams.PropertySet ps in propSets)
                                            {
                                                if (ps != null && ps.PresentationElementId !=null && presEleId.Equals(ps.PresentationElementId.Value))
                                                {
                                                    var layHie = ps.Descendants<Drawing.Diagrams.HierarchyBranch>().FirstOrDefault();
                                                    if (layHie != null)
                                                    {
                                                        // An empty HierarchyBranch value is reported as
                                                        // "standard".
                                                        if(!string.IsNullOrEmpty(layHie.Val))
                                                        {
                                                            ks.KsAnswerTxt = layHie.Val.Value.ToString();
                                                        }
                                                        else
                                                        {
                                                            //空值的话，默认返回standard
                                                            ks.KsAnswerTxt = "standard";
                                                        }
                                                        return ks;
                                                    }
                                                    // If the first matching property set has no
                                                    // HierarchyBranch, the search stops and reports that
                                                    // no layout was found.
                                                    break;
                                                }
                                            }

                                            ks.ErrInfo = "未找到指定节点的布局";
                                            return ks;
                                        }

                                    }
                                    else
                                    {
                                        // This branch covers a matched child element that is not a
                                        // diagram Point.
                                        ks.ErrInfo = "找到的节点未设置类型！";
                                    }
                                    return ks;
                                }
                            }

                        }
                    }
                    // Reached when no data part holds a point whose text equals Find.
                    ks.ErrInfo = "未找到指定的节点";
                    return ks;
                }
            }
            // Reached by any parsed key that has no branch above, and returns an answer with no
            // text and no error.
            return ks;
        }


        /// <summary>
        /// 获取Zip文档中的图片信息（保存为格式：宽度*长度 图片字节数）
        /// </summary>
        /// <param name="img"></param>
        /// <returns>返回图片的宽度*长度及字节数</returns>
        private string GetZipImage(ImagePart img, string fileFullName)
        {
            // Returns "" for a null part. For any other part, the result is "width*height bytes",
            // built from the decoded image and the extracted stream length.
            string imgBase64Value = "";
            if (img != null)
            {
                // The zip entry name is the part URI without its leading slash; for example,
                // "/ppt/media/image1.png" becomes "ppt/media/image1.png".
                string uriStr = (img.Uri.OriginalString).TrimStart(new char[] { '/' });
                // The archive is reopened and read once for every image measured.
                using (ZipFile zip = Ionic.Zip.ZipFile.Read(fileFullName))
                {
                    using (MemoryStream ms_in = new MemoryStream())
                    {
                        zip[uriStr].Extract(ms_in);
                        // Extract leaves the stream positioned at its end, so it must be rewound
                        // before Image.FromStream can decode it.
                        ms_in.Position = 0;
                        using (Image imgCheck = Image.FromStream(ms_in))
                        {
                            string imgW = imgCheck.Width.ToString();
                            string imgH = imgCheck.Height.ToString();
                            // This is the length of the extracted, uncompressed bytes, not the
                            // compressed size in the archive.
                            string imgBinCnt = ms_in.Length.ToString();
                            imgBase64Value = string.Format("{0}*{1} {2}", imgW, imgH, imgBinCnt);
                        }
                    }
                }
            }
            return imgBase64Value;
        }
        /// <summary>
        /// This logger is used only when the file path is empty.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfSmartArtXml");
    }
}
