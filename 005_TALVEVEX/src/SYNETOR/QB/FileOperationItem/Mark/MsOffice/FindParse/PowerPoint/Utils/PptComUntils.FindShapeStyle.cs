using Microsoft.Office.Core;

namespace SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils
{
    public partial class PptComUntils
    {
        /// <summary>
        /// 形状样式：按propName中的关键字（阴影、形状填充、形状轮廓、形状效果）取形状的属性，
        /// 与FindWordArtStyle的文本样式写法相同，结果以'|'分隔
        /// </summary>
        /// <param name="shape">Shape或ShapeRange</param>
        /// <param name="propName">要取的属性关键字</param>
        public static string FindShapeStyle(dynamic shape, string propName)
        {
            var re = "";
            if (propName.Contains("阴影"))
            {
                if (propName.Contains("阴影样式"))
                {
                    re += "阴影-预设样式：" + shape.Shadow.Style + " " + shape.Shadow.Type + "|";
                }
                if (propName.ToUpper().Contains("阴影-X"))
                {
                    re += "阴影-X：" + shape.Shadow.OffsetX + "|";
                }
                if (propName.ToUpper().Contains("阴影-Y"))
                {
                    re += "阴影-Y：" + shape.Shadow.OffsetY + "|";
                }
                if (propName.Contains("阴影-模糊"))
                {
                    re += "阴影-模糊：" + shape.Shadow.Blur + "|";
                }
                if (propName.Contains("阴影-透明度"))
                {
                    re += "阴影-透明度：" + shape.Shadow.Transparency + "|";
                }
            }
            if (propName.Contains("形状填充"))
            {
                var fillType = (MsoFillType)shape.Fill.Type;
                if (fillType == MsoFillType.msoFillMixed || (MsoTriState)shape.Fill.Visible == MsoTriState.msoFalse)
                {
                    re += "形状填充 - 无|";
                }
                else if (fillType == MsoFillType.msoFillGradient)
                {
                    re += "形状填充 - 渐变|";
                    if (propName.Contains("渐变填充-预设颜色") || propName.Equals("形状填充"))
                    {
                        re += "渐变填充-预设颜色(ForeColor:" + shape.Fill.ForeColor.RGB.ToString() + "|BackColor:" + shape.Fill.BackColor.RGB.ToString() + ")|";
                    }
                    if (propName.Contains("渐变填充-样式") || propName.Equals("形状填充"))
                    {
                        re += "Style：" + shape.Fill.GradientStyle.ToString() + "|";
                    }
                    if (propName.Contains("渐变填充-方向") || propName.Equals("形状填充"))
                    {
                        re += "方向：" + shape.Fill.GradientAngle + "|";
                    }
                }
                else if (fillType == MsoFillType.msoFillSolid)
                {
                    re += "形状填充 - 纯色:" + shape.Fill.ForeColor.RGB.ToString() + "|";
                    if (propName.Contains("形状填充-透明度") || propName.Equals("形状填充"))
                    {
                        re += "透明度:" + shape.Fill.Transparency.ToString() + "|";
                    }
                }
                else
                {
                    re += "形状填充 - " + fillType.ToString() + "|";
                }
            }
            if (propName.Contains("形状轮廓"))
            {
                var line = "";
                if ((MsoTriState)shape.Line.Visible == MsoTriState.msoFalse)
                {
                    line += "无线条|";
                }
                else
                {
                    if (propName.Contains("形状边框类型"))
                    {
                        line += "类型:" + shape.Line.Style.ToString() + "|";
                    }
                    if (propName.Contains("形状边框短划线类型"))
                    {
                        line += "短划线类型:" + shape.Line.DashStyle.ToString() + "|";
                    }
                    if (propName.Contains("形状边框宽度"))
                    {
                        line += "宽度:" + shape.Line.Weight.ToString() + "|";
                    }
                    if (propName.Contains("形状边框透明度"))
                    {
                        line += "透明度:" + shape.Line.Transparency.ToString() + "|";
                    }
                    if (propName.Contains("形状边框颜色"))
                    {
                        line += "颜色:" + shape.Line.ForeColor.RGB.ToString() + "|";
                    }
                }
                re += "形状边框：" + line;
            }
            if (propName.Contains("形状效果"))
            {
                if (propName.Contains("顶部棱台"))
                {
                    if (propName.Contains("类型"))
                    {
                        re += "顶部棱台类型:" + ((MsoBevelType)shape.ThreeD.BevelTopType).ToString() + "|";
                    }
                    if (propName.Contains("宽度"))
                    {
                        re += "顶部棱台宽度:" + shape.ThreeD.BevelTopInset.ToString() + "|";
                    }
                    if (propName.Contains("高度"))
                    {
                        re += "顶部棱台高度:" + shape.ThreeD.BevelTopDepth.ToString() + "|";
                    }
                }
                if (propName.Contains("底部棱台"))
                {
                    if (propName.Contains("类型"))
                    {
                        re += "底部棱台类型:" + ((MsoBevelType)shape.ThreeD.BevelBottomType).ToString() + "|";
                    }
                    if (propName.Contains("宽度"))
                    {
                        re += "底部棱台宽度:" + shape.ThreeD.BevelBottomInset.ToString() + "|";
                    }
                    if (propName.Contains("高度"))
                    {
                        re += "底部棱台高度:" + shape.ThreeD.BevelBottomDepth.ToString() + "|";
                    }
                }
                if (propName.Contains("棱台深度"))
                {
                    re += "深度:" + shape.ThreeD.Depth.ToString() + "|";
                }
                if (propName.Contains("材料"))
                {
                    re += "材料:" + ((MsoPresetMaterial)shape.ThreeD.PresetMaterial).ToString() + "|";
                }
                if (propName.Contains("三维旋转-X"))
                {
                    re += "X旋转:" + shape.ThreeD.RotationX.ToString() + "°|";
                }
                if (propName.Contains("三维旋转-Y"))
                {
                    re += "Y旋转:" + shape.ThreeD.RotationY.ToString() + "°|";
                }
                if (propName.Contains("三维旋转-Z"))
                {
                    re += "Z旋转:" + shape.ThreeD.RotationZ.ToString() + "°|";
                }
                if (propName.Contains("映像"))
                {
                    re += "映像预设:" + shape.Reflection.Type.ToString() + "|";
                }
                if (propName.Contains("发光"))
                {
                    re += "发光:" + shape.Glow.Radius.ToString() + "|";
                }
                if (propName.Contains("柔化边缘"))
                {
                    re += "柔化边缘:" + shape.SoftEdge.Radius.ToString() + "|";
                }
            }
            return re.Trim('|');
        }
    }
}
