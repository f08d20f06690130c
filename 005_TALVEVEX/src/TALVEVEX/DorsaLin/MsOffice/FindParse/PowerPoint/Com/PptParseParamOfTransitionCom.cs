/*
 * Reads one slide or presentation property from a PowerPoint COM presentation and returns it as a
 * string answer. GetKsAnswer first maps OpvbKey.PropKey to a PptTransitionEnum value. It then
 * reads either a presentation-wide value or a value from the slide chosen by SlideNum, such as the
 * layout, background fill, transition effect or master-shape flag. Unsupported keys and missing
 * slides come back as ErrInfo on the answer rather than as exceptions.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// COM implementation of the transition/background parameter; SlideNum is inherited and is
    /// 1-based.
    /// </summary>
    public class PptParseParamOfTransitionCom : AbstractPptParseParamOfTransition
    {
        /// <summary>
        /// Returns a KsAnswerOfString whose KsAnswerTxt holds the property value;
        /// scoringResourcePath is not read here.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var presentation = obj as _Presentation;
            // A wrong input type is thrown as IllegalMarkParamException instead of being reported
            // through ErrInfo.
            if (presentation == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfTransitionCom", "不是要求的MSPowerPoint._Presentation类型！");
            }

            // 读取QuestType
            var pptTransitionEnum = PptTransitionEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "layout" and "Layout" both match; any text that fails
                // to parse falls back to NotSupport.
                pptTransitionEnum = (PptTransitionEnum)Enum.Parse(typeof(PptTransitionEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pptTransitionEnum = PptTransitionEnum.NotSupport;
            }

            // Any branch that sets nothing returns this answer with both KsAnswerTxt and ErrInfo
            // left unset, including enum values outside both lists below.
            var ans = new KsAnswerOfString();

            // 不支持的属性类型
            if (pptTransitionEnum == PptTransitionEnum.NotSupport)
            {
                ans.ErrInfo = "不支持的属性类型！";
                return ans;
            }

            // All of these keys read from one slide, so the slide bounds check below applies to
            // each of them.
            if (pptTransitionEnum == PptTransitionEnum.Layout ||
                pptTransitionEnum == PptTransitionEnum.CustomLayout ||
                pptTransitionEnum == PptTransitionEnum.FillType ||
                pptTransitionEnum == PptTransitionEnum.BgFillAttr||
                pptTransitionEnum == PptTransitionEnum.FillTransparency ||
                pptTransitionEnum == PptTransitionEnum.GradientColorType ||
                pptTransitionEnum == PptTransitionEnum.Show_EntryEffect||
                pptTransitionEnum == PptTransitionEnum.PresetTexture || //PresetTexture用COM解析有问题，可以改用XML解析
                pptTransitionEnum == PptTransitionEnum.PresetGradientType ||
                pptTransitionEnum == PptTransitionEnum.BackgroundStyle ||
                pptTransitionEnum == PptTransitionEnum.SlideBackColor ||
                pptTransitionEnum == PptTransitionEnum.SlideForeColor ||
                pptTransitionEnum == PptTransitionEnum.SlideDisplayMasterShapes)
            {
                // With 3 slides and SlideNum 4 this returns ErrInfo; SlideNum 3 passes and indexes
                // the third slide.
                if (presentation.Slides.Count < SlideNum)
                {
                    ans.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    return ans;
                }
                var pptSlide = presentation.Slides[SlideNum];
                // The text is the numeric layout code and the description is the enum name, for
                // example "1" with "ppLayoutTitle".
                if (pptTransitionEnum == PptTransitionEnum.Layout)
                {
                    ans.KsAnswerTxt = ((int)pptSlide.Layout).ToString();
                    ans.KsAnswerDescription = pptSlide.Layout.ToString();
                    return ans;
                }

                
                if (pptTransitionEnum == PptTransitionEnum.CustomLayout)
                {
                    // Only custom layouts have a meaningful name; other layouts fall back to the
                    // same numeric code the Layout key gives.
                    if (pptSlide.Layout == PpSlideLayout.ppLayoutCustom)      
                    {
                        ans.KsAnswerTxt = pptSlide.CustomLayout.Name; 
                    }
                    else
                    {
                        ans.KsAnswerTxt = ((int)pptSlide.Layout).ToString();
                    }
                    return ans;
                }

               
                if (pptTransitionEnum == PptTransitionEnum.FillType)
                {
                    ans.KsAnswerTxt = pptSlide.Background.Fill.Type.ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.BgFillAttr)
                {
                    // The text is appended only for textured fills when Define1 mentions
                    // alignment; otherwise KsAnswerTxt stays unset.
                    if (pptSlide.Background.Fill.Type.Equals(MsoFillType.msoFillTextured))
                    {
                        if (this.Define1.Contains("对齐方式"))
                        {
                            ans.KsAnswerTxt += pptSlide.Background.Fill.TextureAlignment.ToString();
                        }
                    }
                    
                }
                else if (pptTransitionEnum == PptTransitionEnum.SlideDisplayMasterShapes)
                {
                    // The tri-state value is reduced to "true" only for msoTrue, so every other
                    // state, mixed included, gives "false".
                    ans.KsAnswerTxt = pptSlide.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoTrue
                        ? "true"
                        : "false";
                }
                else if (pptTransitionEnum == PptTransitionEnum.FillTransparency) //透明度
                {
                    // Scales the 0–1 transparency to a percentage, e.g. 0.5 becomes "50".
                    ans.KsAnswerTxt = (pptSlide.Background.Fill.Transparency*100).ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.GradientColorType)
                {
                    ans.KsAnswerTxt = pptSlide.Background.Fill.GradientColorType.ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.PresetGradientType)
                {
                    // A preset gradient type only means something on a gradient fill, so other
                    // fill types are reported as an error.
                    if (pptSlide.Background.Fill.Type != MsoFillType.msoFillGradient)
                    {
                        ans.ErrInfo = "没有设置渐变填充预设颜色";
                        return ans;
                    }
                    ans.KsAnswerTxt = pptSlide.Background.Fill.PresetGradientType.ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.PresetTexture)
                {
                    throw new Exception("PresetTexture用COM解析有问题，可以改用XML解析");
                }
                else if (pptTransitionEnum == PptTransitionEnum.Show_EntryEffect)
                {
                    ans.KsAnswerTxt = pptSlide.SlideShowTransition.EntryEffect.ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.BackgroundStyle)
                {
                    ans.KsAnswerTxt = pptSlide.BackgroundStyle.ToString();
                }
                else if(pptTransitionEnum == PptTransitionEnum.SlideForeColor)
                {
                    // The RGB integer holds red in its low byte, so pure red gives "255" and pure
                    // blue gives "16711680".
                    ans.KsAnswerTxt = pptSlide.Background.Fill.ForeColor.RGB.ToString();
                }
                else if (pptTransitionEnum == PptTransitionEnum.SlideBackColor)
                {
                    ans.KsAnswerTxt = pptSlide.Background.Fill.BackColor.RGB.ToString();
                }
            }
            else if (pptTransitionEnum == PptTransitionEnum.TemplateName)
            {
                // This is a presentation-level value, so neither SlideNum nor the slide count is
                // checked.
                ans.KsAnswerTxt = presentation.TemplateName;
            }



            return ans;
        }

    }
}
