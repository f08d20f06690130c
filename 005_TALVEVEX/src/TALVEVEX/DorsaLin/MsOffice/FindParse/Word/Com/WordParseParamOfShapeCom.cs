/*
 * Reads a property of the shapes in an open Word document and returns it as a string answer for
 * marking. GetKsAnswer first picks which shapes to consider. With no size text in Define2 it takes
 * all of doc.Shapes; with one, GetShapesBySize and FindShapeBySize keep the inline and floating
 * pictures whose unscaled size in centimeters falls inside the given range. It then reports the
 * count or attributes through GetShapeAttr, or hands each selected shape, or each member of a
 * group, to GetRes, which can end the search early. Measuring floating shapes converts them to
 * inline shapes and back, so the document is changed in place while being read.
 */
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfShapeCom:AbstractWordParseParamOfShape
    {
        private TALVEVEX.DorsaLin.Log.ILogger log = TALVEVEX.DorsaLin.Log.LoggerClient.GetLogger("WordParseParamOfShapeCom");
        #region 实现的抽象方法GetKsAnswer
        /// <summary>
        /// Errors such as an unsupported property or a missing shape position come back in ErrInfo
        /// on the result rather than as exceptions; only a wrong document type throws.
        /// </summary>
        public override IKsAnswer GetKsAnswer(Object obj, string scoringResourcePath)
        {
            Microsoft.Office.Interop.Word._Document doc = obj as Microsoft.Office.Interop.Word._Document;
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfShapeCom", "不是要求的MSWord._Document类型");
            }
            WordShapeEnu wordShape;
            try
            {
                // PropKey is matched to a WordShapeEnu name ignoring case; any parse failure falls
                // back to NotSupport, which is reported through ErrInfo below.
                wordShape = (WordShapeEnu)Enum.Parse(typeof(WordShapeEnu), this.OpvbKey.PropKey, true);
            }
            catch 
            {
                wordShape = WordShapeEnu.NotSupport;
            }
            TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.KsAnswerOfString result = new DorsaLinRule.KsAnswer.KsAnswerOfString();

            if (WordShapeEnu.NotSupport == wordShape)
            {
                result.ErrInfo = "不支持的属性类型！";
                return result;
            }

            List<object> list = new List<object>();
            // With a size filter the list mixes InlineShape and Shape objects, inline ones first;
            // without it the list follows doc.Shapes in collection order.
            if (!string.IsNullOrEmpty(this.Define2))
            {
                list = this.GetShapesBySize(doc, this.Define2);
            }
            else
            {
                foreach (object s in doc.Shapes)
                    list.Add(s);
            }

            int temp = list.Count;
            // ShapeNum is 1-based, with 0 meaning every shape; for example, 3 shapes in the list
            // and ShapeNum 4 give the error here.
            if (temp < this.ShapeNum)
            {
                result.ErrInfo = "文档中没有第'" + this.ShapeNum.ToString() + "'个Shape!";
                return result;
            }

            if (wordShape == WordShapeEnu.ShapeAttr)
            {
                // "图形数量" asks for the number of shapes in the list, so with a size filter it
                // counts only the matching ones.
                if (Define3.Equals("图形数量"))
                {
                    result.KsAnswerTxt = list.Count + "";
                }
                else
                {
                    //不包含下标
                    if (ShapeNum == 0)
                    {
                        foreach (var item in list)
                        {
                            // Each attribute string is followed by "|", and the trailing one is
                            // removed at the end of the method.
                            result.KsAnswerTxt += this.GetShapeAttr(item, this.Define3) + "|";
                        }
                    }
                    else
                        result.KsAnswerTxt = this.GetShapeAttr(list[ShapeNum - 1], this.Define3);
                }
            }
            else
            {

                // The loop bounds are 1-based positions in the list; a positive ShapeNum narrows
                // the range to that single position.
                int minNum = 1;
                int maxNum = temp;
                if (ShapeNum > 0)
                {
                    minNum = maxNum = ShapeNum; //指定位置
                }

                for (int i = minNum; i <= maxNum; i++)
                {
                    // Only Shape entries can be looked up by name, so inline pictures picked by
                    // the size filter are skipped in this branch.
                    if (!string.IsNullOrEmpty(this.Define2) && !(list[i - 1] is Microsoft.Office.Interop.Word.Shape))
                        continue;
                    // Without a filter, position i equals the index in doc.Shapes; with one, the
                    // shape is found through its Name because list positions no longer match
                    // collection indexes.
                    Microsoft.Office.Interop.Word.ShapeRange shape = string.IsNullOrEmpty(this.Define2) ? doc.Shapes.Range(i) : doc.Shapes.Range(((Microsoft.Office.Interop.Word.Shape)list[i - 1]).Name);
                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        // Group members are checked one at a time and passed no document; the
                        // first member for which GetRes sets hasRet ends the whole method with
                        // that result.
                        for (int j = 1; j <= shape.GroupItems.Count; j++)
                        {
                            Microsoft.Office.Interop.Word.ShapeRange shapeRange = shape.GroupItems.Range(j);
                            bool hasRet = false;
                            result = GetRes(wordShape, shapeRange, result, ref hasRet, null);
                            if (hasRet)
                            {
                                return result;
                            }
                        }
                        continue;
                    }
                    else
                    {
                        bool hasRet = false;
                        result = GetRes(wordShape, shape, result, ref hasRet, doc);
                        if (hasRet)
                        {
                            return result;
                        }
                    }
                }
            }
            // Removes the separator left by the attribute loop; a null answer becomes an empty
            // string.
            result.KsAnswerTxt = result.KsAnswerTxt == null ? "" : result.KsAnswerTxt.TrimEnd('|');
            return result;
        }
        #endregion

        #region 私有实现函数
        /// <summary>
        /// Expects a width part and a height part separated by '、', each a min-max range, e.g.
        /// "宽:3.24-3.32、高:0-15" gives width bounds 3.24 and 3.32 and height bounds 0 and 15. Any
        /// parse or property failure makes the shape count as not matching.
        /// </summary>
        private bool FindShapeBySize(dynamic s, string yuanShapeSize)
        {
            bool r = false;
            try
            {
                //3.24-3.32
                string[] width = yuanShapeSize.Split('、')[0].Split(new string[] { "宽", ":", "：", "、", "-" }, StringSplitOptions.RemoveEmptyEntries);
                //0-15
                string[] height = yuanShapeSize.Split('、')[1].Split(new string[] { "高", ":", "：", "、", "-" }, StringSplitOptions.RemoveEmptyEntries);

                // Width and Height are in points; multiplying by 0.03527 converts them to
                // centimeters, e.g. 100 pt gives 3.527.
                double w = (s.Width) * 0.03527;
                double h = (s.Height) * 0.03527;

                // Dividing by the scale percentage gives the unscaled size, rounded to two
                // decimals: 3.527 cm at 50% becomes 7.054, then 7.05. Both bounds are inclusive.
                double w1 = Convert.ToDouble((w / ((s.ScaleWidth) / 100)).ToString("0.00"));
                double h1 = Convert.ToDouble((h / ((s.ScaleHeight) / 100)).ToString("0.00"));

                if (Convert.ToDouble(width[0]) <= w1 && Convert.ToDouble(width[1]) >= w1 && Convert.ToDouble(height[0]) <= h1 && Convert.ToDouble(height[1]) >= h1)
                {
                    r = true;
                }
            }
            catch
            {
            }

            return r;
        }

        /// <summary>
        /// Builds "label:value" pieces joined by "|" for each keyword found in attr; the name,
        /// address and ScreenTip pieces are read only if attr also contains "Hyperlink".
        /// </summary>
        private string GetShapeAttr(dynamic s, string attr)
        {
            string r = "";
            if (attr.Contains("Hyperlink"))
            {
                if (s.Hyperlink != null)
                {
                    // An exception here drops the remaining hyperlink pieces but keeps any already
                    // appended.
                    try
                    {
                        if (attr.Contains("HyperlinkName"))
                        {
                            r = r + string.Format("图形超链接名称:{0}|", ((dynamic)s.Hyperlink).Name.ToString());
                        }

                        if (attr.Contains("HyperlinkAddress"))
                        {
                            r = r + string.Format("图形超链接地址:{0}|", ((dynamic)s.Hyperlink).Address.ToString());
                        }

                        if (attr.Contains("ScreenTip"))
                        {
                            r = r + string.Format("屏幕提示文字:{0}|", s.Hyperlink.ScreenTip.ToString());
                        }
                    }
                    catch 
                    {
                    }
                }
            }

            if (attr.Contains("环绕方式"))
            {
                // This default stands whenever reading WrapFormat.Type throws; otherwise the
                // WdWrapType member name is written.
                string temp = "嵌入型";
                try
                {
                    temp = ((WdWrapType)s.WrapFormat.Type).ToString();
                }
                catch
                {
                }
                r = r + string.Format("环绕方式:{0}|", temp);
            }

            // Trim strips separators at both ends, so a single piece carries no "|".
            return r.Trim('|');

        }

        /// <summary>
        /// Returns matching inline pictures first, then matching floating shapes; the document
        /// itself is altered, since each floating shape is replaced by a newly converted one.
        /// </summary>
        private List<object> GetShapesBySize(Microsoft.Office.Interop.Word._Document doc, string size)
        {
            List<object> list = new List<object>();
            List<InlineShape> liShape = new List<InlineShape>();
            List<WdWrapType> liType = new List<WdWrapType>();
            //doc.InlineShapes查找 嵌入式图片\内嵌图片
            foreach (InlineShape s in doc.InlineShapes)
            {
                if (string.IsNullOrEmpty(size) || this.FindShapeBySize(s, size))
                {
                    list.Add(s);
                }
            }

            //将所有图片转化为内嵌图片进行查找
            for (int i = doc.Shapes.Count; i > 0; i--)
            {
                // Wrap type, relative anchors and offsets are saved before conversion and restored
                // on the new Shape afterwards, so the layout is kept through the round trip.
                WdWrapType type = doc.Shapes.Range(i).WrapFormat.Type;
                Microsoft.Office.Interop.Word.ShapeRange orig = doc.Shapes.Range(i);
                WdRelativeHorizontalPosition relH = orig.RelativeHorizontalPosition;
                WdRelativeVerticalPosition relV = orig.RelativeVerticalPosition;
                float left = orig.Left;
                float top = orig.Top;
                InlineShape inShape = doc.Shapes.Range(i).ConvertToInlineShape();
                // The size is measured on the inline form of the shape.
                bool b = string.IsNullOrEmpty(size) || FindShapeBySize(inShape, size);
                Microsoft.Office.Interop.Word.Shape shape = inShape.ConvertToShape();
                shape.WrapFormat.Type = type;
                shape.RelativeHorizontalPosition = relH;
                shape.RelativeVerticalPosition = relV;
                shape.Left = left;
                shape.Top = top;
                // The list holds the reconverted Shape, not the original, and GetKsAnswer later
                // finds it again by Name.
                if (b)
                    list.Add(shape);
            }

            return list;
        }
        #endregion

        
    }
}
