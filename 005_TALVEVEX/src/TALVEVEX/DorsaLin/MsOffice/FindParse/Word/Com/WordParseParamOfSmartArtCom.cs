/*
 * Reads SmartArt properties from a Word document opened through COM interop and turns them into a
 * text answer for scoring. GetKsAnswer checks that the input is a Word Document and maps the
 * inherited OpvbKey.PropKey string onto WordSmartArtEnum. For each listed SmartArt property it
 * hands the document to GetSmartArtPropVal and copies either its error text or its value into a
 * KsAnswerOfString. The private helpers scan the inherited Define1 string for keyword substrings
 * and append a 'label:value' segment for each keyword found, so one Define1 can request several
 * properties at once. NodeAttr and NodeTextAttr first pick a node from SmartArtNodeNum and
 * Define2, ShapeCustomAttr filters group items by the inherited Find string and defers to
 * ShapeAttr, and SmartArtAttr reports scaled width and height.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Core;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Linq;
using W = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfSmartArtCom : AbstractWordParseParamOfSmartArt
    {
        /// <summary>
        /// Returns a KsAnswerOfString on every path that does not throw: ErrInfo is set for an
        /// unknown property key or a failed lookup, and KsAnswerTxt is set for a successful one. A
        /// non-Document argument throws IllegalMarkParamException instead of returning an error
        /// answer.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            W.Document doc = obj as W.Document;
            // The 'as' cast yields null both for a null argument and for any other type, so both
            // cases throw here.
            if (doc == null)
                throw new IllegalMarkParamException("WordParseParamOfSmartArtCom", "不是要求的MSWord.Document类型");

            WordSmartArtEnum qpk = WordSmartArtEnum.NotSupport;
            try
            {
                // Parsing ignores case, so 'smartartlayout' selects SmartArtLayout; a null, empty
                // or unmatched key makes Enum.Parse throw, and the catch below handles it.
                qpk = (WordSmartArtEnum)Enum.Parse(typeof(WordSmartArtEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                // Any parse failure collapses to NotSupport, so callers get the
                // unsupported-property message rather than an exception.
                qpk = WordSmartArtEnum.NotSupport;
            }
            KsAnswerOfString bqa = new KsAnswerOfString();

            // Returns early with only ErrInfo filled; KsAnswerTxt is never assigned on this path.
            if (qpk == WordSmartArtEnum.NotSupport)
            {
                bqa.ErrInfo = "不支持的属性类型！";
                return bqa;
            }

            string errInfo = string.Empty;
            // Every listed case shares one path. An enum value that is not listed falls out of the
            // switch, and the answer is returned with neither ErrInfo nor KsAnswerTxt assigned.
            switch (qpk)
            {
                case WordSmartArtEnum.IsExistsSmartArt:
                case WordSmartArtEnum.SmartArtLayout:
                case WordSmartArtEnum.SmartArtNodeText:
                case WordSmartArtEnum.SmartArtQuickStyle:
                case WordSmartArtEnum.SmartArtColor:
                case WordSmartArtEnum.SmartArtNodeCount:
                case WordSmartArtEnum.SmartArtSubNodeCount:
                case WordSmartArtEnum.SmartArtNodeFontSize:
                case WordSmartArtEnum.SmartArtSubNodeFontSize:
                case WordSmartArtEnum.SmartArtNodeFindSubTextColor:
                case WordSmartArtEnum.SmartArtSubNodeFontName:
                case WordSmartArtEnum.SmartArtNodeFontName:
                case WordSmartArtEnum.SmartArtCustomAttr:
                case WordSmartArtEnum.SmartArtNodeCustomAttr:
                case WordSmartArtEnum.SmartArtNodeTextCustomAttr:
                case WordSmartArtEnum.SmartArtShapeCustomAttr:
                case WordSmartArtEnum.WrapFormat:
                    // errInfo is an out parameter, so the call always assigns it. A null or empty
                    // value counts as success, and the returned text becomes the answer even when
                    // that text is itself empty.
                    string smartVal = this.GetSmartArtPropVal(doc, qpk, out errInfo);
                    if (!string.IsNullOrEmpty(errInfo))
                    {
                        bqa.ErrInfo = errInfo;
                    }
                    else
                    {
                        bqa.KsAnswerTxt = smartVal;
                    }

                    break;
            }

            return bqa;
        }

        /// <summary>
        /// Builds '#'-separated size text for a shape: width first, then height, each multiplied by
        /// 0.03527 and formatted with the number format taken from Define1. For Width 100 and
        /// Height 60 with the default format the result is '3.53#2.12'; with only '宽' present it is
        /// '3.53'. The shape is dynamic, so a missing Width or Height member fails only at run
        /// time.
        /// </summary>
        private string SmartArtAttr(dynamic shape)
        {
            string result = "";
            string format = "0.00";
            // The format is whatever follows '尺寸格式：' up to the next '####'; for Define1
            // '宽高尺寸格式：0.0####' the format is '0.0'. If nothing, or only '####', follows the
            // marker, the split returns no entries and indexing [0] throws.
            if (base.Define1.Contains("尺寸格式："))
            {
                var endstr = base.Define1.Substring(base.Define1.IndexOf("尺寸格式：") + "尺寸格式：".Length);
                format = endstr.Split(new string[] { "####" }, StringSplitOptions.RemoveEmptyEntries)[0];
            }

            // These are plain substring tests, so '宽' or '高' anywhere in Define1, even inside a
            // longer phrase such as '宽度', adds the value.
            if (base.Define1.Contains("宽"))
            {
                result += (shape.Width * 0.03527).ToString(format) + "#";
            }

            if (base.Define1.Contains("高"))
            {
                result += (shape.Height * 0.03527).ToString(format) + "#";
            }

            // Trimming removes the trailing '#', which leaves an empty string when neither keyword
            // is present.
            return result.Trim('#');
        }

        /// <summary>
        /// Selects one SmartArt node and reports the shape-level properties whose keywords appear
        /// in Define1, as '|'-separated 'label:value' segments. When the node is missing, it writes
        /// a message into msg and returns an empty string. An empty result also occurs when no
        /// keyword matches, so only msg tells the two cases apart.
        /// </summary>
        private string NodeAttr(SmartArt sa,ref string msg)
        {
            // Office interop collections are indexed from 1, so a count of 3 accepts
            // SmartArtNodeNum 1 to 3; zero or negative values are not caught by this check.
            if (sa.Nodes.Count < SmartArtNodeNum)
            {
                msg = "要找的节点不存在！";
                return string.Empty;
            }

            string result = "";
            // 获取具体的节点
            SmartArtNode node = null;
            if (string.IsNullOrWhiteSpace(base.Define2))  // 用户没有输入第二个节点的索引，则默认是父节点
            {
                node = sa.Nodes[SmartArtNodeNum];
            }
            else
            {
                // Convert.ToInt32 throws FormatException for non-numeric Define2, and this method
                // does not catch it.
                int second_level_smartNodeNum = Convert.ToInt32(base.Define2);

                // The second-level index is checked against the child count of the chosen top node
                // with the same 1-based bound. For SmartArtNodeNum 2 and Define2 '3', a top node
                // with two children produces '要找的节点2-3不存在！'.
                if (sa.Nodes[SmartArtNodeNum].Nodes.Count >= second_level_smartNodeNum)
                {
                    node = sa.Nodes[SmartArtNodeNum].Nodes[second_level_smartNodeNum];
                }
                else
                {
                    msg = string.Format("要找的节点{0}-{1}不存在！", SmartArtNodeNum.ToString(), Define2);
                    return string.Empty;
                }
            }
            // node.Shapes is read once and reused by the shadow, fill, outline and effect blocks
            // below.
            ShapeRange shpRange = node.Shapes;

            if (base.Define1.Contains("节点形状"))
            {
                // AutoShapeType is converted with ToString, so the text holds the enum name rather
                // than its number.
                result += string.Format("形状:{0}|",node.Shapes.AutoShapeType.ToString());
            }

            if (base.Define1.Contains("节点文本"))
            {
                result += string.Format("文本:{0}|",node.TextFrame2.TextRange.Text);
            }

            if (base.Define1.Contains("段落对齐方式"))
            {
                result += string.Format("段落对齐方式:{0}|", node.TextFrame2.TextRange.ParagraphFormat.Alignment.ToString());
            }

            // Each inner check needs the longer keyword, so '阴影' alone appends nothing. ToUpper
            // only changes Latin letters, which lets '阴影-x' in Define1 match the '阴影-X' test.
            if (base.Define1.Contains("阴影"))
            {
                string Sha = "";
                if (base.Define1.Contains("阴影样式"))
                {
                    Sha = "阴影-预设样式：" + shpRange.Shadow.Style + " " + shpRange.Shadow.Type.ToString() + "|";
                }
                if (base.Define1.ToUpper().Contains("阴影-X"))
                {
                    Sha += "阴影-X：" + shpRange.Shadow.OffsetX + "|";
                }
                if (base.Define1.ToUpper().Contains("阴影-Y"))
                {
                    Sha += "阴影-Y：" + shpRange.Shadow.OffsetY + "|";
                }

                if (base.Define1.Contains("阴影-模糊"))
                {
                    Sha += "阴影-模糊：" + shpRange.Shadow.Blur + "|";
                }

                if (base.Define1.Contains("阴影-透明度"))
                {
                    Sha += "阴影-透明度：" + shpRange.Shadow.Transparency + "|";
                }
                result += Sha;
            }

            // Exactly one branch applies per fill type. Mixed gives '形状填充 - 无' with no trailing
            // '|', gradient and solid add details, and any other fill type appends nothing. When
            // Define1 is exactly '形状填充', every gradient detail and the solid transparency are
            // included without being named.
            if (base.Define1.Contains("形状填充"))
            {
                // 如果有就截取出部分信息
                string fillStr = "";
                if (shpRange.Fill.Type == MsoFillType.msoFillMixed)
                {
                    fillStr = "形状填充 - 无";
                }
                else if (shpRange.Fill.Type == MsoFillType.msoFillGradient)
                {
                    fillStr = "形状填充 - 渐变|";

                    if (base.Define1.Contains("渐变填充-预设颜色") || base.Define1.Equals("形状填充"))
                    {
                        // Colors are printed as the integer RGB value returned by the interop, not
                        // as hex or as separate channels.
                        fillStr += string.Format("渐变填充-预设颜色(ForeColor:{0}|BackColor:{1})|", shpRange.Fill.ForeColor.RGB.ToString(), shpRange.Fill.BackColor.RGB.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-类型") || base.Define1.Equals("形状填充"))
                    {
                        fillStr += "类型：" + shpRange.Fill.Type.ToString() + "|"; //shpRange.Fill.Type 是枚举
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-样式") || base.Define1.Equals("形状填充"))
                    {
                        fillStr += "Style：" + shpRange.Fill.GradientStyle.ToString() + "|";
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-方向") || base.Define1.Equals("形状填充"))
                    {
                        fillStr += "方向：" + shpRange.Fill.GradientAngle + "|";
                    }
                }
                else if (shpRange.Fill.Type == MsoFillType.msoFillSolid)
                {
                    // A solid fill always reports its foreground color; its transparency needs
                    // '形状填充-透明度' or the exact '形状填充'.
                    fillStr = string.Format("形状填充 - 纯色:{0}|", shpRange.Fill.ForeColor.RGB.ToString());

                    if (base.Define1.Contains("形状填充-透明度") || base.Define1.Equals("形状填充"))
                    {
                        fillStr += string.Format("透明度:{0}|", shpRange.Fill.Transparency.ToString());
                    }
                }

                result += fillStr;
            }

            // A hidden line reports only '无线条|', and all outline sub-keywords are ignored. The
            // segment is prefixed with '形状边框：' even when no sub-keyword matched.
            if (base.Define1.Contains("形状轮廓"))
            {
                string LineStr = "";

                if (shpRange.Line.Visible == MsoTriState.msoFalse)
                {
                    LineStr += "无线条|";
                }
                else
                {
                    if (base.Define1.ToUpper().Contains("形状边框类型"))
                    {
                        LineStr += string.Format("类型:{0}|",shpRange.Line.Style.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("形状边框短划线类型"))
                    {
                        LineStr += string.Format("短划线类型:{0}|",shpRange.Line.DashStyle.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("形状边框宽度"))
                    {
                        LineStr += string.Format("宽度:{0}|", shpRange.Line.Weight.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("形状边框透明度"))
                    {
                        LineStr += string.Format("透明度:{0}|", shpRange.Line.Transparency.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("形状边框颜色"))
                    {
                        LineStr+=string.Format("颜色:{0}|", shpRange.Line.ForeColor.RGB.ToString());
                    }
                }

                result += string.Format("形状边框：{0}", LineStr);
            }

            // 形状效果
            if (base.Define1.Contains("形状效果"))
            {
                // Every 3-D item, including depth, contour and material, is nested under '棱台', so
                // Define1 must contain both '形状效果' and '棱台' before any of them is read. The '类型',
                // '宽度' and '高度' tests are generic: with both '顶部棱台' and '底部棱台' present they apply
                // to both, and a '宽度' from another keyword such as '形状边框宽度' also adds the bevel
                // widths.
                if (base.Define1.ToUpper().Contains("棱台"))
                {
                    if (base.Define1.ToUpper().Contains("顶部棱台"))
                    {
                        if (base.Define1.ToUpper().Contains("类型"))
                        {
                            result += string.Format("顶部棱台类型:{0}|", shpRange.ThreeD.BevelTopType.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("宽度"))
                        {
                            result += string.Format("顶部棱台宽度:{0}|", shpRange.ThreeD.BevelTopInset.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("高度"))
                        {
                            result += string.Format("顶部棱台高度:{0}|", shpRange.ThreeD.BevelTopDepth.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("底部棱台"))
                    {
                        if (base.Define1.ToUpper().Contains("类型"))
                        {
                            result += string.Format("底部棱台类型:{0}|", shpRange.ThreeD.BevelBottomType.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("宽度"))
                        {
                            result += string.Format("底部棱台宽度:{0}|", shpRange.ThreeD.BevelBottomInset.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("高度"))
                        {
                            result += string.Format("底部棱台高度:{0}|", shpRange.ThreeD.BevelBottomDepth.ToString());
                        }
                    }

                    // '棱台深度' already contains '深度', so only the inner keyword decides whether
                    // depth is added.
                    if (base.Define1.ToUpper().Contains("深度"))
                    {
                        if (base.Define1.ToUpper().Contains("棱台深度"))
                        {
                            result += string.Format("深度:{0}|", shpRange.ThreeD.Depth.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("曲面图"))
                    {
                        if (base.Define1.ToUpper().Contains("曲面图大小"))
                        {
                            result += string.Format("曲面图大小:{0}|", shpRange.ThreeD.ContourWidth.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("曲面图颜色"))
                        {
                            result += string.Format("曲面图颜色:{0}|", shpRange.ThreeD.ContourColor.RGB.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("材料"))
                    {
                        result += string.Format("材料:{0}|", shpRange.ThreeD.PresetMaterial.ToString());
                    }
                }
            }

            // Removes the outer '|' characters so that the last segment has no separator after it.
            return result.Trim('|');
        }

        /// <summary>
        /// Walks the group items of a dynamic node and joins ShapeAttr output for each item whose
        /// MsoShapeType name passes the Find filter. An empty or whitespace Find accepts every
        /// item; otherwise the type name, such as 'msoAutoShape', must appear inside Find. Each
        /// non-empty ShapeAttr result ends with ';' and the whole string is not trimmed, so two
        /// matching shapes give 'A;B;'.
        /// </summary>
        private string ShapeCustomAttr(dynamic node)
        {
            string result = "";
            foreach (dynamic shp in node.GroupItems)
            {
                // Casting the dynamic Type to MsoShapeType makes ToString produce the enum name
                // that the Find filter compares against.
                MsoShapeType type = (MsoShapeType)shp.Type;
                if (string.IsNullOrWhiteSpace(Find) || Find.Contains(type.ToString()))
                {
                    // When Find contains '类型', the type name is added in front of that item's
                    // attributes, as in 'msoAutoShape|形状边框：...;'. An item with no attributes then
                    // contributes only its type name and '|'.
                    if (Find != null && Find.Contains("类型"))
                    {
                        result += type.ToString() + "|";
                    }

                    string shapeAttr = ShapeAttr(shp);
                    if (!string.IsNullOrWhiteSpace(shapeAttr))
                    {
                        result += shapeAttr + ";";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reports outline and arrowhead properties of one dynamic shape, using the same '形状轮廓'
        /// keyword family that NodeAttr reads. Every property access is late-bound, and the empty
        /// catch swallows any failure. LineStr is added to result only at the end of the block, so
        /// a failure part-way returns an empty string rather than partial text.
        /// </summary>
        private string ShapeAttr(dynamic shape)
        {
            string result = "";
            try
            {
                if (base.Define1.Contains("形状轮廓"))
                {
                    string LineStr = "";

                    // msoFalse is converted to int so that both sides of this late-bound
                    // comparison are integers.
                    if (shape.Line.Visible == Convert.ToInt32(MsoTriState.msoFalse))
                    {
                        LineStr += "无线条|";
                    }
                    else
                    {
                        if (base.Define1.ToUpper().Contains("形状边框类型"))
                        {
                            // Explicit enum casts turn the raw values into enum names for the
                            // text, while width, transparency and color are printed as numbers.
                            MsoLineStyle screenOrientation = (MsoLineStyle)shape.Line.Style;
                            LineStr += string.Format("类型:{0}|", screenOrientation.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("形状边框短划线类型"))
                        {
                            MsoLineDashStyle unit = (MsoLineDashStyle)shape.Line.DashStyle;
                            LineStr += string.Format("短划线类型:{0}|", unit.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("形状边框宽度"))
                        {
                            LineStr += string.Format("宽度:{0}|", shape.Line.Weight.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("形状边框透明度"))
                        {
                            LineStr += string.Format("透明度:{0}|", shape.Line.Transparency.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("形状边框颜色"))
                        {
                            LineStr += string.Format("颜色:{0}|", shape.Line.ForeColor.RGB.ToString());
                        }

                        // Arrowhead details are read only for a visible line and only when Define1
                        // also contains '箭头'; sizes are printed as 'length*width'.
                        if (base.Define1.Contains("箭头"))
                        {
                            if (base.Define1.Contains("箭头前端类型"))
                            {
                                MsoArrowheadStyle type_according_head = (MsoArrowheadStyle)shape.Line.BeginArrowheadStyle;
                                LineStr += string.Format("箭头前端类型:{0}|", type_according_head.ToString());
                            }

                            if (base.Define1.Contains("箭头前端大小"))
                            {
                                LineStr += string.Format("箭头前端（长*宽）:{0}*{1}|", shape.Line.BeginArrowheadLength.ToString(), shape.Line.BeginArrowheadWidth.ToString());
                            }

                            if (base.Define1.Contains("箭头末端类型"))
                            {
                                MsoArrowheadStyle type_according_end = (MsoArrowheadStyle)shape.Line.EndArrowheadStyle;
                                LineStr += string.Format("箭头末端类型:{0}|", type_according_end.ToString());
                            }

                            if (base.Define1.Contains("箭头末端大小"))
                            {
                                LineStr += string.Format("箭头末端（长*宽）:{0}*{1}|", shape.Line.EndArrowheadLength.ToString(), shape.Line.EndArrowheadWidth.ToString());
                            }
                        } // 箭头
                    }

                    result += string.Format("形状边框：{0}", LineStr);
                }
            }
            catch
            {

            }

            // Trim removes the trailing '|' left by the last outline item.
            return result.Trim('|');
        }

        /// <summary>
        /// Uses the same node selection and messages as NodeAttr but reports text-level formatting
        /// from the node's TextFrame2. It covers font shadow, text fill, text outline, 3-D bevel,
        /// reflection and glow, each gated by its own Define1 keyword and joined with '|'.
        /// </summary>
        private string NodeTextAttr(SmartArt sa, ref string msg)
        {
            if (sa.Nodes.Count < SmartArtNodeNum)
            {
                msg = "要找的节点不存在！";
                return string.Empty;
            }

            string result = "";
            // 获取具体的节点
            SmartArtNode node = null;
            if (string.IsNullOrWhiteSpace(base.Define2))  // 用户没有输入第二个节点的索引，则默认是父节点
            {
                node = sa.Nodes[SmartArtNodeNum];
            }
            else
            {
                int second_level_smartNodeNum = Convert.ToInt32(base.Define2);

                if (sa.Nodes[SmartArtNodeNum].Nodes.Count >= second_level_smartNodeNum)
                {
                    node = sa.Nodes[SmartArtNodeNum].Nodes[second_level_smartNodeNum];
                }
                else
                {
                    msg = string.Format("要找的节点{0}-{1}不存在！", SmartArtNodeNum.ToString(), Define2);
                    return string.Empty;
                }
            }

            // The text is read before txtRange is captured; both come from the same
            // TextFrame2.TextRange.
            if (base.Define1.Contains("节点文本"))
            {
                result += string.Format("文本:{0}|", node.TextFrame2.TextRange.Text);
            }

            // Shadow, fill, outline, reflection and glow below are all read through txtRange.Font;
            // only the bevel block uses the TextFrame2 itself.
            TextRange2 txtRange = node.TextFrame2.TextRange;

            if (base.Define1.Contains("阴影"))
            {
                string Sha = "";
                if (base.Define1.Contains("阴影样式"))
                {
                    Sha = "阴影-预设样式：" + txtRange.Font.Shadow.Style + " " + txtRange.Font.Shadow.Type.ToString() + "|";
                }
                if (base.Define1.ToUpper().Contains("阴影-X"))
                {
                    Sha += "阴影-X：" + txtRange.Font.Shadow.OffsetX + "|";
                }
                if (base.Define1.ToUpper().Contains("阴影-Y"))
                {
                    Sha += "阴影-Y：" + txtRange.Font.Shadow.OffsetY + "|";
                }

                if (base.Define1.Contains("阴影-模糊"))
                {
                    Sha += "阴影-模糊：" + txtRange.Font.Shadow.Blur + "|";
                }

                if (base.Define1.Contains("阴影-透明度"))
                {
                    Sha += "阴影-透明度：" + txtRange.Font.Shadow.Transparency + "|";
                }

                result += Sha;
            }

            // Mirrors the shape-fill branches of NodeAttr, keyed by '文本填充': an exact '文本填充'
            // Define1 includes every gradient detail and the solid transparency.
            if (base.Define1.Contains("文本填充"))
            {
                string fill = "";
                if (txtRange.Font.Fill.Type == MsoFillType.msoFillMixed)
                {
                    fill = "文本填充 - 无";
                }
                else if (txtRange.Font.Fill.Type == MsoFillType.msoFillGradient)
                {
                    fill = "文本填充 - 渐变|";
                    if (base.Define1.Contains("渐变填充-预设颜色") || base.Define1.Equals("文本填充"))
                    {
                        fill += string.Format("渐变填充-预设颜色(ForeColor:{0}|BackColor:{1})|", txtRange.Font.Fill.ForeColor.RGB.ToString(), txtRange.Font.Fill.BackColor.RGB.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-类型") || base.Define1.Equals("文本填充"))
                    {
                        fill += "类型：" + txtRange.Font.Fill.Type.ToString() + "|";
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-样式") || base.Define1.Equals("文本填充"))
                    {
                        fill += "Style：" + txtRange.Font.Fill.GradientStyle.ToString() + "|";
                    }

                    if (base.Define1.ToUpper().Contains("渐变填充-方向") || base.Define1.Equals("文本填充"))
                    {
                        fill += "方向：" + txtRange.Font.Fill.GradientAngle + "|";
                    }
                }
                else if (txtRange.Font.Fill.Type == MsoFillType.msoFillSolid)
                {
                    fill = string.Format("文本填充 - 纯色:{0}|", txtRange.Font.Fill.ForeColor.RGB.ToString());
                    if (base.Define1.Contains("文本填充-透明度") || base.Define1.Equals("文本填充"))
                    {
                        fill += string.Format("透明度:{0}|", txtRange.Font.Fill.Transparency.ToString());
                    }
                }

                result += fill;
            }

            // Outline keywords here use the '文本边框' prefix, so shape keywords such as '形状边框宽度' do
            // not match them.
            if (base.Define1.Contains("文本轮廓"))
            {
                string LineStr = "";

                if (txtRange.Font.Line.Visible == MsoTriState.msoFalse)
                {
                    LineStr += "无线条|";
                }
                else
                {
                    if (base.Define1.ToUpper().Contains("文本边框类型"))
                    {
                        LineStr += string.Format("类型:{0}|", txtRange.Font.Line.Style.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("文本边框短划线类型"))
                    {
                        LineStr += string.Format("短划线类型:{0}|", txtRange.Font.Line.DashStyle.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("文本边框宽度"))
                    {
                        LineStr += string.Format("宽度:{0}|", txtRange.Font.Line.Weight.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("文本边框透明度"))
                    {
                        LineStr += string.Format("透明度:{0}|", txtRange.Font.Line.Transparency.ToString());
                    }

                    if (base.Define1.ToUpper().Contains("文本边框颜色"))
                    {
                        LineStr += string.Format("颜色:{0}|", txtRange.Font.Line.ForeColor.RGB.ToString());
                    }
                }

                result += string.Format("文本边框：{0}", LineStr);
            }

            // 文本效果
            if (base.Define1.Contains("文本效果"))
            {
                // Bevel, depth, contour and material come from TextFrame2.ThreeD and sit under
                // '棱台', with the same shared '类型', '宽度' and '高度' tests as in NodeAttr.
                TextFrame2 txtBase = node.TextFrame2;
                if (base.Define1.ToUpper().Contains("棱台"))
                {
                    if (base.Define1.ToUpper().Contains("顶部棱台"))
                    {
                        if (base.Define1.ToUpper().Contains("类型"))
                        {
                            result += string.Format("顶部棱台类型:{0}|", txtBase.ThreeD.BevelTopType.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("宽度"))
                        {
                            result += string.Format("顶部棱台宽度:{0}|", txtBase.ThreeD.BevelTopInset.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("高度"))
                        {
                            result += string.Format("顶部棱台高度:{0}|", txtBase.ThreeD.BevelTopDepth.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("底部棱台"))
                    {
                        if (base.Define1.ToUpper().Contains("类型"))
                        {
                            result += string.Format("底部棱台类型:{0}|", txtBase.ThreeD.BevelBottomType.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("宽度"))
                        {
                            result += string.Format("底部棱台宽度:{0}|", txtBase.ThreeD.BevelBottomInset.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("高度"))
                        {
                            result += string.Format("底部棱台高度:{0}|", txtBase.ThreeD.BevelBottomDepth.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("深度"))
                    {
                        if (base.Define1.ToUpper().Contains("棱台深度"))
                        {
                            result += string.Format("深度:{0}|", txtBase.ThreeD.Depth.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("曲面图"))
                    {
                        if (base.Define1.ToUpper().Contains("曲面图大小"))
                        {
                            result += string.Format("曲面图大小:{0}|", txtBase.ThreeD.ContourWidth.ToString());
                        }

                        if (base.Define1.ToUpper().Contains("曲面图颜色"))
                        {
                            result += string.Format("曲面图颜色:{0}|", txtBase.ThreeD.ContourColor.RGB.ToString());
                        }
                    }

                    if (base.Define1.ToUpper().Contains("材料"))
                    {
                        result += string.Format("材料:{0}|", txtBase.ThreeD.PresetMaterial.ToString());
                    }
                }

                // '映像' is appended with no separator. Once it is present, transparency, size, blur
                // and distance are always added, and only the preset type needs '预设', giving text
                // such as '映像预设:...|透明度:0.50|...'.
                if (base.Define1.Contains("映像"))
                {
                    result += "映像";
                    if (base.Define1.Contains("预设"))
                    {
                        result += string.Format("预设:{0}|", txtRange.Font.Reflection.Type.ToString());
                    }

                    result += string.Format("透明度:{0}|", txtRange.Font.Reflection.Transparency.ToString("0.00"));

                    result += string.Format("大小:{0}|", txtRange.Font.Reflection.Size.ToString("0.00"));

                    result += string.Format("模糊:{0}|", txtRange.Font.Reflection.Blur.ToString("0.00"));

                    result += string.Format("距离:{0}|", txtRange.Font.Reflection.Offset.ToString("0.00"));
                }

                if (base.Define1.Contains("发光"))
                {
                    result += "发光:";

                    // RGB is an integer, so the '0.00' format only adds a fractional part: a value
                    // of 255 prints as '255.00'.
                    result += string.Format("颜色:{0}|", txtRange.Font.Glow.Color.RGB.ToString("0.00"));

                    result += string.Format("大小:{0}|", txtRange.Font.Glow.Radius.ToString("0.00"));

                    result += string.Format("透明度:{0}|", txtRange.Font.Glow.Transparency.ToString("0.00"));
                }
            }
            // Trims the outer '|'; the '映像' and '发光:' labels stay joined to their first value.
            return result.Trim('|');
        }
    }
}
