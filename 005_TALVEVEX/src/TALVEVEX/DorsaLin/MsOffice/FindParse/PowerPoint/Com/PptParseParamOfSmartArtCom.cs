/*
 * Reads one property of a SmartArt graphic from a PowerPoint presentation opened through COM
 * interop and returns it as a text answer. GetKsAnswer checks the input and the inherited property
 * key, picks the slide by SlideNum, then walks the slide's shapes, counting only those that hold
 * SmartArt, until it reaches the SmartArtNum-th one, and branches on the parsed PptSmartArtEnum
 * value. Simple properties are read inline; node searches, font properties and shape attributes go
 * to the private helpers. These share the inherited Find and Define1 strings, used as search text
 * and as a set of marker substrings that choose which values to report. Several values are joined
 * with "|" and trailing separators are trimmed, and failed lookups are reported through ErrInfo or
 * KsAnswerDescription on the returned answer.
 */
using System;
using System.Drawing;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.CommonUtils.StreamUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.ScoringParamOfCell;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.FindParse.ScoringResult;
using TALVEVEX.DorsaLin.Log;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// 对SamrtArt相关属性的评分
    /// </summary>
    public class PptParseParamOfSmartArtCom : AbstractPptParseParamOfSmartArt
    {
        /// <summary>
        /// Logger named after this class, used for debug traces of the slide and shape counts that
        /// are checked below.
        /// </summary>
        ILogger log = LoggerClient.GetLogger(typeof(PptParseParamOfSmartArtCom).Name);
        /// <summary>
        /// Entry point: obj must be a PowerPoint presentation COM object, and the property to read
        /// comes from the inherited OpvbKey.PropKey, not from a parameter; scoringResourcePath is
        /// not read here.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            _Presentation objPpt = obj as _Presentation;
            if (objPpt == null)
            {
                // Only a wrong input type throws; every later failure is returned as ErrInfo on
                // the answer instead.
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("PptParseParamOfSmartArtCom", "不是要求的MSPowerPoint._Presentation类型！");
            }
            PptSmartArtEnum pptEnum = PptSmartArtEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "smartartlayout" maps to SmartArtLayout; an unknown,
                // empty or null key makes Enum.Parse throw, and the catch turns that into
                // NotSupport.
                pptEnum = (PptSmartArtEnum)Enum.Parse(typeof(PptSmartArtEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pptEnum = PptSmartArtEnum.NotSupport;
            }
            // One answer object is shared by every branch below, and each branch fills at most one
            // of KsAnswerTxt, KsAnswerDescription or ErrInfo before it returns.
            KsAnswerOfString ksResult = new KsAnswerOfString();
            //尚有属性未处理或者不存在
            if (pptEnum == PptSmartArtEnum.NotSupport)
            {
                ksResult.ErrInfo = "不支持的属性类型！";
                return ksResult;
            }
            // PowerPoint collections are 1-based, so SlideNum equal to the slide count is still a
            // valid index; only the upper bound is checked here.
            int slideCount = objPpt.Slides.Count;
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片,考生作答的幻灯片数量为：'" + slideCount + "'");
            if (slideCount < SlideNum)
            {
                ksResult.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return ksResult;
            }
            Slide slide = objPpt.Slides[SlideNum];
            int sCount = slide.Shapes.Count;
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片的图形数量为：'" + sCount + "'");
            // A slide with sCount shapes cannot hold more than sCount SmartArt graphics, so any
            // larger SmartArtNum fails at once; a smaller one that still finds too few SmartArt
            // shapes just ends the loop and returns an empty answer.
            if (SmartArtNum > sCount)
            {
                ksResult.ErrInfo = "未在指定的位置找到SmartArt！";
                log.Debug(ksResult.ErrInfo);
                return ksResult;
            }
            else
            {
                // The count request is answered before the ordinal search because it looks at the
                // whole slide and does not depend on SmartArtNum.
                if (pptEnum == PptSmartArtEnum.SmartArtNum) return GetSmartArtNum(slide);
                string fillInfo = string.Empty;
                int count = 0;
                int i = 1;
                // count holds how many SmartArt shapes have been seen so far, and i is the 1-based
                // shape index; for example, with shapes [picture, SmartArt, text, SmartArt] and
                // SmartArtNum 2, the match is at i = 4.
                for (i = 1; i <= sCount; i++)
                {
                    if (slide.Shapes[i].HasSmartArt == MsoTriState.msoTrue)
                    {
                        count++;
                        if (SmartArtNum == count)
                        {
                            //获取SmartArt的其他属性
                            if (pptEnum == PptSmartArtEnum.HasSmartArt)
                            {
                                // Reaching this point already proves that the SmartArtNum-th
                                // SmartArt exists.
                                ksResult.KsAnswerTxt = "true";
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtLayout)
                            {
                                ksResult.KsAnswerTxt = slide.Shapes[i].SmartArt.Layout.Name;
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtFillType)
                            {
                                // The fill type is taken from the shape that hosts the SmartArt
                                // and is reported as the enum member name.
                                ksResult.KsAnswerTxt = slide.Shapes[i].Fill.Type.ToString();
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNodeText)
                            {
                                SmartArt saItem = slide.Shapes[i].SmartArt;
                                // SmartArtNodeNum is a 1-based index into the SmartArt's Nodes
                                // collection; a value past its count gives an error instead of a
                                // COM index failure.
                                if (SmartArtNodeNum > saItem.Nodes.Count)
                                {
                                    ksResult.ErrInfo = "根据指定的节点数未找到节点。";
                                    return ksResult;
                                }
                                if (saItem.Nodes[SmartArtNodeNum].TextFrame2.HasText == MsoTriState.msoTrue)
                                {
                                    ksResult.KsAnswerTxt = saItem.Nodes[SmartArtNodeNum].TextFrame2.TextRange.Text;
                                }
                                else
                                {
                                    // A node without text leaves KsAnswerTxt unset and only fills
                                    // the description.
                                    ksResult.KsAnswerDescription = "指定位置没有文字。";
                                }
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtSubNodeText)
                            {
                                SmartArt saItem = slide.Shapes[i].SmartArt;
                                if (SmartArtNodeNum > saItem.Nodes.Count)
                                {
                                    ksResult.ErrInfo = "根据指定的节点参数未找到节点。";
                                    return ksResult;
                                }
                                // The sub-node is addressed in two steps: first the node at
                                // SmartArtNodeNum, then its child at SmartArtSubNodeNum, and each
                                // step is bounds-checked against its own Nodes count.
                                if (SmartArtSubNodeNum > saItem.Nodes[SmartArtNodeNum].Nodes.Count)
                                {
                                    ksResult.ErrInfo = "根据指定的节点和子节点参数未找到子节点。";
                                    return ksResult;
                                }
                                if (saItem.Nodes[SmartArtNodeNum].Nodes[SmartArtSubNodeNum].TextFrame2.HasText == MsoTriState.msoTrue)
                                {
                                    ksResult.KsAnswerTxt = saItem.Nodes[SmartArtNodeNum].Nodes[SmartArtSubNodeNum].TextFrame2.TextRange.Text;
                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "指定位置没有文字。";
                                }
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.IsExistSmartArtNodeText || pptEnum == PptSmartArtEnum.GetSaSubNodeCount
                                || pptEnum == PptSmartArtEnum.SmartArtNodeShapeStyle || pptEnum == PptSmartArtEnum.SmartArtNodePresetTextEffect)
                            {
                                SmartArt saItem =slide.Shapes[i].SmartArt;
                                // Search order is depth-first for each top-level node: the node's
                                // own text is tested first, then all of its descendants through
                                // FindAllNodeByText, before the next top-level node. The test is
                                // case-insensitive containment, so an empty Find matches the first
                                // node that has text.
                                foreach (SmartArtNode node in saItem.Nodes)
                                {
                                    if (node.TextFrame2.HasText == MsoTriState.msoTrue
                                        && node.TextFrame2.TextRange.Text.ToLower().Contains(Find.ToLower()))
                                    {
                                        //找到了，填充应答结果
                                        FillResultOfSaNode(pptEnum, ksResult, node);
                                        return ksResult;
                                    }

                                    var temp = FindAllNodeByText(Find, node);
                                    if (temp != null)
                                    {
                                        //找到了，填充应答结果
                                        FillResultOfSaNode(pptEnum, ksResult, temp);
                                        return ksResult;
                                    }
                                }
                                // Reached only when no node at any depth contains Find.
                                ksResult.ErrInfo = "未找到指定的节点";
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNodeTextFontName 
                                || pptEnum == PptSmartArtEnum.HasSmartArtNodeText || pptEnum == PptSmartArtEnum.SmartArtNodeTextFontPropVals)
                            {
                                // The font path finds its node by Find text alone (top level and
                                // direct children), so the SmartArt ordinal only chooses which
                                // graphic is searched.
                                return GetSmartArtNodeFontPropVals(pptEnum, slide.Shapes[i].SmartArt);
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNodeHyperlink)
                            {
                                //未知的属性                                
                                ksResult.ErrInfo = "未找到超链接";
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNode)
                            {
                                SmartArt saItem = slide.Shapes[i].SmartArt;
                                if (SmartArtNodeNum > saItem.Nodes.Count)
                                {
                                    ksResult.ErrInfo = "根据指定的节点数未找到节点。";
                                    return ksResult;
                                }
                                // SmartArtNodeNum only serves as a bound check here; the answer is
                                // the total node count, so with 4 nodes a value of 2 gives "4",
                                // and a value of 5 gives the error above.
                                ksResult.KsAnswerTxt = saItem.Nodes.Count.ToString();//为了防止出现无文字的节点，数量统一按照节点来数
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtAnimationEffect)
                            {
                                // An effect counts as set when Animate is on or the entry effect
                                // is anything other than none. This branch does not return: the
                                // loop goes on, but count can only grow past SmartArtNum, so no
                                // later shape matches and the filled answer reaches the final
                                // return.
                                if (slide.Shapes[i].AnimationSettings.Animate == MsoTriState.msoTrue
                                        || slide.Shapes[i].AnimationSettings.EntryEffect != PpEntryEffect.ppEffectNone)
                                {
                                    ksResult.KsAnswerTxt = slide.Shapes[i].AnimationSettings.EntryEffect.ToString();
                                    ksResult.KsAnswerDescription = "动画效果名称";
                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "未设置动画效果.";
                                }
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtEffectType)
                            {
                                // Only the first main-sequence effect for this shape is read, and
                                // a null result is treated as no animation.
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                if (myEffect != null)
                                {
                                    ksResult.KsAnswerTxt = myEffect.EffectType.ToString();
                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "用户未设置动画";
                                }
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtAnimateStart)
                            {
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                if (myEffect != null)
                                {
                                    // The trigger type is reported as its enum member name.
                                    ksResult.KsAnswerTxt = myEffect.Timing.TriggerType.ToString();
                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "用户未设置'动画开始设置'";
                                }
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtAnimateCustom)
                            {
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                if (myEffect != null)
                                {
                                    string str = "";
                                    // Each marker in Define1 adds one labelled part ending in "|";
                                    // with both the first and second markers, the answer becomes
                                    // "动画效果：X|动画方向：Y" once the trailing separator is trimmed.
                                    if (Define1.Contains("动画效果"))
                                    {
                                        str += string.Format("动画效果：{0}|", slide.Shapes[i].AnimationSettings.EntryEffect.ToString());

                                    }
                                    if (Define1.Contains("动画类型"))
                                    {
                                        str += string.Format("动画方向：{0}|", myEffect.EffectType.ToString());

                                    }
                                    if (Define1.Contains("序列???????"))
                                    {
                                        str += string.Format("序列：{0}|", myEffect.EffectInformation.TextUnitEffect.ToString());
                                    }
                                    // Trimming the separators leaves an empty string when Define1
                                    // holds none of the markers.
                                    ksResult.KsAnswerTxt = str.Trim('|');
                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "未设置动画";
                                }

                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtQuickStyle)
                            {

                                ksResult.KsAnswerTxt = slide.Shapes[i].SmartArt.QuickStyle.Name;
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtColorName)
                            {
                                ksResult.KsAnswerTxt = slide.Shapes[i].SmartArt.Color.Name;
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtEffectOptions_VanishingPoint)
                            {
                                SmartArt saItem = slide.Shapes[i].SmartArt;
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                if (myEffect == null)
                                {
                                    ksResult.KsAnswerDescription = "用户未设置'动画开始设置'";
                                }
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtEffectOptions_Sequence)
                            {
                                SmartArt saItem = slide.Shapes[i].SmartArt;
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                return ksResult;
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNodeAnimateDuration)
                            {
                                // The whole main sequence of the slide is scanned, not just
                                // effects for shape i, and the first effect whose DisplayName
                                // contains Find (case-sensitive) supplies its Duration. If none
                                // matches, the answer stays empty.
                                int effecCount = slide.TimeLine.MainSequence.Count;
                                for (int k = 1; k <= effecCount; k++)
                                {
                                    Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence[k];
                                    if (myEffect.DisplayName.Contains(Find))
                                    {
                                        ksResult.KsAnswerTxt = myEffect.Timing.Duration.ToString();
                                        return ksResult;
                                    }
                                }
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtSoundEffect)
                            {
                                Microsoft.Office.Interop.PowerPoint.Effect myEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(slide.Shapes[i]);
                                if (myEffect != null)
                                {
                                    // A present effect with no sound yields a description rather
                                    // than a name.
                                    if (myEffect.EffectInformation.SoundEffect != null)
                                    {
                                        ksResult.KsAnswerTxt = myEffect.EffectInformation.SoundEffect.Name.ToString();

                                    }
                                    else
                                    {
                                        ksResult.KsAnswerDescription = "用户未设置SmartArt动画声音";
                                    }

                                }
                                else
                                {
                                    ksResult.KsAnswerDescription = "用户未设置SmartArt动画";
                                }
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtNodeShapeAttr)
                            {
                                // The helper gets the slide and the shape index, because it reads
                                // either the whole SmartArt shape or one of its nodes depending on
                                // Define1.
                                return GetSmartArtNodeShpAttr(slide, i);
                            }
                            else if (pptEnum == PptSmartArtEnum.SmartArtShapeGroup)
                            {
                                string str = "";
                                dynamic shape = slide.Shapes[i].Fill.Type;
                                // The outer-shape option reads fill details of the first group
                                // item, and only when the SmartArt shape exposes more than one
                                // group item.
                                if (Define1.Contains("外部图形"))
                                {
                                    if (slide.Shapes[i].GroupItems.Count > 1)
                                    {
                                        str = GetShapeFill(Define1, slide.Shapes[i].GroupItems[1]);
                                    }
                                }
                                else if (Define1.Contains("所有形状"))
                                {
                                    Microsoft.Office.Interop.PowerPoint.GroupShapes shapes = slide.Shapes[i].GroupItems;
                                    for (int j = 1; j <= shapes.Count; j++)
                                    {
                                        // The Find match is case-sensitive against the enum name,
                                        // and a name is collected only when Define1 also asks for
                                        // AutoShapeType; for example, two rectangle items with a
                                        // matching Find give two names joined by "|".
                                        if (shapes[j].AutoShapeType.ToString().Contains(Find))
                                        {
                                            if (Define1.Contains("AutoShapeType"))
                                            {
                                                str += string.Format("{0}|", shapes[j].AutoShapeType.ToString());
                                            }
                                        }
                                    }
                                }
                                ksResult.KsAnswerTxt = str.Trim('|');
                                return ksResult;
                            }
                        }
                    }
                }//for
                // Reached when a branch filled the answer without returning, or when no SmartArt
                // matched the ordinal; in the second case the answer is left empty.
                return ksResult;
            }
        }
        #region 私有方法
        /// <summary>
        /// 获取SmartArt节点文字属性
        /// </summary>
        /// <param name="pptEnum"></param>
        ///<param name="sa"></param>
        /// <returns></returns>
        private IKsAnswer GetSmartArtNodeFontPropVals(PptSmartArtEnum pptEnum, Microsoft.Office.Core.SmartArt sa)
        {
            // Resolves the node from the inherited Find text and then reads one font property
            // picked by pptEnum, plus Define1 for the property-value case.
            KsAnswerOfString answer = new KsAnswerOfString();
            var node = FindNodeByText(Find, sa);
            if (node != null)
            {
                if (pptEnum == PptSmartArtEnum.SmartArtNodeTextFontName)
                {
                    answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Name;
                }
                else if (pptEnum == PptSmartArtEnum.HasSmartArtNodeText)
                {
                    answer.KsAnswerTxt = "true";
                }
                else if (pptEnum == PptSmartArtEnum.SmartArtNodeTextFontPropVals)
                {
                    // Define1 must equal one of the five keywords exactly, ignoring case; any
                    // other value returns the answer with no text and no error.
                    if ("FillType".Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Fill.Type.ToString();
                    }
                    else if ("ForeColor".Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        // Color is reported as the packed RGB integer in decimal text, so pure red
                        // gives "255".
                        answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Fill.ForeColor.RGB.ToString();
                    }
                    else if ("BackColor".Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Fill.BackColor.RGB.ToString();
                    }
                    else if ("ForeObjThemeColor".Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Fill.ForeColor.ObjectThemeColor.ToString();
                    }
                    else if ("BackObjThemeColor".Equals(Define1, StringComparison.OrdinalIgnoreCase))
                    {
                        answer.KsAnswerTxt = node.TextFrame2.TextRange.Font.Fill.BackColor.ObjectThemeColor.ToString();
                    }
                }
                return answer;
            }
            else
            {
                // The error message includes the search text, so an empty result can be told apart
                // from a missing node.
                answer.ErrInfo = "指定位置没有找到-" + Find;
                return answer;
            }
        }
        /// <summary>
        /// 获取SmartArt中图形的属性
        /// </summary>
        /// <param name="slide">幻灯片</param>
        /// <param name="i">图形索引</param>
        /// <returns></returns>
        private IKsAnswer GetSmartArtNodeShpAttr(Slide slide, int i)
        {
            // Values are appended in a fixed order, each followed by "|", and one trim at the end
            // removes the last separator.
            KsAnswerOfString answer = new KsAnswerOfString();
            // A Define1 containing "SmartArt" selects the whole host shape; any other Define1
            // selects one node inside it.
            if (Define1.Contains("SmartArt"))//SmartArt图形
            {
                Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[i];
                if (Define1.Contains("形状填充"))
                {
                    answer.KsAnswerTxt += shape.Fill.ForeColor.RGB.ToString() + "|";
                }
                if (Define1.Contains("宽"))
                {
                    // The point value is converted by the shared helper, formatted to one decimal
                    // place, and a trailing ".0" is dropped, so 5.0 becomes "5" while 5.3 stays
                    // "5.3".
                    answer.KsAnswerTxt += ScoringConst.PointsToCm_Mm_Inch(shape.Width, "厘米").ToString("0.0").Replace(".0", "") + "|";
                }
                if (Define1.Contains("高"))
                {
                    answer.KsAnswerTxt += ScoringConst.PointsToCm_Mm_Inch(shape.Height, "厘米").ToString("0.0").Replace(".0", "") + "|";
                }
                if (Define1.Contains("Left"))
                {
                    answer.KsAnswerTxt += ScoringConst.PointsToCm_Mm_Inch(shape.Left, "厘米").ToString("0.0").Replace(".0", "") + "|";
                }
                if (Define1.Contains("Top"))
                {
                    answer.KsAnswerTxt += ScoringConst.PointsToCm_Mm_Inch(shape.Top, "厘米").ToString("0.0").Replace(".0", "") + "|";
                }
            }
            else//SMARTART节点图形
            {
                SmartArt sa = slide.Shapes[i].SmartArt;
                SmartArtNode node = null;
                // With blank Find, the node is picked by the 1-based SmartArtNodeNum; otherwise it
                // is picked by text through FindNodeByText. Either failure records ErrInfo but
                // still falls through to the trim and return.
                if (string.IsNullOrWhiteSpace(Find))
                {
                    if (sa.Nodes.Count >= (SmartArtNodeNum))
                    {
                        node = sa.Nodes[SmartArtNodeNum];
                    }
                    else
                    {
                        answer.ErrInfo = string.Format("未找到SmartArt第{0}个节点", SmartArtNodeNum.ToString());
                    }
                }
                else
                {
                    node = FindNodeByText(Find, sa);
                    if (node == null)
                    {
                        answer.ErrInfo = string.Format("在SmartArt未找到内容为{0}的节点", Find);
                    }
                }
                if (node != null)
                {
                    // The parent section and the child section are independent, so a Define1
                    // naming both reports the parent values first and then the child values.
                    if (Define1.Contains("父节点"))
                    {
                        // The two style lookups and the type lookup take priority over one another
                        // in this order; only when none of them applies can several of the
                        // attributes below be combined.
                        if (Define1.Contains("指定文字样式"))//{kcjjtx},{wbtx}指定文字样式/指定形状样式
                        {
                            answer.KsAnswerTxt += PptComUntils.FindWordArtStyle(node.Shapes.TextFrame2, Find, Define1) + "|";
                        }
                        else if (Define1.Contains("指定形状样式"))//{kcjjtx},{wbtx}指定文字样式/指定形状样式
                        {
                            answer.KsAnswerTxt += PptComUntils.FindShapeStyle(node.Shapes, Define1) + "|";
                        }
                        else if (Define1.Contains("父节点类型"))
                        {
                            // The node type is appended without a separator, unlike the other
                            // values.
                            answer.KsAnswerTxt += (node.Type).ToString();
                        }
                        else 
                        {
                            // These are plain substring tests, so a Define1 with 父节点形状样式 also
                            // contains 父节点形状, and both the AutoShapeType and the ShapeStyle are
                            // appended, in that order.
                            if (Define1.Contains("父节点形状"))
                            {
                                answer.KsAnswerTxt += (node.Shapes.AutoShapeType).ToString() + "|";
                            }
                            if (Define1.Contains("父节点文字方向"))
                            {
                                answer.KsAnswerTxt += (node.Shapes.TextFrame2.Orientation).ToString() + "|";
                            }
                            if (Define1.Contains("父节点填充类型"))
                            {
                                answer.KsAnswerTxt += (node.Shapes.Fill.Type).ToString() + "|";
                            }
                            if (Define1.Contains("父节点填充颜色"))
                            {
                                answer.KsAnswerTxt += node.Shapes.Fill.ForeColor.RGB.ToString() + "|";
                            }
                            if (Define1.Contains("父节点形状样式"))
                            {
                                answer.KsAnswerTxt += (node.Shapes.ShapeStyle).ToString() + "|";
                            }
                            if (Define1.Contains("父节点-形状三维格式"))
                            {
                                // GetShapeThreeD ends each of its entries with "|", so no
                                // separator is added here.
                                answer.KsAnswerTxt += GetShapeThreeD(Define1, node.Shapes);
                            }
                            if (Define1.Contains("父节点-形状三维旋转"))
                            {
                                answer.KsAnswerTxt += node.Shapes.ThreeD.PresetCamera.ToString() + "|";
                            }
                            if (Define1.Contains("父节点文字对齐方式"))
                            {
                                answer.KsAnswerTxt += (node.Shapes.TextFrame2.TextRange.ParagraphFormat.Alignment.ToString()) + "|";
                            }
                        }
                    }
                    if (Define1.Contains("子节点"))
                    {
                        if (Define1.Contains("指定文字样式"))//{kcjjtx},{wbtx}指定文字样式/指定形状样式
                        {
                            // Child values come from the direct children of the chosen node, in
                            // collection order, one "|"-separated value per child; a node with
                            // three children and 子节点填充类型 yields three fill types.
                            foreach (SmartArtNode node2 in node.Nodes)
                            {
                                answer.KsAnswerTxt += PptComUntils.FindWordArtStyle(node2.Shapes.TextFrame2, Find, Define1) + "|";
                            }
                        }
                        else if (Define1.Contains("指定形状样式"))//{kcjjtx},{wbtx}指定文字样式/指定形状样式
                        {
                            foreach (SmartArtNode node2 in node.Nodes)
                            {
                                answer.KsAnswerTxt += PptComUntils.FindShapeStyle(node2.Shapes, Define1) + "|";
                            }
                        }
                        else
                        {
                            if (Define1.Contains("子节点形状"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += (node2.Shapes.AutoShapeType).ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点文字方向"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += (node2.Shapes.TextFrame2.Orientation).ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点填充类型"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += (node2.Shapes.Fill.Type).ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点填充颜色"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += node2.Shapes.Fill.ForeColor.RGB.ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点形状样式"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += (node2.Shapes.ShapeStyle).ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点-形状三维格式"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += GetShapeThreeD(Define1, node2.Shapes);
                                }
                            }
                            if (Define1.Contains("子节点-形状三维旋转"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += node2.Shapes.ThreeD.PresetCamera.ToString() + "|";
                                }
                            }
                            if (Define1.Contains("子节点文字对齐方式"))
                            {
                                foreach (SmartArtNode node2 in node.Nodes)
                                {
                                    answer.KsAnswerTxt += (node2.Shapes.TextFrame2.TextRange.ParagraphFormat.Alignment.ToString()) + "|";
                                }
                            }

                        }
                    }
                }
            }
            // Removes the separator left by the last append, including a leading one when only
            // some values were written.
            answer.KsAnswerTxt = answer.KsAnswerTxt.Trim('|');
            return answer;
        }
        /// <summary>
        /// 获取形状的填充属性
        /// </summary>
        /// <param name="str"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        private string GetShapeFill(string str, dynamic shape)
        {
            // shape is dynamic, so the Fill members are resolved at run time; this lets both
            // interop GroupShapes items and other shape objects be passed in.
            string fillInfo = "";
            MsoFillType filltype = (MsoFillType)shape.Fill.Type;
            // A mixed fill type reports "填充:无" and skips every other marker.
            if (!filltype.Equals(MsoFillType.msoFillMixed))
            {
                if (str.Contains("填充类型"))
                {
                    fillInfo += string.Format("填充类型:{0}|", filltype.ToString());
                }
                if (str.Contains("填充透明度"))
                {
                    // Transparency is reported as the raw value from the fill, with no unit
                    // conversion.
                    fillInfo = (string)(fillInfo + string.Format("填充透明度:{0}|", shape.Fill.Transparency.ToString()));
                }
            }
            else
            {
                fillInfo = "填充:无";
            }
            return fillInfo;
        }
        /// <summary>
        /// 获取SmartArt节点中图形的立体属性
        /// </summary>
        /// <param name="str"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        private string GetShapeThreeD(string str, Microsoft.Office.Core.ShapeRange shape)
        {
            // Markers are tested by substring, so the "类型", "宽度" and "高度" markers apply to every
            // bevel section named in str; a str with 顶部棱台, 底部棱台 and 类型 yields both bevel types.
            string shapeInfo = "";
            if (str.ToUpper().Contains("顶部棱台"))
            {
                if (str.ToUpper().Contains("类型")) { shapeInfo += string.Format("顶部棱台类型:{0}|", shape.ThreeD.BevelTopType.ToString()); }
                if (str.ToUpper().Contains("宽度")) { shapeInfo += string.Format("顶部棱台宽度:{0}|", shape.ThreeD.BevelTopInset.ToString()); }
                if (str.ToUpper().Contains("高度")) { shapeInfo += string.Format("顶部棱台高度:{0}|", shape.ThreeD.BevelTopDepth.ToString()); }
            }
            if (str.ToUpper().Contains("底部棱台"))
            {
                if (str.ToUpper().Contains("类型")) { shapeInfo += string.Format("底部棱台类型:{0}|", shape.ThreeD.BevelBottomType.ToString()); }
                if (str.ToUpper().Contains("宽度")) { shapeInfo += string.Format("底部棱台宽度:{0}|", shape.ThreeD.BevelBottomInset.ToString()); }
                if (str.ToUpper().Contains("高度")) { shapeInfo += string.Format("底部棱台高度:{0}|", shape.ThreeD.BevelBottomDepth.ToString()); }

            }
            // Depth needs both 深度 and 棱台深度 in str; since the second contains the first, 棱台深度 alone
            // is enough.
            if (str.ToUpper().Contains("深度"))
            {
                if (str.ToUpper().Contains("棱台深度")) { shapeInfo += string.Format("深度:{0}|", shape.ThreeD.Depth.ToString()); }
            }
            if (str.ToUpper().Contains("材料"))
            {
                shapeInfo += string.Format("材料:{0}|", shape.ThreeD.PresetMaterial.ToString());
            }
            // Each entry already ends with "|", and callers append the result directly and rely on
            // one trim at the end.
            return shapeInfo;
        }
        /// <summary>
        /// 根据找到的节点填充应答结果
        /// </summary>
        /// <param name="pptEnum"></param>
        /// <param name="ksResult"></param>
        /// <param name="node"></param>
        private void FillResultOfSaNode(PptSmartArtEnum pptEnum,KsAnswerOfString ksResult,SmartArtNode node)
        {          
             // An enum value outside these four leaves the answer unchanged, although the caller
             // still returns it as found.
             if (pptEnum == PptSmartArtEnum.IsExistSmartArtNodeText)
            {
                ksResult.KsAnswerTxt = "true";
            }
            else if (pptEnum == PptSmartArtEnum.GetSaSubNodeCount)
            {
                // Only direct children are counted, not deeper descendants.
                ksResult.KsAnswerTxt = node.Nodes.Count.ToString();
            }
            else if (pptEnum == PptSmartArtEnum.SmartArtNodeShapeStyle)
            {
                ksResult.KsAnswerTxt = node.Shapes.ShapeStyle.ToString();
            }
            else if (pptEnum == PptSmartArtEnum.SmartArtNodePresetTextEffect)
            {
                ksResult.KsAnswerTxt = node.Shapes.TextEffect.PresetTextEffect.ToString();
            }
        }
        /// <summary>
        /// 查找指定文字的节点
        /// </summary>
        /// <param name="find"></param>
        /// <param name="sa"></param>
        /// <returns></returns>
        private SmartArtNode FindNodeByText(string find,SmartArt sa)
        {
            // Searches two levels only: each node in the SmartArt's Nodes collection, then that
            // node's direct children, before moving on to the next node. The first node whose text
            // contains find, ignoring case, wins.
            foreach (SmartArtNode node in sa.Nodes)
            {
                if (node.TextFrame2.HasText == MsoTriState.msoTrue
                    && node.TextFrame2.TextRange.Text.ToLower().Contains(find.ToLower()))
                {
                    return node;
                }

                foreach (SmartArtNode temp in node.Nodes)
                {
                    if (temp.TextFrame2.HasText == MsoTriState.msoTrue
                        && temp.TextFrame2.TextRange.Text.ToLower().Contains(find.ToLower()))
                    {
                        return temp;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// 获取页面中SmartArt图形数量
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        private IKsAnswer GetSmartArtNum(Slide slide)
        {
            // Counts both shapes that hold SmartArt and placeholders whose content is SmartArt; a
            // slide with one SmartArt and one such placeholder gives "2". This count is broader
            // than the HasSmartArt test used to pick the SmartArt by ordinal.
            int sanum = 0;
            foreach (Microsoft.Office.Interop.PowerPoint.Shape item in slide.Shapes)
            {
                if (item.HasSmartArt == MsoTriState.msoTrue
                    || (item.Type == MsoShapeType.msoPlaceholder && item.PlaceholderFormat.ContainedType == MsoShapeType.msoSmartArt))
                {
                    sanum++;
                }
            }
            return new KsAnswerOfString() { KsAnswerTxt = sanum.ToString() };
        }
        /// <summary>
        /// 递归查找文字
        /// </summary>
        /// <param name="find"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private SmartArtNode FindAllNodeByText(string find, SmartArtNode node)
        {

            // Pre-order depth-first search over descendants only; the node passed in is never
            // tested itself, so the caller checks it first. For a tree A with children B and C,
            // where B has child D, the order is B, D, C.
            foreach (SmartArtNode tempNode in node.Nodes)
            {
                if (tempNode.TextFrame2.HasText == MsoTriState.msoTrue
                    && tempNode.TextFrame2.TextRange.Text.ToLower().Contains(find.ToLower()))
                {
                    return tempNode;
                }
                // A match deeper inside the current child is returned before the child's later
                // siblings are examined.
                var lastNode = FindAllNodeByText(find, tempNode);
                if (lastNode != null)
                {
                    return lastNode;
                }
            }

            return null;
        }
        #endregion
    }
}
