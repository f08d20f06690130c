using System;
using Microsoft.Office.Core;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfShapeCom : AbstractWordParseParamOfShape
    {
        // MsoShapeType的取值：直线、绘图画布
        private const int MsoLineType = 9;
        private const int MsoCanvasType = 20;

        /// <summary>
        /// 对一个形状（或组合中的一项）求属性值并追加到result（以'|'分隔）；
        /// 判断类属性找到即置hasRet，调用方直接返回result。doc为空时（组合项）不比较页面宽度。
        /// </summary>
        private KsAnswerOfString GetRes(WordShapeEnu wordShape, Microsoft.Office.Interop.Word.ShapeRange shapeRange, KsAnswerOfString result, ref bool hasRet, Microsoft.Office.Interop.Word._Document doc)
        {
            dynamic shape = shapeRange;
            switch (wordShape)
            {
                case WordShapeEnu.FillForeColor:
                    if ((MsoTriState)shape.Fill.Visible == MsoTriState.msoTrue)
                    {
                        result.KsAnswerTxt += shape.Fill.ForeColor.RGB.ToString() + "|";
                    }
                    break;
                case WordShapeEnu.ShapeWidth_CM:
                    result.KsAnswerTxt += MsOfficeConvert.PToCm((float)shape.Width).ToString() + "|";
                    break;
                case WordShapeEnu.ShapeHeight_CM:
                    result.KsAnswerTxt += MsOfficeConvert.PToCm((float)shape.Height).ToString() + "|";
                    break;
                case WordShapeEnu.ShapeAndPageEqualsWidth:
                    if (doc != null)
                    {
                        bool equalsWidth = Math.Abs((float)shape.Width - (float)((dynamic)doc).PageSetup.PageWidth) < 0.5;
                        result.KsAnswerTxt = equalsWidth.ToString();
                        hasRet = equalsWidth;
                    }
                    break;
                case WordShapeEnu.AutoShapeType_LineDashStyle:
                    if (((MsoAutoShapeType)shape.AutoShapeType).ToString().Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        result.KsAnswerTxt += ((MsoLineDashStyle)shape.Line.DashStyle).ToString() + "|";
                    }
                    break;
                case WordShapeEnu.AutoShapeType_FillForeColor:
                    if (((MsoAutoShapeType)shape.AutoShapeType).ToString().Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        result.KsAnswerTxt += shape.Fill.ForeColor.RGB.ToString() + "|";
                    }
                    break;
                case WordShapeEnu.ShapeType:
                    result.KsAnswerTxt += ((MsoShapeType)shape.Type).ToString() + "|";
                    break;
                case WordShapeEnu.EndArrowheadStyle_LineForeColor:
                    result.KsAnswerTxt += ((MsoArrowheadStyle)shape.Line.EndArrowheadStyle).ToString() + "," + shape.Line.ForeColor.RGB.ToString() + "|";
                    break;
                case WordShapeEnu.IsDocContainShapeOfMsoLine:
                    hasRet = (int)shape.Type == MsoLineType;
                    result.KsAnswerTxt = hasRet.ToString();
                    break;
                case WordShapeEnu.IsCanvasContainsItems:
                case WordShapeEnu.GetAllCanvasItemsName:
                case WordShapeEnu.IsCanvasItemsContainText:
                case WordShapeEnu.CanvasShapeWidth_CM:
                case WordShapeEnu.CanvasShapeHeight_CM:
                case WordShapeEnu.ShapeAlign:
                    if ((int)shape.Type != MsoCanvasType)
                    {
                        break;
                    }
                    foreach (dynamic item in shape.CanvasItems)
                    {
                        string itemName = item.Name;
                        if (wordShape == WordShapeEnu.GetAllCanvasItemsName)
                        {
                            result.KsAnswerTxt += itemName + "|";
                        }
                        else if (wordShape == WordShapeEnu.IsCanvasContainsItems)
                        {
                            if (((MsoShapeType)item.Type).ToString().Equals(Define1, StringComparison.OrdinalIgnoreCase) || (!string.IsNullOrEmpty(Find) && itemName.Contains(Find)))
                            {
                                result.KsAnswerTxt = "True";
                                hasRet = true;
                                return result;
                            }
                        }
                        else if (wordShape == WordShapeEnu.IsCanvasItemsContainText)
                        {
                            if ((MsoTriState)item.TextFrame.HasText == MsoTriState.msoTrue && !string.IsNullOrEmpty(Find) && ((string)item.TextFrame.TextRange.Text).Contains(Find))
                            {
                                result.KsAnswerTxt = "True";
                                hasRet = true;
                                return result;
                            }
                        }
                        else if (string.IsNullOrEmpty(Find) || itemName.Contains(Find))
                        {
                            if (wordShape == WordShapeEnu.CanvasShapeWidth_CM)
                            {
                                result.KsAnswerTxt += MsOfficeConvert.PToCm((float)item.Width).ToString() + "|";
                            }
                            else if (wordShape == WordShapeEnu.CanvasShapeHeight_CM)
                            {
                                result.KsAnswerTxt += MsOfficeConvert.PToCm((float)item.Height).ToString() + "|";
                            }
                            else
                            {
                                result.KsAnswerTxt += item.TextFrame.TextRange.ParagraphFormat.Alignment.ToString() + "|";
                            }
                        }
                    }
                    break;
            }
            return result;
        }
    }
}
