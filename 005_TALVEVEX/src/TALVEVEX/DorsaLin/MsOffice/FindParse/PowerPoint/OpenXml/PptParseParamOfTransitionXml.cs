/*
 * Reads an examinee's PowerPoint file with the Open XML SDK and turns one background or media
 * setting of one slide into a comparable answer string. GetKsAnswer maps the inherited
 * OpvbKey.PropKey onto PptTransitionEnum and picks a slide by the inherited 1-based SlideNum. It
 * then branches: a picture fill yields the image size and byte length, a gradient fill yields its
 * kind, and an audio node yields its show-when-stopped flag. Results go into KsAnswerTxt, and
 * missing slides, fills or media go into ErrInfo. An empty path throws instead.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Ionic.Zip;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// 对【打开的ppt文件】进行过渡类相关打分值解析
    /// </summary>
    public class PptParseParamOfTransitionXml : AbstractPptParseParamOfTransition
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfTransitionXml");
        const string imageRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image";

        #region Override About Ks Method

        /// <summary>
        /// obj must be the path of the answer file as a string. The returned KsAnswerOfString holds
        /// either KsAnswerTxt, ErrInfo or KsAnswerDescription, depending on the branch taken.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var examineePath1 = obj as string;
            if (string.IsNullOrEmpty(examineePath1))
            {
                log.Debug("考生目标文件为空");
                throw new IllegalMarkParamException("PptParseParamOfTransitionXml", "目标文件为空！");
            }
            PptTransitionEnum tmpPptTransitionEnum = PptTransitionEnum.NotSupport;
            try
            {
                // The parse ignores case. Any name the enum does not know lands in the catch and
                // becomes NotSupport, so a bad key produces an ErrInfo answer instead of an
                // exception.
                tmpPptTransitionEnum = (PptTransitionEnum)Enum.Parse(typeof(PptTransitionEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                tmpPptTransitionEnum = PptTransitionEnum.NotSupport;
            }
            var tmpKsAnswerOfString = new KsAnswerOfString();
            if (tmpPptTransitionEnum == PptTransitionEnum.NotSupport)
            {
                tmpKsAnswerOfString.ErrInfo = "不支持的属性类型！";
                return tmpKsAnswerOfString;
            }
            // The file is opened read-only. The using block closes it on every return path inside.
            using (PresentationDocument doc = PresentationDocument.Open(examineePath1, false))
            {
                PresentationPart presentationPart = doc.PresentationPart;
                if (presentationPart != null && presentationPart.Presentation != null)
                {
                    SlidePart singleSlided = null;
                    Presentation presentation = presentationPart.Presentation;
                    if (presentation.SlideIdList != null)
                    {
                        var lstSlided = presentation.SlideIdList.ChildElements;
                        // SlideNum counts from 1. For example, SlideNum 3 against 2 slides returns
                        // this error, while SlideNum 2 reads index 1 of the list.
                        if (SlideNum > lstSlided.Count)
                        {
                            tmpKsAnswerOfString.ErrInfo = "SlideNum个数'" + SlideNum.ToString() + "'大于考生作答幻灯片数量'" + lstSlided.Count.ToString() + "'。";
                            log.Debug(tmpKsAnswerOfString.ErrInfo);
                            return tmpKsAnswerOfString;
                        }
                        string relID = (lstSlided[SlideNum - 1] as SlideId).RelationshipId;
                        // Maps the slide's relationship id to its SlidePart, which gives the slide
                        // XML and its related parts.
                        singleSlided = (SlidePart)presentationPart.GetPartById(relID);
                        if (tmpPptTransitionEnum == PptTransitionEnum.PresetTexture)
                        {
                            // Takes the first blip fill in document order anywhere in the slide,
                            // so it is not limited to the background element.
                            var pBlipFill = singleSlided.Slide.Descendants<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault();
                            if (pBlipFill != null && pBlipFill.Blip != null && pBlipFill.Blip.Embed != null && pBlipFill.Blip.Embed.HasValue)
                            {
                                // The blip's r:embed value is a relationship id of this slide. Its
                                // matching part is the embedded file.
                                var filePart = singleSlided.Parts.FirstOrDefault(p => p.RelationshipId == pBlipFill.Blip.Embed.Value);
                                if (filePart != null)
                                {
                                    if (filePart.OpenXmlPart.RelationshipType == imageRelationshipType)
                                    {
                                        // Zip entry names have no leading slash, so the part URI
                                        // is trimmed to match an entry of the package.
                                        string url = filePart.OpenXmlPart.Uri.OriginalString.TrimStart('/');
                                        // The same file is read a second time as a plain zip to
                                        // get the raw image bytes and their stored length.
                                        using (ZipFile zip = Ionic.Zip.ZipFile.Read(examineePath1))
                                        {
                                            using (System.IO.MemoryStream streamMem = new System.IO.MemoryStream())
                                            {
                                                zip[url].Extract(streamMem);
                                                // Extract leaves the stream at its end. Rewinding
                                                // lets Image.FromStream read from the first byte.
                                                streamMem.Position = 0;
                                                using (System.Drawing.Image pImage = System.Drawing.Image.FromStream(streamMem))
                                                {
                                                    string width = pImage.Width.ToString();
                                                    string height = pImage.Height.ToString();
                                                    string filelength = streamMem.Length.ToString();
                                                    // Produces width*height followed by the byte length,
                                                    // for example an 800 by 600 image of 51234 bytes
                                                    // gives "800*600 51234".
                                                    tmpKsAnswerOfString.KsAnswerTxt = string.Format("{0}*{1} {2}", width,height,filelength);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Reached when the slide has no blip fill or the blip has no embed
                                // id.
                                tmpKsAnswerOfString.ErrInfo = "没有设置背景或背景设置错误";
                            }
                        }
                        else if (tmpPptTransitionEnum == PptTransitionEnum.GradientPath)
                        {
                            // 设置渐变的，分为线性渐变和路径渐变
                            var getGradientFill = singleSlided.Slide.Descendants<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault();
                            // Only the first gradient fill in the slide is inspected.
                            if (getGradientFill != null)
                            {
                                var getBack = singleSlided.Slide.Descendants<DocumentFormat.OpenXml.Presentation.BackgroundProperties>().FirstOrDefault();
                                // BooleanValue.Value is a bool whose ToString is "True". A set
                                // ShadeToTitle therefore takes precedence over the path and linear
                                // checks.
                                if (getBack != null && getBack.ShadeToTitle != null && getBack.ShadeToTitle.Value.ToString() == "True")
                                {
                                    tmpKsAnswerOfString.KsAnswerTxt = "ShadeToTitle";
                                }
                                else
                                {
                                    var getPathGradientFill = getGradientFill.Descendants<DocumentFormat.OpenXml.Drawing.PathGradientFill>().FirstOrDefault();
                                    if (getPathGradientFill != null && getPathGradientFill.Path != null)
                                    {
                                        // Reports the enum name of the path attribute, such as
                                        // Circle, Rect or Shape.
                                        tmpKsAnswerOfString.KsAnswerTxt = getPathGradientFill.Path.Value.ToString();
                                    }
                                    else
                                    {
                                        // If the gradient has neither a path nor a linear child,
                                        // KsAnswerTxt and ErrInfo both stay unset.
                                        var getLinearGradientFill = getGradientFill.Descendants<DocumentFormat.OpenXml.Drawing.LinearGradientFill>().FirstOrDefault();
                                        if (getLinearGradientFill != null)
                                        {
                                            tmpKsAnswerOfString.KsAnswerTxt = "Linear";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                tmpKsAnswerOfString.ErrInfo = "没有设置背景或背景设置错误";
                            }
                        }
                        else if (tmpPptTransitionEnum == PptTransitionEnum.Play_ShowWhenStopped)
                        {
                            // Without a timing tree, the slide has no audio nodes to inspect.
                            if (singleSlided.Slide.Timing == null)
                            {
                                tmpKsAnswerOfString.ErrInfo = "未找到音视频文件";
                                return tmpKsAnswerOfString;

                            }
                            // Define1 selects which audio node to read, counting from 1, and
                            // defaults to the first. A non-numeric value makes Convert.ToInt32
                            // throw.
                            string strDefineIndex = string.IsNullOrEmpty(Define1) ? "1" : Define1;
                            int definedIndex = Convert.ToInt32(strDefineIndex);
                            int currInd = 0;
                            // Audio nodes are counted in document order of the timing tree. For
                            // example, Define1 "2" reads the second one found.
                            foreach (Audio audioAni in singleSlided.Slide.Timing.Descendants<Audio>())
                            {
                                if (++currInd == definedIndex)
                                {
                                    if (audioAni.CommonMediaNode.ShowWhenStopped != null)
                                    {
                                        tmpKsAnswerOfString.KsAnswerTxt = audioAni.CommonMediaNode.ShowWhenStopped.Value ? "true" : "false";
                                    }
                                    else
                                    {
                                        // An absent showWhenStopped attribute is reported as true.
                                        tmpKsAnswerOfString.KsAnswerTxt = "true";
                                    }
                                    return tmpKsAnswerOfString;
                                }
                            }
                            // Reached when the slide has fewer audio nodes than the requested
                            // index.
                            tmpKsAnswerOfString.ErrInfo = "未找到指定的音视频文件";
                        }
                        else
                        {
                            // The key names a known enum member that this parser does not handle,
                            // so only a description is returned.
                            tmpKsAnswerOfString.KsAnswerDescription = "目前尚未对【" + tmpPptTransitionEnum.ToString() + "】属性进行解析。";
                        }
                    }

                }
            }
            // Also reached with an empty answer when the presentation part or the slide id list is
            // missing.
            return tmpKsAnswerOfString;
        }

        #endregion
    }
}
