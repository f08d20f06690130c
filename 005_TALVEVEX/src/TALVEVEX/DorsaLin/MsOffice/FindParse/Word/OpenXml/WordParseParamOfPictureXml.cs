/*
 * Answers one question about the pictures or embedded objects in a Word main document part, chosen
 * by parsing OpvbKey.PropKey into a WordPictureEnu value. GetKsAnswer throws if it is not given a
 * MainDocumentPart, and turns an unknown key into an ErrInfo answer. Otherwise it runs one branch
 * over the document body. Most branches pick drawing pictures whose non-visual name, and in some
 * branches description, contains Pic_Name, and Define1 sets units or which embedded-object
 * attributes to report. Answers are strings in KsAnswerTxt, with the text true or false for yes-no
 * questions.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using vm = DocumentFormat.OpenXml.Vml.Office;
using v = DocumentFormat.OpenXml.Vml;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Word2007文档OpenXml解析参数of按图片信息
    /// </summary>
    public class WordParseParamOfPictureXml : AbstractWordParseParamOfFormatPicture
    {
        /// <summary>
        /// 处理具体的解析方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="scoringResourcePath"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            // The caller passes the part as object; any other type, including null, raises
            // IllegalMarkParamException rather than returning an error answer.
            MainDocumentPart maindocpart = obj as MainDocumentPart;
            if (maindocpart == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfDocumentXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }
            WordPictureEnu enuOpType = WordPictureEnu.NotSupport;
            // Parsing ignores case; a key that names no enum member throws, and the catch maps
            // that to NotSupport so the method returns an ErrInfo answer instead of failing.
            try
            {
                enuOpType = (WordPictureEnu)Enum.Parse(typeof(WordPictureEnu), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                enuOpType = WordPictureEnu.NotSupport;
            }
            if (enuOpType == WordPictureEnu.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            Document doc = maindocpart.Document;
            //图片名称
            if (enuOpType == WordPictureEnu.PictureName)
            {
                // Stays empty until a match is found; a non-empty value is what stops the outer
                // loops, and an empty string is the answer when no picture name matches.
                string picstr = "";
                Body body = doc.Body;
                int pCount = body.Descendants<Paragraph>().Count();
                // Paragraphs are walked by index in document order and only their direct run
                // children are searched, so the first matching picture in that order wins.
                for (int k = 0; k < pCount; k++)
                {
                    int clen = body.Descendants<Paragraph>().ElementAtOrDefault(k).ChildElements.Count;
                    if (!string.IsNullOrEmpty(picstr)) break;
                    for (int j = 0; j < clen; j++)
                    {
                        if (!string.IsNullOrEmpty(picstr)) break;
                        //查找所有属性为ElementType.run的段落
                        if (body.Descendants<Paragraph>().ElementAtOrDefault(k).ChildElements[j].LocalName == "r")
                        {
                            int picNum = body.Descendants<Paragraph>().ElementAtOrDefault(k).ChildElements[j].Descendants<Picture>().Count();
                            if (picNum > 0)
                            {
                                for (int i = 0; i < picNum; i++)
                                {
                                    Picture tablefind = body.Descendants<Paragraph>().ElementAtOrDefault(k).ChildElements[j].Descendants<Picture>().ElementAt(i);
                                    // This match ignores case and looks at the name only; e.g.
                                    // Pic_Name "picture" matches a picture named "Picture 3", and
                                    // the answer keeps the stored casing "Picture 3".
                                    if (tablefind.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().ToLower().Contains(Pic_Name.ToLower()))
                                    {
                                        picstr = (string)tablefind.NonVisualPictureProperties.NonVisualDrawingProperties.Name;
                                        // This break leaves only the picture loop; the picstr
                                        // checks at the top of the run and paragraph loops end the
                                        // rest.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                ksAnswer.KsAnswerTxt = picstr;
            }
            else if (enuOpType == WordPictureEnu.IsPictureExist || enuOpType == WordPictureEnu.PicShpPropExtCx || enuOpType == WordPictureEnu.PicShpPropExtCy)
            {
                // Default when no picture matches; for the two size keys this means the answer is
                // the text false rather than a number.
                ksAnswer.KsAnswerTxt = "false";
                foreach (Picture tablefind in doc.Body.Descendants<Picture>())
                {
                    NonVisualDrawingProperties nvisualdrawingprop = tablefind.NonVisualPictureProperties.Descendants<NonVisualDrawingProperties>().FirstOrDefault();
                    if (nvisualdrawingprop != null && nvisualdrawingprop.Name != null)
                    {
                        // Unlike the name search above, this match is case-sensitive and also
                        // accepts the picture's description when a name is present.
                        if (nvisualdrawingprop.Name.Value.Contains(Pic_Name) || (nvisualdrawingprop.Description !=null && nvisualdrawingprop.Description.Value.Contains(Pic_Name)))
                        {
                            if (enuOpType == WordPictureEnu.IsPictureExist)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                            }
                            else if (enuOpType == WordPictureEnu.PicShpPropExtCx)
                            {
                                // Extents are in EMUs; with a unit text in Define1 containing 厘米
                                // (centimetres) the value is divided by 360000 EMUs per
                                // centimetre, e.g. Cx 1800000 gives "5.00", otherwise the raw EMU
                                // count is returned.
                                if (Define1.Contains("厘米"))
                                {
                                    ksAnswer.KsAnswerTxt = ((double)(long)tablefind.ShapeProperties.Transform2D.Extents.Cx / 360000.0).ToString("0.00");
                                }
                                else
                                {
                                    ksAnswer.KsAnswerTxt = tablefind.ShapeProperties.Transform2D.Extents.Cx.ToString();
                                }
                            }
                            else if (enuOpType == WordPictureEnu.PicShpPropExtCy)
                            {
                                if (Define1.Contains("厘米"))
                                {
                                    ksAnswer.KsAnswerTxt = ((double)(long)tablefind.ShapeProperties.Transform2D.Extents.Cy / 360000.0).ToString("0.00");
                                }
                                else
                                {
                                    ksAnswer.KsAnswerTxt = tablefind.ShapeProperties.Transform2D.Extents.Cy.ToString();
                                }
                            }
                            // Only the first matching picture in document order is reported; later
                            // matches are not examined.
                            return ksAnswer;
                        }
                    }
                }
            }
            else if (enuOpType == WordPictureEnu.EmbeddedObjectAttr)
            {
                // Text from every embedded OLE object that passes the filter is joined with no
                // separator between fields or objects.
                string content = "";
                foreach (EmbeddedObject emob in doc.Body.Descendants<EmbeddedObject>())
                {
                    vm.OleObject template = emob.Descendants<vm.OleObject>().FirstOrDefault();
                    if (template != null)
                    {
                        // Without a ProgId filter in Define1 each object's ProgId is written; with
                        // one, objects whose ProgId does not contain the filter text are skipped
                        // and matching ones do not have their ProgId written.
                        if (!Define1.Contains("ProgId："))
                        {
                            content += string.Format("ProgId：{0}", template.ProgId);
                        }
                        else
                        {
                            // The filter is everything after the marker up to the first '|', e.g.
                            // Define1 "ProgId：Word.Document|UpdateMode" filters on Word.Document
                            // and, since it also contains UpdateMode, reports that attribute too.
                            string prog = Define1.Replace("ProgId：", "");//Word.Application
                            if (prog.IndexOf('|') != -1)
                                prog = prog.Substring(0, prog.IndexOf('|'));
                            // Both sides are upper-cased, so the filter ignores case.
                            if (!template.ProgId.ToString().ToUpper().Contains(prog.ToUpper()))
                                continue;
                        }
                        if (Define1.Contains("UpdateMode") && template.UpdateMode != null)
                        {
                            content += string.Format("UpdateMode：{0}", template.UpdateMode.Value.ToString());
                        }
                        // Size is reported as the raw VML style string of the object's first shape
                        // rather than as parsed numbers.
                        if (Define1.Contains("大小"))
                        {
                            v.Shape shape = emob.Descendants<v.Shape>().FirstOrDefault();
                            if (shape != null)
                            {
                                content += shape.Style.ToString();
                            }
                        }
                    }
                }
                ksAnswer.KsAnswerTxt = content;
            }
            else if (enuOpType == WordPictureEnu.IsPictureArtEffect)
            {
                // True only if a picture matching by name or description has, in its first blip
                // extension, the Office 2010 ImageProperties element; the loop stops at the first
                // such picture.
                ksAnswer.KsAnswerTxt = "false";
                foreach (Picture tablefind in doc.Body.Descendants<Picture>())
                {
                    NonVisualDrawingProperties nvisualdrawingprop = tablefind.NonVisualPictureProperties.Descendants<NonVisualDrawingProperties>().FirstOrDefault();
                    if (nvisualdrawingprop != null && nvisualdrawingprop.Name != null)
                    {
                        if (nvisualdrawingprop.Name.Value.Contains(Pic_Name) || (nvisualdrawingprop.Description != null && nvisualdrawingprop.Description.Value.Contains(Pic_Name)))
                        {
                            var BlipExt = tablefind.Descendants<BlipExtension>().FirstOrDefault();
                            if (BlipExt != null && BlipExt.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.ImageProperties>().Count() > 0)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                break;
                            }
                        }
                    }
                }
            }
            else if (enuOpType == WordPictureEnu.PictureCount)
            {
                // Counts drawing pictures in the body only; pictures held in other parts such as
                // headers and footers are not included.
                ksAnswer.KsAnswerTxt = doc.Body.Descendants<Picture>().Count().ToString();
            }
            else if (enuOpType == WordPictureEnu.PictureStyleFlag)
            {
                // No break here: every picture is checked, and any matching one with an EffectList
                // in its shape properties sets true, which later pictures cannot reset.
                ksAnswer.KsAnswerTxt = "false";
                foreach (Picture tablefind in doc.Body.Descendants<Picture>())
                {
                    NonVisualDrawingProperties nvisualdrawingprop = tablefind.NonVisualPictureProperties.Descendants<NonVisualDrawingProperties>().FirstOrDefault();
                    if (nvisualdrawingprop != null && nvisualdrawingprop.Name != null)
                    {
                        if (nvisualdrawingprop.Name.Value.Contains(Pic_Name) || (nvisualdrawingprop.Description != null && nvisualdrawingprop.Description.Value.Contains(Pic_Name)))
                        {
                            EffectList EffLst = tablefind.ShapeProperties.Descendants<EffectList>().FirstOrDefault();
                            if (EffLst != null)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                            }
                        }
                    }
                }
            }
            // Branches that find nothing fall through with their default text, and a recognised
            // key with no branch returns an answer this method has not filled in.
            return ksAnswer;
        }
    }
}
