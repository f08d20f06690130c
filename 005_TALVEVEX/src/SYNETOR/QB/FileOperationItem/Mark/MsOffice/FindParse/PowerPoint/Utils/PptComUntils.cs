/*
 * Reports the WordArt-style formatting of the first text that a PowerPoint text frame's Find
 * locates, as a '|'-separated string of Chinese-labelled "name:value" segments. The propName
 * argument acts as a selector: each section runs only when propName contains its keyword, so
 * several keywords can be combined in one string. Shadow, fill, outline, reflection and glow
 * values come from the font of the matched TextRange2. Bevel, depth, contour, material, 3D
 * rotation and transform values come from the frame's ThreeD, PathFormat and WarpFormat. When
 * propName contains "应用文本效果", the selector is widened and the collected text is collapsed into one
 * true/false flag per effect, or into a single flag when "任意" is also present.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;

namespace SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils
{
    public partial class PptComUntils
    {
        /// <summary>
        /// txtFrame is late-bound, so its members are resolved at run time; find is the text to
        /// search for and propName is the keyword selector. The result is "" when the frame has no
        /// text, when nothing is found, or when propName matches no keyword.
        /// </summary>
        public static string FindWordArtStyle(dynamic txtFrame, string find,string propName)
        {
            // Accumulates the output in a fixed section order (shadow, fill, outline, effects);
            // segments normally end with '|', which the final Trim strips from the ends.
            var re = "";
            // HasText arrives through the dynamic binder as a tri-state value; anything other than
            // msoTrue, including mixed, skips all work and yields an empty string.
            var findTrue = (MsoTriState)txtFrame.HasText;
            if (findTrue == MsoTriState.msoTrue)
            {
                // Only the range returned by this single Find is examined, so later occurrences of
                // the same text are not reported; a null result falls through to the empty string.
                TextRange2 range = txtFrame.TextRange.Find(find);
                if (range != null)
                { 
                    var isTrue = false;
                    // The keywords are concatenated without separators, which works because every
                    // later test is a substring Contains check. After widening, all five shadow
                    // items, the outline visibility check, top and bottom bevel type/width/height,
                    // depth, contour size, material and the reflection preset are selected. Fill,
                    // contour colour, 3D rotation, transform and glow appear only if the caller's
                    // own propName named them. isTrue makes the summary at the end replace the
                    // detailed text.
                    if (propName.Contains("应用文本效果"))
                    {
                        propName += "阴影";
                        propName += "文本轮廓";
                        propName += "文本效果：顶部棱台类型|顶部棱台宽度|顶部棱台高度|底部棱台类型|底部棱台宽度|底部棱台高度|棱台深度|曲面图大小|材料";
                        propName += "文本效果:映像|预设";
                        propName += "阴影样式|阴影-X|阴影-Y|阴影-模糊|阴影-透明度";
                        isTrue = true;
                    }
                    // The preset-style segment is assigned first and the others are appended, so
                    // their order in the output is fixed regardless of their order in propName.
                    if (propName.Contains("阴影"))
                    {
                        var yy = "";
                        if (propName.Contains("阴影样式"))
                        {
                            yy = "阴影-预设样式：" + range.Font.Shadow.Style + " " + range.Font.Shadow.Type + "|";
                        }
                        // ToUpper makes the Latin axis letter case-insensitive, so a selector
                        // written with "阴影-x" also matches.
                        if (propName.ToUpper().Contains("阴影-X"))
                        {
                            yy += "阴影-X：" + range.Font.Shadow.OffsetX+ "|";
                        }
                        if (propName.ToUpper().Contains("阴影-Y"))
                        {
                            yy += "阴影-Y：" + range.Font.Shadow.OffsetY + "|";
                        }
                        if (propName.Contains("阴影-模糊"))
                        {
                            yy += "阴影-模糊：" + range.Font.Shadow.Blur + "|";
                        }
                        if (propName.Contains("阴影-透明度"))
                        {
                            yy += "阴影-透明度：" + range.Font.Shadow.Transparency + "|";
                        }
                        re += yy;
                    }
                    // Only three fill kinds produce output; any other fill type, for example
                    // pattern or picture, leaves re1 empty and adds nothing.
                    if (propName.Contains("文本填充"))
                    {
                        var re1 = "";
                        // A mixed fill, such as text whose characters are filled differently, is
                        // reported as no fill.
                        if (range.Font.Fill.Type == MsoFillType.msoFillMixed)
                        {
                            re1 = "文本填充 - 无";
                        }
                        else if (range.Font.Fill.Type == MsoFillType.msoFillGradient)
                        {
                            re1 = "文本填充 - 渐变|";
                            // The exact selector "文本填充", with nothing else, selects every gradient
                            // detail; otherwise each detail needs its own keyword.
                            if (propName.Contains("渐变填充-预设颜色") || propName.Equals("文本填充"))
                            {
                                re1 += "渐变填充-预设颜色(ForeColor:" + range.Font.Fill.ForeColor.RGB.ToString() + "|BackColor:" + range.Font.Fill.BackColor.RGB.ToString() + ")|";
                            }
                            if (propName.ToUpper().Contains("渐变填充-类型") || propName.Equals("文本填充"))
                            {
                                re1 +=  "类型：" + range.Font.Fill.Type + "|";
                            }
                            if (propName.ToUpper().Contains("渐变填充-样式") || propName.Equals("文本填充"))
                            {
                                re1 += "Style：" + range.Font.Fill.GradientStyle.ToString() + "|";
                            }
                            if (propName.ToUpper().Contains("渐变填充-方向") || propName.Equals("文本填充"))
                            {
                                re1 += "方向：" + range.Font.Fill.GradientAngle + "|";
                            }
                        }
                        else if (range.Font.Fill.Type == MsoFillType.msoFillSolid)
                        {
                            // For a solid fill the integer RGB colour is always included;
                            // transparency is added only on request.
                            re1 = "文本填充 - 纯色:" + range.Font.Fill.ForeColor.RGB.ToString() + "|";

                            if (propName.Contains("文本填充-透明度") || propName.Equals("文本填充"))
                            {
                                re1 += "透明度:" + range.Font.Fill.Transparency.ToString() + "|";
                            }
                        }
                        re += re1;
                    }
                    // The "文本边框：" prefix is added whenever outline is selected, even if re2 stays
                    // empty. An invisible line gives "文本边框：无线条|", the exact text the summary tests
                    // later. Details are listed only for a visible line, and only when their own
                    // keyword is present.
                    if (propName.Contains("文本轮廓"))
                    {
                        var re2 = "";
                        if (range.Font.Line.Visible == MsoTriState.msoFalse)
                        {
                            re2 += "无线条|";
                        }
                        else
                        {
                            if (propName.ToUpper().Contains("文本边框类型"))
                            {
                                re2 += "类型:" + range.Font.Line.Style.ToString() + "|";
                            }
                            if (propName.ToUpper().Contains("文本边框短划线类型"))
                            {
                                re2 += "短划线类型:" + range.Font.Line.DashStyle.ToString() + "|";
                            }
                            if (propName.ToUpper().Contains("文本边框宽度"))
                            {
                                re2 += "宽度:" + range.Font.Line.Weight.ToString() + "|";
                            }
                            if (propName.ToUpper().Contains("文本边框透明度"))
                            {
                                re2 += "透明度:" + range.Font.Line.Transparency.ToString() + "|";
                            }
                            if (propName.ToUpper().Contains("文本边框颜色"))
                            {
                                re2 += "颜色:" + range.Font.Line.ForeColor.RGB.ToString() + "|";
                            }
                        }
                        re += "文本边框：" + re2;
                       
                    }
                    // Everything in this block needs "文本效果" somewhere in propName, in addition to
                    // the item's own keyword.
                    if (propName.Contains("文本效果"))
                    {
                        if (propName.Contains("棱台"))
                        {
                            if (propName.Contains("顶部棱台"))
                            {
                                // The "类型", "宽度" and "高度" tests look at the whole propName, not at
                                // the text next to "顶部棱台". For example, "文本效果顶部棱台宽度底部棱台类型" yields
                                // top type, top width, bottom type and bottom width, because both
                                // "类型" and "宽度" occur somewhere in it.
                                if (propName.Contains("类型"))
                                {
                                    // Bevel values are read from txtFrame.ThreeD, which describes
                                    // the whole frame rather than the matched range; the enum
                                    // casts turn the late-bound numbers into readable names.
                                    re += "顶部棱台类型:" + ((MsoBevelType)txtFrame.ThreeD.BevelTopType).ToString() + "|";
                                }
                                if (propName.Contains("宽度"))
                                {
                                    re += "顶部棱台宽度:" + (string)(txtFrame.ThreeD.BevelTopInset.ToString())+"|";
                                }
                                if (propName.Contains("高度"))
                                {
                                    re += "顶部棱台高度:" + (string)(txtFrame.ThreeD.BevelTopDepth.ToString()) + "|";
                                }
                            }
                            if (propName.Contains("底部棱台"))
                            {
                                if (propName.Contains("类型"))
                                {
                                    re += "底部棱台类型:" + ((MsoBevelType)txtFrame.ThreeD.BevelBottomType).ToString() + "|";
                                }
                                if (propName.Contains("宽度"))
                                {
                                    re += "底部棱台宽度:" + (string)(txtFrame.ThreeD.BevelBottomInset.ToString()) + "|";
                                }
                                if (propName.Contains("高度"))
                                {
                                    re += "底部棱台高度:" + (string)(txtFrame.ThreeD.BevelBottomDepth.ToString()) + "|";
                                }
                            }
                            // Depth, contour and material sit inside the "棱台" check, so a selector
                            // asking only for "曲面图大小" or "材料" returns nothing for them unless "棱台"
                            // also appears.
                            if (propName.Contains("深度"))
                            {
                                if (propName.Contains("棱台深度"))
                                {
                                    re += "深度:" + (string)(txtFrame.ThreeD.Depth.ToString()) + "|";
                                }
                            }
                            if (propName.Contains("曲面图"))
                            {
                                if (propName.Contains("曲面图大小"))
                                {
                                    re += "曲面图大小:" + (string)(txtFrame.ThreeD.ContourWidth.ToString()) + "|";
                                }
                                if (propName.Contains("曲面图颜色"))
                                {
                                    re += "曲面图颜色:" + (string)(txtFrame.ThreeD.ContourColor.RGB.ToString())+"|";
                                }
                            }
                            if (propName.Contains("材料"))
                            {
                                re += "材料:" + ((MsoPresetMaterial)txtFrame.ThreeD.PresetMaterial).ToString() + "|";
                            }
                        }
                        // Rotation angles are read from the frame and suffixed with a degree sign;
                        // for example, RotationX 30 gives "X旋转:30°|".
                        if (propName.Contains("三维旋转"))
                        {
                            if (propName.Contains("三维旋转-X"))
                            {
                                re += "X旋转:" + (string)(txtFrame.ThreeD.RotationX.ToString()) + "°|";
                            }
                            if (propName.Contains("三维旋转-Y"))
                            {
                                re += "Y旋转:" + (string)(txtFrame.ThreeD.RotationY.ToString()) + "°|";
                            }
                            if (propName.Contains("三维旋转-Z"))
                            {
                                re += "Z旋转:" + (string)(txtFrame.ThreeD.RotationZ.ToString()) + "°|";
                            }
                        }
                        // The single keyword "转换" reports both the follow-path and the warp
                        // setting of the frame.
                        if (propName.Contains("转换"))
                        {
                            re += "跟随路径:" + ((MsoPathFormat)txtFrame.PathFormat).ToString() + "|";
                            re += "弯曲:" + ((MsoWarpFormat)txtFrame.WarpFormat).ToString() + "|";
                        }
                        if (propName.Contains("映像"))
                        {
                            // The label has no separator, so with the preset selected it reads
                            // "映像预设:...", which is the text the summary tests. Transparency, size,
                            // blur and offset are always added once reflection is selected.
                            re += "映像";
                            if (propName.Contains("预设"))
                            {
                                re += "预设:" + range.Font.Reflection.Type.ToString() + "|";
                            }
                            re += "透明度:" + range.Font.Reflection.Transparency.ToString() + "|";
                            re += "大小:" + range.Font.Reflection.Size.ToString() + "|";
                            re += "模糊:" + range.Font.Reflection.Blur.ToString() + "|";
                            re += "距离:" + range.Font.Reflection.Offset.ToString() + "|";
                        }
                        // The summary below checks Glow.Radius directly rather than parsing this
                        // text.
                        if (propName.Contains("发光"))
                        {
                            re += "发光:";
                            re += "颜色:" + range.Font.Glow.Color.RGB.ToString() + "|";
                            re += "大小:" + range.Font.Glow.Radius.ToString() + "|";
                            re += "透明度:" + range.Font.Glow.Transparency.ToString() + "|";
                        }
                    }
                    // Each flag is true when the detailed text lacks the exact string these
                    // sections produce for that effect's default state. The labels, order and
                    // formatting above must therefore stay in step with these literals.
                    if (isTrue)
                    {
                        var re3 = "";
                        // Shadow counts as absent only when the style, the type text and all four
                        // numbers match this inner-shadow, all-zero text.
                        re3 += "阴影：" + (!re.Contains("阴影-预设样式：msoShadowStyleInnerShadow 0|阴影-X：0|" +
                                        "阴影-Y：0|阴影-模糊：0|阴影-透明度：0")) + "|";
                        re3 += "边框：" + (!re.Contains("文本边框：无线条")) + "|";
                        // Bevel counts as absent only when every bevel segment matches, in the
                        // order appended, ending with contour size 0 and mixed material.
                        re3 += "棱台：" + (!re.Contains("顶部棱台类型:msoBevelTypeMixed|顶部棱台宽度:0|" +
                                    "顶部棱台高度:0|底部棱台类型:msoBevelTypeMixed|底部棱台宽度:0|底部棱台高度:0|深度:0|曲面图大小:0|材料:msoPresetMaterialMixed")) + "|";
                        re3 += "映像：" + (!re.Contains("映像预设:msoReflectionTypeNone")) + "|";
                        re3 += "发光：" + (range.Font.Glow.Radius > 0) + "|";
                        // With "任意", the result collapses to "True" if any flag is true; the
                        // labels contain no "True", so only flag values can match.
                        if (propName.Contains("任意"))
                        {
                            re = (re3.Contains("True")).ToString();
                        }
                        else
                        {
                            // Otherwise the five flags are returned, for example
                            // "阴影：False|边框：True|棱台：False|映像：False|发光：False".
                            re = re3.Trim('|');
                        }
                    }
                }
            }
            // Trims only the outer separators; inner ones remain, so callers receive segments
            // split by '|'.
            return re.Trim('|');
        }
    }
}
