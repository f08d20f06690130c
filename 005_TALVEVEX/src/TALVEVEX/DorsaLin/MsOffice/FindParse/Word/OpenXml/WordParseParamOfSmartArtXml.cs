/*
 * Reports pixel sizes of the images inside one SmartArt diagram of a Word main document, selected
 * by parsing OpvbKey.PropKey into WordSmartArtEnum; only SmartArtTexture is handled. GetKsAnswer
 * picks the SmartArtNum-th diagram data part, and GetZipImage turns each of its image parts into a
 * width*height string. Find decides whether those strings are listed or counted.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using System.Drawing;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    /// <summary>
    /// Word2007文档OpenXml解析参数of按SmartArt信息
    /// </summary>
    public class WordParseParamOfSmartArtXml : AbstractWordParseParamOfSmartArt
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
            MainDocumentPart maindocpart = obj as MainDocumentPart;
            if (maindocpart == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfSmartArtXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }
            WordSmartArtEnum enuOpType = WordSmartArtEnum.NotSupport;
            try
            {
                // Case is ignored; a key that is not a member throws and is mapped to NotSupport,
                // giving an ErrInfo answer.
                enuOpType = (WordSmartArtEnum)Enum.Parse(typeof(WordSmartArtEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                enuOpType = WordSmartArtEnum.NotSupport;
            }
            if (enuOpType == WordSmartArtEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }
            Document doc = maindocpart.Document;
            if (enuOpType == WordSmartArtEnum.SmartArtTexture)
            {
                // SmartArtNum counts from 1: with three diagram data parts, values 1 to 3 pass and
                // 4 reports that the SmartArt does not exist.
                if (maindocpart.DiagramDataParts.Count() >= SmartArtNum)
                {
                    DiagramDataPart smapart = maindocpart.DiagramDataParts.ElementAt(SmartArtNum - 1);
                    // Any failure inside, such as a diagram with no image parts or an image
                    // System.Drawing cannot read, is reported as the texture not being set.
                    try
                    {
                        int imgnum = 1;
                        // By default only the first image part is examined; Define1 exactly equal
                        // to All examines every image part.
                        if (Define1.Equals("All")) imgnum = smapart.ImageParts.Count();
                        if (string.IsNullOrWhiteSpace(Find))
                        {
                            string str = "";
                            for (int nn = 0; nn < imgnum; nn++)
                            {
                                ImagePart img = smapart.ImageParts.ElementAt(nn);
                                // Each entry ends with a semicolon, e.g. two images of 100×50 and
                                // 200×80 pixels with Define1 All give "100*50;200*80;".
                                str += GetZipImage(img) + ";";
                            }
                            ksAnswer.KsAnswerTxt = str;
                        }
                        else
                        {
                            int nfind = 0;
                            for (int nn = 0; nn < imgnum; nn++)
                            {
                                ImagePart img = smapart.ImageParts.ElementAt(nn);
                                // This is a substring test on the size string, so Find "100"
                                // counts both "100*50" and "200*100".
                                if (GetZipImage(img).Contains(Find))
                                    nfind++;
                            }
                            ksAnswer.KsAnswerTxt = nfind.ToString();
                        }
                    }
                    catch
                    {
                        ksAnswer.ErrInfo = string.Format("没有设置第{0}个SmartArt填充纹理", SmartArtNum);
                    }
                }
                else
                {
                    ksAnswer.ErrInfo = string.Format("第{0}个SmartArt不存在！", SmartArtNum);
                }
            }
            return ksAnswer;
        }

        /// <summary>
        /// Loads the image with System.Drawing to read its pixel width and height as "W*H"; a null
        /// part gives an empty string, and both the part stream and the image are disposed.
        /// </summary>
        private string GetZipImage(ImagePart img)
        {
            string ret = "";
            if (img != null)
            {
                using (Stream s = img.GetStream())
                {
                    using (System.Drawing.Image curpic = System.Drawing.Image.FromStream(s))
                    {
                        string wid = curpic.Width.ToString();
                        string hgt = curpic.Height.ToString();
                        ret = string.Format("{0}*{1}", wid, hgt);
                    }
                }
            }
            return ret;
        }
    }
}
