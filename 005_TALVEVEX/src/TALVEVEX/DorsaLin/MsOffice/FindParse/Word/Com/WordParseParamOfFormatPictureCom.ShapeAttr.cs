/*
 * Builds a pipe-separated text description of a Word shape's formatting, choosing which properties
 * to read by looking for Chinese keywords in the request string. The shape is read through dynamic
 * late binding, and enum-typed values are cast to Office Core enums so that their member names,
 * not numbers, appear in the text. The groups (reflection, soft edge, bevel and 3-D,
 * AutoShapeType, shadow, picture effects) are tested independently, so one request can collect
 * values from several groups, always in this fixed order.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfFormatPictureCom:AbstractWordParseParamOfFormatPicture
    {
        /// <summary>
        /// Takes the shape as dynamic and a keyword string, and returns the matched values joined
        /// by '|'. Returns an empty string when no keyword matches.
        /// </summary>
        private string ShapeAttr(dynamic s, string attr)
        {
            string strRestlt = "";
            // Sub-keywords are plain substring tests, so "大小" here is satisfied by any request
            // containing it. If the request also names soft edge, both sizes are appended.
            if (attr.Contains("映像"))
            {
                if (attr.Contains("预设"))
                {
                    ReflectionFormat result = (ReflectionFormat)s.Reflection.Type;
                    strRestlt += string.Format("{0}|", result.ToString());
                }
                if (attr.Contains("透明度"))
                {
                    // Reflection values carry no label and use the "0.00" pattern, so a
                    // transparency of 0.5 becomes "0.50|".
                    strRestlt += string.Format("{0}|", s.Reflection.Transparency.ToString("0.00"));
                }
                if (attr.Contains("大小"))
                {
                    strRestlt += string.Format("{0}|", s.Reflection.Size.ToString("0.00"));
                }
                if (attr.Contains("模糊"))
                {
                    strRestlt += string.Format("{0}|", s.Reflection.Blur.ToString("0.00"));
                }
                if (attr.Contains("距离"))
                {
                    strRestlt += string.Format("{0}|", s.Reflection.Offset.ToString("0.00"));
                }
            }
            if (attr.Contains("柔化边缘"))
            {
                if (attr.Contains("大小"))
                {
                    strRestlt += string.Format("{0}|", s.SoftEdge.Radius.ToString("0.00"));
                }
            }
            // ToUpper leaves Chinese characters unchanged, so these bevel checks behave like plain
            // Contains calls.
            if (attr.ToUpper().Contains("棱台"))
            {
                // Unlike reflection values, bevel entries carry a Chinese label before the value.
                // Inset and depth use the default ToString with no "0.00" pattern.
                if (attr.ToUpper().Contains("顶部棱台"))
                {
                    if (attr.ToUpper().Contains("类型"))
                    {
                        MsoBevelType result = (MsoBevelType)s.ThreeD.BevelTopType;
                        strRestlt += string.Format("顶部棱台类型:{0}|", result.ToString());
                    }
                    if (attr.ToUpper().Contains("宽度"))
                    {
                        strRestlt = string.Format("{0}顶部棱台宽度:{1}|", strRestlt, s.ThreeD.BevelTopInset.ToString());
                    }
                    if (attr.ToUpper().Contains("高度"))
                    {
                        strRestlt = string.Format("{0}顶部棱台高度:{1}|", strRestlt, s.ThreeD.BevelTopDepth.ToString());
                    }
                }
                if (attr.ToUpper().Contains("底部棱台"))
                {
                    if (attr.ToUpper().Contains("类型"))
                    {
                        MsoBevelType result = (MsoBevelType)s.ThreeD.BevelBottomType;
                        strRestlt += string.Format("底部棱台类型:{0}|", result.ToString());
                    }
                    if (attr.ToUpper().Contains("宽度"))
                    {
                        strRestlt = string.Format("{0}底部棱台宽度:{1}|", strRestlt, s.ThreeD.BevelBottomInset.ToString());
                    }
                    if (attr.ToUpper().Contains("高度"))
                    {
                        strRestlt = string.Format("{0}底部棱台高度:{1}|", strRestlt, s.ThreeD.BevelBottomDepth.ToString());
                    }
                }
                // This check needs "棱台深度", which already satisfies both the outer "棱台" test and
                // the "深度" test.
                if (attr.ToUpper().Contains("深度"))
                {
                    if (attr.ToUpper().Contains("棱台深度"))
                    {
                        strRestlt = string.Format("{0}深度:{1}|", strRestlt, s.ThreeD.Depth.ToString());
                    }
                }
                if (attr.ToUpper().Contains("曲面图"))
                {
                    if (attr.ToUpper().Contains("曲面图大小"))
                    {
                        strRestlt = string.Format("{0}曲面图大小:{1}|", strRestlt, s.ThreeD.ContourWidth.ToString());
                    }
                    if (attr.ToUpper().Contains("曲面图颜色"))
                    {
                        // The contour colour is written as its raw RGB integer.
                        strRestlt = string.Format("{0}曲面图颜色:{1}|", strRestlt, s.ThreeD.ContourColor.RGB.ToString());
                    }
                }
                if (attr.ToUpper().Contains("材料"))
                {
                    MsoPresetMaterial result = (MsoPresetMaterial)s.ThreeD.PresetMaterial;
                    strRestlt += string.Format("材料:{0}|", result.ToString());
                }
            }
            // Both sides are upper-cased, so "autoshapetype" in any letter case matches. The check
            // is not nested under the bevel group.
            if (attr.ToUpper().Contains("AutoShapeType".ToUpper()))
            {
                MsoAutoShapeType result = (MsoAutoShapeType)s.AutoShapeType;
                strRestlt += string.Format("{0}|", result.ToString());
            }
            if (attr.Contains("阴影"))
            {
                // Shadow parts are gathered in their own string and appended only at the end, so
                // they always follow the bevel and AutoShapeType output.
                string returnValue = "";
                // Style and type names are written together in one entry, separated by a space.
                if (attr.Contains("阴影样式"))
                {
                    MsoShadowStyle ss = (MsoShadowStyle)s.Shadow.Style;
                    MsoShadowType st = (MsoShadowType)s.Shadow.Type;
                    returnValue = string.Format("阴影" + "-预设样式：" + ss.ToString() + " " + st.ToString() + "|");
                }
                // Upper-casing lets a lower-case "阴影-x" in the request match as well.
                if (attr.ToUpper().Contains("阴影-X"))
                {
                    // The offset goes through composite formatting with no numeric pattern, so its
                    // digits follow the current culture's default output.
                    returnValue = string.Format("{0}{1}{2}|", returnValue, "阴影-X：", s.Shadow.OffsetX);
                }
                if (attr.ToUpper().Contains("阴影-Y"))
                {
                    returnValue = string.Format("{0}{1}{2}|", returnValue, "阴影-Y：", s.Shadow.OffsetY);
                }
                if (attr.Contains("阴影-模糊"))
                {
                    returnValue = string.Format("{0}{1}{2}|", returnValue, "阴影-模糊：", s.Shadow.Blur);
                }
                if (attr.Contains("阴影-透明度"))
                {
                    returnValue = string.Format("{0}{1}{2}|", returnValue, "阴影-透明度：", s.Shadow.Transparency);
                }
                strRestlt += returnValue;
            }
            if (attr.Contains("图片格式"))
            {
                // Every effect on the fill and every parameter of each effect is emitted as
                // Name:Value, and no sub-keyword narrows the list.
                foreach (PictureEffect p in s.Fill.PictureEffects)
                {
                    foreach (EffectParameter epri in p.EffectParameters)
                    {
                        strRestlt += string.Format("{0}:{1}|", epri.Name, epri.Value);
                    }
                }
            }
            // Strips leading and trailing pipes only. For example, "0.50|2.00|" becomes
            // "0.50|2.00".
            return strRestlt.Trim(new char[] { '|' });
        }
    }
}
