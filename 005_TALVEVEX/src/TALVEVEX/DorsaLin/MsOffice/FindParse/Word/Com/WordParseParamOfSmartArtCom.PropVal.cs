using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using W = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfSmartArtCom : AbstractWordParseParamOfSmartArt
    {
        /// <summary>
        /// 取第SmartArtNum个SmartArt（嵌入式在前，浮动式在后）的指定属性值；找不到对象时errInfo给出原因
        /// </summary>
        private string GetSmartArtPropVal(W.Document doc, WordSmartArtEnum qpk, out string errInfo)
        {
            errInfo = string.Empty;
            List<object> smartShapes = new List<object>();
            foreach (dynamic s in doc.InlineShapes)
            {
                if ((MsoTriState)s.HasSmartArt == MsoTriState.msoTrue)
                {
                    smartShapes.Add(s);
                }
            }
            foreach (dynamic s in doc.Shapes)
            {
                if ((MsoTriState)s.HasSmartArt == MsoTriState.msoTrue)
                {
                    smartShapes.Add(s);
                }
            }
            if (qpk == WordSmartArtEnum.IsExistsSmartArt)
            {
                return (smartShapes.Count >= SmartArtNum).ToString();
            }
            if (smartShapes.Count < SmartArtNum)
            {
                errInfo = string.Format("第{0}个SmartArt不存在！", SmartArtNum);
                return string.Empty;
            }

            dynamic shape = smartShapes[SmartArtNum - 1];
            dynamic sa = shape.SmartArt;
            switch (qpk)
            {
                case WordSmartArtEnum.SmartArtLayout:
                    return sa.Layout.Name;
                case WordSmartArtEnum.SmartArtQuickStyle:
                    return sa.QuickStyle.Name;
                case WordSmartArtEnum.SmartArtColor:
                    return sa.Color.Name;
                case WordSmartArtEnum.SmartArtNodeCount:
                    return sa.Nodes.Count.ToString();
                case WordSmartArtEnum.SmartArtCustomAttr:
                    return SmartArtAttr(shape);
                case WordSmartArtEnum.SmartArtNodeCustomAttr:
                    return NodeAttr((SmartArt)sa, ref errInfo);
                case WordSmartArtEnum.SmartArtNodeTextCustomAttr:
                    return NodeTextAttr((SmartArt)sa, ref errInfo);
                case WordSmartArtEnum.SmartArtShapeCustomAttr:
                    return ShapeCustomAttr(shape);
                case WordSmartArtEnum.WrapFormat:
                    try
                    {
                        return ((W.WdWrapType)shape.WrapFormat.Type).ToString();
                    }
                    catch
                    {
                        return "嵌入型";
                    }
            }

            if (sa.Nodes.Count < SmartArtNodeNum)
            {
                errInfo = "要找的节点不存在！";
                return string.Empty;
            }
            dynamic node = sa.Nodes[SmartArtNodeNum];
            string result = string.Empty;
            switch (qpk)
            {
                case WordSmartArtEnum.SmartArtNodeText:
                    return node.TextFrame2.TextRange.Text;
                case WordSmartArtEnum.SmartArtSubNodeCount:
                    return node.Nodes.Count.ToString();
                case WordSmartArtEnum.SmartArtNodeFontSize:
                    return node.TextFrame2.TextRange.Font.Size.ToString();
                case WordSmartArtEnum.SmartArtNodeFontName:
                    return node.TextFrame2.TextRange.Font.Name;
                case WordSmartArtEnum.SmartArtSubNodeFontSize:
                    foreach (dynamic subNode in node.Nodes)
                    {
                        result += subNode.TextFrame2.TextRange.Font.Size.ToString() + "|";
                    }
                    return result.Trim('|');
                case WordSmartArtEnum.SmartArtSubNodeFontName:
                    foreach (dynamic subNode in node.Nodes)
                    {
                        result += subNode.TextFrame2.TextRange.Font.Name + "|";
                    }
                    return result.Trim('|');
                case WordSmartArtEnum.SmartArtNodeFindSubTextColor:
                    foreach (dynamic subNode in node.Nodes)
                    {
                        string text = subNode.TextFrame2.TextRange.Text;
                        if (!string.IsNullOrEmpty(Find) && text.Contains(Find))
                        {
                            return subNode.TextFrame2.TextRange.Font.Fill.ForeColor.RGB.ToString();
                        }
                    }
                    errInfo = string.Format("节点下未找到包含'{0}'的副节点！", Find);
                    return string.Empty;
            }
            return result;
        }
    }
}
