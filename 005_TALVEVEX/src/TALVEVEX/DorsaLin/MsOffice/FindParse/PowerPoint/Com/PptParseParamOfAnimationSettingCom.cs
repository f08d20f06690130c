/*
 * Reads animation settings from one slide of a PowerPoint presentation through COM interop and
 * returns them as text in a KsAnswerOfString. GetKsAnswer casts the incoming object to a
 * presentation, turns the inherited OpvbKey.PropKey into a PptAnimationSettingEnum, and picks
 * slide SlideNum. It then runs one branch per key group against that slide's
 * TimeLine.MainSequence. Effects are found in one of three ways: by their 1-based position
 * MainSequenceIndex, by the ZOrderPosition of their shape matching TextFrame, or by matching a
 * display name or shape text against Define1. Problems with the document are reported by setting
 * ErrInfo on the result instead of throwing.
 */
#region using...
using System;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;

#endregion

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// SlideNum, TextFrame, MainSequenceIndex, Define1, Define2 and OpvbKey are not declared here
    /// and come from the base class chain; this class only supplies the COM-based reading of them.
    /// </summary>
    public class PptParseParamOfAnimationSettingCom : AbstractPptParseParamOfAnimationSetting
    {
        /// <summary>
        /// Builds a new KsAnswerOfString on every call. The only exception raised on purpose is for
        /// an obj of the wrong type; any other failed lookup sets ErrInfo and returns.
        /// scoringResourcePath is not read. A key that matches no branch, or a search that finds
        /// nothing, comes back with neither text nor error set by this method.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj,string scoringResourcePath)
        {
            // The as-cast yields null for any other type and for a null obj, so both cases reach
            // the exception below.
            Microsoft.Office.Interop.PowerPoint._Presentation presentation = obj as Microsoft.Office.Interop.PowerPoint._Presentation;

            if (presentation == null)
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("PptParseParamOfAnimationSettingCom", "不是要求的MSPowerPoint._Presentation类型！");

            log.Debug("解析参数：'PropKey" + OpvbKey.PropKey + "';"
                + "SlideNum=" + SlideNum
                + "';'TextFrame=" + TextFrame + "'");


            // NotSupport also serves as the marker for an unparseable key, so a parse failure and
            // an explicit NotSupport key leave through the same early return.
            PptAnimationSettingEnum key = PptAnimationSettingEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "hasanimeffect" and "HasAnimEffect" give the same key.
                // A null, empty or unknown PropKey throws and is caught below. A numeric string
                // parses to that number even if no member has it, and such a value then falls
                // through every branch to the final return.
                key = (PptAnimationSettingEnum)Enum.Parse(typeof(PptAnimationSettingEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                log.Warning(OpvbKey.PropKey + "未成功转换成PptAnimationSettingEnum枚举！");
                key = PptAnimationSettingEnum.NotSupport;
            }

            // Every branch writes into this one object, and ErrInfo and KsAnswerTxt are set
            // independently, so both can end up filled, as in the exit-effect case of
            // AnimDirection.
            KsAnswerOfString result = new KsAnswerOfString();

            if (key == PptAnimationSettingEnum.NotSupport)
            {
                result.ErrInfo = "不支持的属性类型！";
                return result;
            }

            // Slides is 1-based, so a SlideNum equal to Count passes and selects the last slide;
            // this check bounds SlideNum only from above.
            if (presentation.Slides.Count < this.SlideNum)
            {
                result.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return result;
            }

            // Every branch below reads from this slide, mostly from its TimeLine.MainSequence.
            Microsoft.Office.Interop.PowerPoint.Slide slide = presentation.Slides[SlideNum];
            int shapeCount = slide.Shapes.Count;

            log.Debug("开始查找属性:'" + key.ToString() + "'......");
            string propValue = string.Empty;
            int iCount;

            // Writes a "true"/"false" text plus a description carrying the count. Unlike the count
            // branch below, it does not return early and ends at the shared return at the bottom.
            if (key == PptAnimationSettingEnum.HasAnimEffect)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount > 0)
                {
                    result.KsAnswerTxt = "true";
                    result.KsAnswerDescription = "动画效果数量大于零,数量为:" + iCount.ToString();
                }
                else
                {
                    result.KsAnswerTxt = "false";
                    result.KsAnswerDescription = "动画效果数量为:" + iCount.ToString() + "。";
                }
            }
            else if (key == PptAnimationSettingEnum.AnimEffectNum)
            {
                // The count goes out as plain text, so three effects give "3".
                iCount = slide.TimeLine.MainSequence.Count;
                result.KsAnswerTxt = iCount.ToString();
                return result;
            }
            else if (key == PptAnimationSettingEnum.MainSequence_Direction)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                // Effects are indexed from 1, so a MainSequenceIndex equal to Count still passes
                // and reads the last effect. The same upper-bound guard is repeated in each
                // MainSequence_ branch.
                if (iCount < this.MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                // The Direction enum value is rendered through ToString, so the answer is the enum
                // member name.
                string val = (effect.EffectParameters.Direction).ToString();
                result.KsAnswerTxt = val;
            }
            else if (key == PptAnimationSettingEnum.MainSequence_DisplayName)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount < MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                string val = effect.DisplayName;
                result.KsAnswerTxt = val;
            }
            else if (key == PptAnimationSettingEnum.MainSequence_EffectType
                || key == PptAnimationSettingEnum.MainSequence_RepeatCount)
            {
                // Both keys share one bounds check and one effect lookup, and then read different
                // properties of that effect.
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount < this.MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                if (key == PptAnimationSettingEnum.MainSequence_EffectType)
                {
                    string val = effect.EffectType.ToString();
                    result.KsAnswerTxt = val;
                }
                else if (key == PptAnimationSettingEnum.MainSequence_RepeatCount)
                {
                    result.KsAnswerTxt = effect.Timing.RepeatCount.ToString();
                }
            }
            else if (key == PptAnimationSettingEnum.AnimEffect
                || key == PptAnimationSettingEnum.AnimDuration
                || key == PptAnimationSettingEnum.AnimTriggerDelayTime)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                // The loop runs from 1 to iCount inclusive because the sequence is 1-based. The
                // first effect whose shape's ZOrderPosition equals TextFrame wins. If none
                // matches, the method reaches the final return with no answer and no error.
                for (int n1 = 1; n1 < iCount + 1; n1++)
                {
                    //如果动画效果设置的对象是对应的文本框，则对应获取开始时间等属性
                    if (slide.TimeLine.MainSequence[n1].Shape.ZOrderPosition == TextFrame)
                    {
                        // Each key reads one property of the matched effect, and the return below
                        // stops the search at that first match.
                        if (key == PptAnimationSettingEnum.AnimEffect)//动画效果
                        {
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].EffectType.ToString();
                        }
                        else if (key == PptAnimationSettingEnum.AnimDuration)//动画持续时间
                        {
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].Timing.Duration.ToString();
                        }
                        else if (key == PptAnimationSettingEnum.AnimTriggerDelayTime)//触发延时时间
                        {
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].Timing.TriggerDelayTime.ToString();
                        }
                        return result;
                    }
                }
            }
            else if (key == PptAnimationSettingEnum.AnimEffect2
                || key == PptAnimationSettingEnum.AnimDuration2
                || key == PptAnimationSettingEnum.AnimTriggerDelayTime2
                || key == PptAnimationSettingEnum.AnimTriggerType2
                || key == PptAnimationSettingEnum.AnimDirection2
                || key == PptAnimationSettingEnum.AnimEffectOptions2_BehaviorType
                || key == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_By
                || key == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_From
                || key == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_To
                || key == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_All
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ByX
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ByY
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_FromX
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_FromY
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ToX
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ToY
                || key == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_All)
            {
                // In this group the effect is chosen by name or by position, not by shape, and
                // GetParseResult reads the property.
                iCount = slide.TimeLine.MainSequence.Count;
                for (int n1 = 1; n1 < iCount + 1; n1++)
                {
                    // When Define1 is set, the match uses the display name with all spaces removed
                    // from both sides, so "Fly In" matches a name containing "FlyIn", and the
                    // first match in sequence order is used. Without Define1 only position
                    // MainSequenceIndex is taken, so an index of 0 or above Count ends in the
                    // not-found error.
                    if (!string.IsNullOrEmpty(Define1))
                    {
                        if (slide.TimeLine.MainSequence[n1].DisplayName.Replace(" ", "").Contains(Define1.Replace(" ", "")))
                        {
                            GetParseResult(key, slide.TimeLine.MainSequence[n1], result);
                            return result;
                        }
                    }
                    else if (n1 == MainSequenceIndex)
                    {
                        GetParseResult(key, slide.TimeLine.MainSequence[n1], result);
                        return result;
                    }
                }

                // Reached when no effect matched by name or by position, including when the
                // sequence is empty.
                result.ErrInfo = "未找到指定的动画";
                return result;
            }
            else if (key == PptAnimationSettingEnum.AnimDirection
                || key == PptAnimationSettingEnum.AnimRotation
                || key == PptAnimationSettingEnum.AnimTriggerType
                || key == PptAnimationSettingEnum.AnimSpeed)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                for (int n1 = 1; n1 < iCount + 1; n1++)
                {
                    //如果动画效果设置的对象是对应的文本框，则对应获取开始时间等属性
                    if (slide.TimeLine.MainSequence[n1].Shape.ZOrderPosition == TextFrame)
                    {
                        // The effect type is written before the exit check, so the exit case below
                        // returns it together with ErrInfo.
                        result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].EffectType.ToString();
                        // For AnimDirection, an effect with Exit set to msoTrue stops here with
                        // ErrInfo set, while KsAnswerTxt still holds the effect type from the line
                        // above.
                        if (key == PptAnimationSettingEnum.AnimDirection && slide.TimeLine.MainSequence[n1].Exit == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            result.ErrInfo = "动画效果设置错误,未得到方向属性";
                            return result;
                        }

                        if (key == PptAnimationSettingEnum.AnimDirection)//动画方向
                        {
                            string val = "";
                            // Reading Direction can throw for some effects. The catch fills val
                            // only for the Wheel effect, using the shape's
                            // AnimationSettings.EntryEffect as an integer minus 3812. For any
                            // other effect type val stays "".
                            try
                            {
                                val = slide.TimeLine.MainSequence[n1].EffectParameters.Direction.ToString();
                            }
                            catch // 如果报错就直接去默认的动画方向
                            {
                                if (slide.TimeLine.MainSequence[n1].EffectType == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWheel)
                                {
                                    // slide.Shapes is indexed by the same TextFrame number that
                                    // was compared with ZOrderPosition above.
                                    val = ((int)slide.Shapes[TextFrame].AnimationSettings.EntryEffect - 3812).ToString();
                                }
                            }
                            result.KsAnswerTxt = val;
                        }
                        else if (key == PptAnimationSettingEnum.AnimRotation)
                        {
                            // Behaviors is 1-based, and only the first behavior's rotation amount
                            // is read.
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].Behaviors[1].RotationEffect.By.ToString();
                        }
                        else if (key == PptAnimationSettingEnum.AnimTriggerType)
                        {
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].Timing.TriggerType.ToString();
                        }
                        else if (key == PptAnimationSettingEnum.AnimSpeed)
                        {
                            result.KsAnswerTxt = slide.TimeLine.MainSequence[n1].Timing.Speed.ToString();
                        }
                        // Any matched key returns here after one effect, so later effects on the
                        // same shape are never read.
                        return result;
                    }
                }
            }
            else if (key == PptAnimationSettingEnum.MainSequence_TriggerType)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount < this.MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                // The trigger type is returned as its enum member name.
                string v = effect.Timing.TriggerType.ToString();
                result.KsAnswerTxt = v;
            }
            else if (key == PptAnimationSettingEnum.MainSequence_ShapeText)
            {
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount < this.MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                // "#" is the answer when the shape text is null, empty or whitespace, or when
                // reading it throws. The empty catch swallows any exception raised while reaching
                // the text.
                string v = "#";
                try
                {
                    if (!string.IsNullOrWhiteSpace(effect.Shape.TextFrame.TextRange.Text))
                    {
                        v = effect.Shape.TextFrame.TextRange.Text;
                    }
                }
                catch
                {
                }
                result.KsAnswerTxt = v;
            }
            else if (key == PptAnimationSettingEnum.MainSequence_SoundEffect
                || key == PptAnimationSettingEnum.MainSequence_BuildByLevelEffect
                || key == PptAnimationSettingEnum.MainSequence_TextUnitEffect
                || key == PptAnimationSettingEnum.MainSequence_AnimateTextInReverse
                || key == PptAnimationSettingEnum.MainSequence_Amount
                || key == PptAnimationSettingEnum.MainSequence_AfterEffect)
            {
                // Six keys share one bounds check and one effect lookup, and then each reads a
                // single EffectInformation or EffectParameters value.
                iCount = slide.TimeLine.MainSequence.Count;
                if (iCount < this.MainSequenceIndex)
                {
                    result.ErrInfo = "动画个数小于指定的参数！";
                    return result;
                }

                Microsoft.Office.Interop.PowerPoint.Effect effect = slide.TimeLine.MainSequence[MainSequenceIndex];
                if (key == PptAnimationSettingEnum.MainSequence_SoundEffect)
                {
                    Microsoft.Office.Interop.PowerPoint.SoundEffect soundEffect = effect.EffectInformation.SoundEffect;
                    // When there is no sound effect, KsAnswerTxt is left as it was instead of
                    // being set to an empty string.
                    if (soundEffect != null)
                    {
                        result.KsAnswerTxt = soundEffect.Name;
                    }
                }
                else if (key == PptAnimationSettingEnum.MainSequence_BuildByLevelEffect)
                {
                    result.KsAnswerTxt = effect.EffectInformation.BuildByLevelEffect.ToString();
                }
                else if (key == PptAnimationSettingEnum.MainSequence_AfterEffect)
                {
                    // For a dim after-effect the answer is the dim colour's RGB value as a number
                    // instead of the enum name, so different dim colours produce different texts.
                    if (effect.EffectInformation.AfterEffect.Equals(Microsoft.Office.Interop.PowerPoint.MsoAnimAfterEffect.msoAnimAfterEffectDim))
                    {
                        result.KsAnswerTxt = effect.EffectInformation.Dim.RGB.ToString();
                    }
                    else
                    {
                        result.KsAnswerTxt = effect.EffectInformation.AfterEffect.ToString();
                    }
                }
                else if (key == PptAnimationSettingEnum.MainSequence_TextUnitEffect)
                {
                    result.KsAnswerTxt = effect.EffectInformation.TextUnitEffect.ToString();
                }
                else if (key == PptAnimationSettingEnum.MainSequence_AnimateTextInReverse)
                {
                    // Only msoTrue maps to "true"; any other tri-state value gives "false".
                    result.KsAnswerTxt = effect.EffectInformation.AnimateTextInReverse == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                }
                else if (key == PptAnimationSettingEnum.MainSequence_Amount)
                {
                    result.KsAnswerTxt = effect.EffectParameters.Amount.ToString();
                }
            }
            else if (key == PptAnimationSettingEnum.IsExistAnimOfTextFrame)
            {
                //判断考生是否在参数类指定的文本框中设置动画
                iCount = slide.TimeLine.MainSequence.Count;
                log.Debug("考生共设置动画数量为：" + iCount.ToString());
                // An empty sequence sets ErrInfo and leaves KsAnswerTxt unset. The non-empty path
                // always writes "true" or "false".
                if (iCount == 0)
                {
                    result.ErrInfo = "考生未设置动画！";
                }
                else
                {
                    log.Debug("开始判断考生设置的动画是否是在指定的文本框中...");
                    bool flag = false;
                    // The search stops at the first effect whose shape's ZOrderPosition equals
                    // TextFrame, because only existence matters here.
                    for (int n1 = 1; n1 < iCount + 1; n1++)
                    {
                        if (slide.TimeLine.MainSequence[n1].Shape.ZOrderPosition == TextFrame)
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (flag)
                    {
                        result.KsAnswerDescription = "在指定的文本框'" + TextFrame.ToString() + "'中考生设置了动画。";
                    }
                    else
                    {
                        result.KsAnswerDescription = "考生在指定的文本框'" + TextFrame.ToString() + "'中未设置动画。";
                    }

                    log.Debug(result.KsAnswerDescription);
                    result.KsAnswerTxt = flag ? "true" : "false";
                }

            }
            else if (key == PptAnimationSettingEnum.AnimationOrder)
            {
                //判断考生是否在参数类指定的文本框中设置动画
                iCount = slide.TimeLine.MainSequence.Count;
                log.Debug("考生共设置动画数量为：" + iCount.ToString());
                if (iCount == 0)
                {
                    result.ErrInfo = "考生未设置动画！";
                }
                else
                {
                    log.Debug("开始判断考生设置的动画是否是在指定的文本框中...");
                    // -1 marks no match and is written out as the text "-1". The loop has no
                    // break, so index ends at the last matching position. For example, effects on
                    // shapes with ZOrderPosition 2, 5 and 5, with TextFrame 5, give "3".
                    int index = -1;
                    for (int n1 = 1; n1 < iCount + 1; n1++)
                    {
                        if (slide.TimeLine.MainSequence[n1].Shape.ZOrderPosition == TextFrame)
                        {
                            index = n1;
                        }
                    }

                    if (index != -1)
                    {
                        result.KsAnswerDescription = "在指定的文本框'" + TextFrame.ToString() + "'中考生设置了动画次序为" + index.ToString() + "。";
                    }
                    else
                    {
                        result.KsAnswerDescription = "考生在指定的文本框'" + TextFrame.ToString() + "'中未设置动画次序。";
                    }

                    log.Debug(result.KsAnswerDescription);
                    result.KsAnswerTxt = index.ToString();
                }
            }
            //添加动画按顺序来判断
            else if (key == PptAnimationSettingEnum.AnimationDisplayNameOrder)
            {
                // The helper writes KsAnswerTxt or ErrInfo on result, and control then reaches the
                // final return.
                CheckAnimOrderByDisplayName(result,slide);
            }
            else if (key == PptAnimationSettingEnum.HasAnimEffectOfFind ||
                key == PptAnimationSettingEnum.IsQuitAnimEffectOfFind)
            {

                // Both keys search for the same effect. They differ only in whether they report
                // that it was found or whether it is an exit effect.
                iCount = slide.TimeLine.MainSequence.Count;
                log.Debug("考生共设置动画数量为：" + iCount.ToString());
                if (iCount == 0)
                {
                    result.ErrInfo = "考生未设置动画！";
                }
                else
                {
                    // n is the 1-based occurrence wanted and defaults to 1. A non-numeric Define2
                    // makes Convert.ToInt32 throw, and that exception is not caught here.
                    int n = 1;
                    if (!string.IsNullOrEmpty(Define2))
                    {
                        n = Convert.ToInt32(Define2);
                    }

                    // n2 counts matching effects, and the post-increment compares before adding
                    // one. With Define2 "2", the first match compares 2 with 1 and n2 becomes 2;
                    // the second match compares 2 with 2 and is chosen.
                    int n2 = 1;
                    bool flag = false;
                    Microsoft.Office.Interop.PowerPoint.Effect eff = null;
                    for (int n1 = 1; n1 < iCount + 1; n1++)
                    {
                        // Only effects whose shape has a text frame holding text are counted, and
                        // HasText is checked before TextRange is read.
                        if (slide.TimeLine.MainSequence[n1].Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && slide.TimeLine.MainSequence[n1].Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            string ss = slide.TimeLine.MainSequence[n1].Shape.TextFrame.TextRange.Text;
                            // Contains is case-sensitive. An empty Define1 matches every
                            // text-bearing shape, since any string contains "".
                            if (ss.Contains(Define1))
                            {
                                if (n == n2++)
                                {
                                    eff = slide.TimeLine.MainSequence[n1];
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (key == PptAnimationSettingEnum.HasAnimEffectOfFind)
                        result.KsAnswerTxt = flag ? "true" : "false";
                    else if (key == PptAnimationSettingEnum.IsQuitAnimEffectOfFind) {
                        // flag is tested first, so eff is dereferenced only after a match was
                        // found. No match, or a match that is not an exit effect, gives "false".
                        if (flag && eff.Exit == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            result.KsAnswerTxt = "true";
                        }
                        else {
                            result.KsAnswerTxt = "false";
                        }
                            
                    }
                }
            }
            
            // Shared exit for branches that did not return early. The result may carry only text,
            // only ErrInfo, or neither.
            return result;
        }

        /// <summary>
        /// One logger per instance, used by GetKsAnswer. It is created in the field initializer, so
        /// it exists before any method runs.
        /// </summary>
        private Log.ILogger log = Log.LoggerClient.GetLogger("PptParseParamOfAnimationSettingCom");

        //提出公共数据
        private void GetParseResult(PptAnimationSettingEnum pptEnum, Microsoft.Office.Interop.PowerPoint.Effect eff, KsAnswerOfString ksResult)
        {
            // Maps each "...2" key to one property of eff and writes only KsAnswerTxt. ErrInfo is
            // never touched here, and a key outside this list leaves the result unchanged.
            if (pptEnum == PptAnimationSettingEnum.AnimEffect2)
            {
                ksResult.KsAnswerTxt = eff.EffectType.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimDuration2)
            {
                ksResult.KsAnswerTxt = eff.Timing.Duration.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimTriggerDelayTime2)
            {
                ksResult.KsAnswerTxt = eff.Timing.TriggerDelayTime.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimTriggerType2)
            {
                ksResult.KsAnswerTxt = eff.Timing.TriggerType.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimDirection2)
            {
                ksResult.KsAnswerTxt = eff.EffectParameters.Direction.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_BehaviorType)
            {
                // Behaviors is 1-based, and every behavior key here reads the first behavior only.
                ksResult.KsAnswerTxt = eff.Behaviors[1].Type.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_By)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].RotationEffect.By.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_From)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].RotationEffect.From.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_To)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].RotationEffect.To.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_RotationEffect_All)
            {
                // Joins By, From and To with semicolons in that order, so By 360, From 0 and To
                // 360 give "360;0;360".
                ksResult.KsAnswerTxt = string.Format("{0};{1};{2}", eff.Behaviors[1].RotationEffect.By.ToString(), eff.Behaviors[1].RotationEffect.From.ToString(), eff.Behaviors[1].RotationEffect.To.ToString());
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ByX)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.ByX.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ByY)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.ByY.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_FromX)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.FromX.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_FromY)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.FromY.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ToX)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.ToX.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_ToY)
            {
                ksResult.KsAnswerTxt = eff.Behaviors[1].ScaleEffect.ToY.ToString();
            }
            else if (pptEnum == PptAnimationSettingEnum.AnimEffectOptions2_ScaleEffect_All)
            {
                // Six values in the fixed order ByX;ByY;FromX;FromY;ToX;ToY, with five separators
                // and no trailing semicolon.
                ksResult.KsAnswerTxt = string.Format("{0};{1};{2};{3};{4};{5}", eff.Behaviors[1].ScaleEffect.ByX.ToString(), eff.Behaviors[1].ScaleEffect.ByY.ToString(), eff.Behaviors[1].ScaleEffect.FromX.ToString(), eff.Behaviors[1].ScaleEffect.FromY.ToString(), eff.Behaviors[1].ScaleEffect.ToX.ToString(), eff.Behaviors[1].ScaleEffect.ToY.ToString());
            }
        }

        /// <summary>
        /// 检查显示动画顺序
        /// </summary>
        /// <param name="ksResult"></param>
        /// <param name="slide"></param>
        private void CheckAnimOrderByDisplayName(KsAnswerOfString ksResult,
            Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            // Define1 holds expected display-name fragments separated by "@@". Empty pieces are
            // dropped, so "A@@@@B" yields the two fragments A and B.
            string[] param=Define1.Split(new string[]{"@@"},StringSplitOptions.RemoveEmptyEntries);
            // With no fragments the answer is "true" without looking at the slide, even if it has
            // no animations.
            if (param.Length==0)
            {
                ksResult.KsAnswerTxt = "true";
                return;
            }
            // This check comes after the fragment check, so an empty Define1 never produces the
            // no-animation error.
            int iCount = slide.TimeLine.MainSequence.Count;
            if (iCount == 0)
            {
                ksResult.ErrInfo = "考生未设置动画！";
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Builds one ";"-terminated slot per effect. A slot gets the fragment only when the
            // effect at that position contains the fragment at the same position. Effects past the
            // last fragment get empty slots. For example, fragments "A" and "B" with names "xAx",
            // "yy" and "z" give "A;;;".
            for (int n1 = 1; n1 < iCount + 1; n1++)
            {
                Microsoft.Office.Interop.PowerPoint.Effect itemAnimation = slide.TimeLine.MainSequence[n1];
                string dispName = itemAnimation.DisplayName;

                if (n1 - 1 < param.Length && dispName.Contains(param[n1 - 1]))
                {
                    sb.Append(param[n1 - 1]);
                }
                
                sb.Append(";");
            }
            // The answer always contains exactly as many semicolons as there are effects, whatever
            // the number of fragments.
            ksResult.KsAnswerTxt = sb.ToString();
      
        }


    }
}
