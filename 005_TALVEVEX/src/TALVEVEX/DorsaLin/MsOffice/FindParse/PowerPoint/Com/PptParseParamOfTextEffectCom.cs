/*
 * Reads one property of a student's PowerPoint answer for scoring and returns it as text inside a
 * KsAnswerOfString. GetKsAnswer takes a COM presentation, turns the PropKey setting into a
 * PptTextEffectEnum, checks that SlideNum and ShapeNum are in range, and then dispatches on the
 * enum value. Each branch finds shapes on that slide in one of four ways: by text content, by
 * name, by position or across all shapes. It writes the value into KsAnswerTxt, or writes a reason
 * into ErrInfo or KsAnswerDescription when nothing fits. The animation existence and start-type
 * queries go through the private helper GetShapeAnimateByQry, which fills the same answer object.
 * SlideNum, ShapeNum, TextCharactor, Define1 and OpvbKey are inherited settings that all of this
 * reads.
 */
using System;
using System.Text;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using SYNETOR.QB.FileOperationItem.Mark.MsOffice.FindParse.PowerPoint.Utils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using MSOffice = Microsoft.Office.Core;
using TALVEVEX.DorsaLin.DorsaLinRule.Define;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// 查询功能支持：
    /// 查找指定的文本框
    /// 查找文本框属性里:单词艺术样式
    /// 查找文本框属性里:形状样式
    /// </summary>
    public class PptParseParamOfTextEffectCom : AbstractPptParseParamOfTextEffect
    {
        /// <summary>
        /// Logger shared by both methods; the debug lines trace the parameters and counts that
        /// decide which branch answers.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfTextEffectCom");
        /// <summary>
        /// Returns the requested property as text. A lookup that finds nothing does not throw but
        /// is reported through ErrInfo or KsAnswerDescription. A wrong input type throws, and
        /// exceptions from COM calls outside the try blocks propagate to the caller. When a branch
        /// finds nothing and sets no message, KsAnswerTxt keeps whatever default KsAnswerOfString
        /// gives it.
        /// </summary>
        public override IKsAnswer GetKsAnswer(Object obj, string scoringResourcePath)
        {
            // The 'as' cast yields null for any other object type, and for null itself, which the
            // next check turns into an exception.
            MSPowerPoint._Presentation _presentation = obj as MSPowerPoint._Presentation;
            if (_presentation == null)
            {
                log.Fatal("不是要求的MSPowerPoint._Presentation类型");
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("PptParseParamOfTextEffectCom", "不是要求的MSPowerPoint._Presentation类型！");
            }
            log.Debug("解析参数：'" + "PropKey" + OpvbKey.PropKey + "';" + "SlideNum=" + SlideNum + "';" + "'ShapeNum=" + ShapeNum + "';" + "'TextCharactor=" + TextCharactor + "';");

            // Start from NotSupport so that a failed parse leaves a value the check below rejects.
            PptTextEffectEnum match = PptTextEffectEnum.NotSupport;
            try
            {
                // Parsing ignores case, so a PropKey of 'shapename' selects ShapeName; an unknown
                // name throws and is caught below.
                match = (PptTextEffectEnum)Enum.Parse(typeof(PptTextEffectEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                log.Warning(OpvbKey.PropKey + "未成功转换成PptTextEffectEnum枚举！");
                match = PptTextEffectEnum.NotSupport;
            }

            // One answer object is filled by whichever branch runs and is returned either at an
            // early exit or at the end.
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            if (match == PptTextEffectEnum.NotSupport)
            {
                // Unrecognised keys return here before any slide is touched.
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            //1、获取slide个数
            int slideNum = _presentation.Slides.Count;
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片,考生作答的幻灯片数量为：'" + slideNum + "'");
            // PowerPoint slide indexes start at 1, so SlideNum equal to the slide count is still
            // valid; with 3 slides, SlideNum 4 stops here.
            if (slideNum < SlideNum)
            {
                ksAnswer.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return ksAnswer;
            }

            //3、获取指定的slide
            MSPowerPoint.Slide workSlide = _presentation.Slides[SlideNum];

            //4、获取slide图形个数
            int shapeNum = workSlide.Shapes.Count;
            log.Debug("考生作答指定的第" + SlideNum + "个幻灯片的图形数量为：'" + shapeNum + "'");
            // Non-positive ShapeNum values pass this check; the branches below read -1, or any
            // value of 0 or less, as 'search the shapes' rather than a position.
            if (ShapeNum > shapeNum)
            {
                ksAnswer.ErrInfo = "未在指定的位置找到图形！";
                log.Debug(ksAnswer.ErrInfo);
                return ksAnswer;
            }

            //6、选择属性
            string workPropVal = string.Empty;
            // Answers 'true' when the text is found. When ShapeNum is -1 every text-bearing shape
            // is searched; otherwise only the shape at that index is.
            if (match == PptTextEffectEnum.IsExists)
            {
                #region 是否存在：指定的文本
                //是否存在指定文本
                if (ShapeNum == -1)
                {
                    // Only auto shapes and placeholders that carry a text frame are searched. The
                    // first hit sets 'true' and stops the loop, and no hit leaves both KsAnswerTxt
                    // and ErrInfo untouched.
                    foreach (var item in workSlide.Shapes)
                    {
                        MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                        if (shape.Type == MSOffice.MsoShapeType.msoAutoShape || (shape.Type == MSOffice.MsoShapeType.msoPlaceholder && shape.HasTextFrame == MSOffice.MsoTriState.msoTrue))
                        {
                            if (StringCompareUtils.IsContainsString(shape.TextEffect.Text, TextCharactor) == true)
                            {
                                ksAnswer.KsAnswerTxt = "true";
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //指定的图形
                    MSPowerPoint.Shape workShape = workSlide.Shapes[ShapeNum];
                    // An ArgumentException while reading the text is logged as a warning and any
                    // other exception as an error; both fall through to the ErrInfo message below
                    // instead of ending the call.
                    try
                    {
                        log.Debug("指定的图形类型为:'" + workShape.Type.ToString() + "'");
                        string textFromQt = workShape.TextEffect.Text;
                        bool isExist = StringCompareUtils.IsContainsString(textFromQt, TextCharactor);
                        // A readable shape that lacks the text gives 'false' rather than an error.
                        ksAnswer.KsAnswerTxt = isExist == true ? "true" : "false";
                        log.Debug("考生作答为：'" + textFromQt + "'");
                        return ksAnswer;
                    }
                    catch (ArgumentException ex)
                    {
                        log.Warning("【正常捕获异常】读取指定图形的文本内容时出错，作答不是要求的图形。异常信息为：" + ex.Message);
                        //并不是要求的处理图形
                    }
                    catch (Exception ex)
                    {
                        log.Error("读取指定图形的文本内容时出错，已捕获。异常信息为：" + ex.Message);
                        //并不是要求的处理图形
                    }
                    // Reached only when reading the shape failed, since the success path returns
                    // above.
                    ksAnswer.ErrInfo = "从考生作答中按条件未获取作答文本！";
                }
                #endregion
            }
            else if (match == PptTextEffectEnum.ShapeName ||
                    match == PptTextEffectEnum.ShapeTextEffectText ||
                    match == PptTextEffectEnum.PresetShape ||
                    match == PptTextEffectEnum.PresetTextEffect ||
                    match == PptTextEffectEnum.ShapeWidth ||
                    match == PptTextEffectEnum.ShapeHeight ||
                    match == PptTextEffectEnum.ShapeLeft ||
                    match == PptTextEffectEnum.ShapeTop ||
                    match == PptTextEffectEnum.ShapeAnimDuration ||
                    match == PptTextEffectEnum.ShapeAnimDelay ||
                    match == PptTextEffectEnum.ShapeAnimEffect ||
                    match == PptTextEffectEnum.ShapeAutoType ||
                    match == PptTextEffectEnum.ShapeAnimTriggerType ||
                    match == PptTextEffectEnum.ShapeAnimTimingRepeatCount ||
                    match == PptTextEffectEnum.ShapeAnimTimingRepeatDuration ||
                    match == PptTextEffectEnum.ShapeTextShadowStyle ||
                    match == PptTextEffectEnum.ShapeTextShadowType ||
                    match == PptTextEffectEnum.ShapeGlowColorObjTheme ||
                    match == PptTextEffectEnum.ShapeGlowRadius ||
                    match == PptTextEffectEnum.ShapeThreeD_Preset3DFmt ||
                    match == PptTextEffectEnum.ShapeThreeD_RotationX ||
                    match == PptTextEffectEnum.ShapeThreeD_RotationZ ||
                    match == PptTextEffectEnum.ShapeAnimEffect_Options)
            {
                // shapeCount numbers only the qualifying shapes, starting at 1, and shapeNames
                // collects comma-terminated values in the no-keyword path.
                int shapeCount = 0;
                StringBuilder shapeNames = new StringBuilder();
                #region 形状名、艺术字名、形状/艺术字时间轴动画效果、形状大小、形状起始位置
                //根据指定的文本关键字查找
                if (TextCharactor != null && !string.IsNullOrEmpty(TextCharactor))
                {
                    foreach (var item in workSlide.Shapes)
                    {
                        MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                        //指定关键字作为查找条件
                        if (shape.HasTextFrame == MSOffice.MsoTriState.msoTrue && shape.TextEffect != null && shape.TextEffect.Text != null && !string.IsNullOrEmpty(shape.TextEffect.Text) && shape.TextEffect.Text.ToLower().Contains(TextCharactor.ToLower()) == true)
                        {
                            if (match == PptTextEffectEnum.ShapeName)
                            {
                                ksAnswer.KsAnswerTxt = shape.Name;
                            }
                            else if (match == PptTextEffectEnum.ShapeAutoType)
                            {
                                ksAnswer.KsAnswerTxt = shape.AutoShapeType.ToString();
                            }
                            else if (match == PptTextEffectEnum.PresetShape)
                            {
                                ksAnswer.KsAnswerTxt = shape.TextEffect.PresetShape.ToString();
                            }
                            else if (match == PptTextEffectEnum.PresetTextEffect)
                            {
                                ksAnswer.KsAnswerTxt = shape.TextEffect.PresetTextEffect.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeTextShadowStyle)
                            {
                                ksAnswer.KsAnswerTxt = shape.Shadow.Style.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeTextShadowType)
                            {
                                ksAnswer.KsAnswerTxt = shape.Shadow.Type.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeWidth)
                            {
                                // Width, height, left and top are passed through
                                // MsOfficeConvert.PToCm before being turned into text.
                                ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Width).ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeHeight)
                            {
                                ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Height).ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeLeft)
                            {
                                ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Left).ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeTop)
                            {
                                ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Top).ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeGlowColorObjTheme)
                            {
                                ksAnswer.KsAnswerTxt = shape.Glow.Color.ObjectThemeColor.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeGlowRadius)
                            {
                                ksAnswer.KsAnswerTxt = shape.Glow.Radius.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeThreeD_Preset3DFmt)
                            {
                                ksAnswer.KsAnswerTxt = shape.ThreeD.PresetThreeDFormat.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeThreeD_RotationX)
                            {
                                ksAnswer.KsAnswerTxt = shape.ThreeD.RotationX.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeThreeD_RotationZ)
                            {
                                ksAnswer.KsAnswerTxt = shape.ThreeD.RotationZ.ToString();
                            }
                            else if (match == PptTextEffectEnum.ShapeAnimDuration ||
                                    match == PptTextEffectEnum.ShapeAnimDelay ||
                                    match == PptTextEffectEnum.ShapeAnimEffect ||
                                    match == PptTextEffectEnum.ShapeAnimEffect_Options ||
                                    match == PptTextEffectEnum.ShapeAnimTriggerType ||
                                    match == PptTextEffectEnum.ShapeAnimTimingRepeatCount ||
                                    match == PptTextEffectEnum.ShapeAnimTimingRepeatDuration)
                            {
                                // The first effect for this shape in the slide's main animation
                                // sequence supplies every animation property. A shape with no such
                                // effect gets a description and no answer text.
                                MSPowerPoint.Effect shapeAnimate = workSlide.TimeLine.MainSequence.FindFirstAnimationFor(shape);
                                if (shapeAnimate != null)
                                {
                                    if (match == PptTextEffectEnum.ShapeAnimDuration)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.Timing.Duration.ToString();
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimDelay)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.Timing.TriggerDelayTime.ToString();
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimEffect)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.EffectType.ToString();
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimEffect_Options)
                                    {
                                        // Define1 chooses which animation options are reported.
                                        // Each matching label appends 'label:value|' and the
                                        // trailing separator is trimmed, so asking for both gives
                                        // '序列:X|方向:Y'.
                                        string eff = "";
                                        if (Define1.Contains("序列"))
                                        {
                                            eff += string.Format("序列:{0}|", shapeAnimate.EffectInformation.TextUnitEffect);
                                        }
                                        if (Define1.Contains("方向"))
                                        {
                                            eff += string.Format("方向:{0}|", shapeAnimate.EffectParameters.Direction);
                                        }
                                        // If Define1 names neither option, the answer is an empty
                                        // string.
                                        ksAnswer.KsAnswerTxt = eff.Trim('|');
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimTriggerType)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.Timing.TriggerType.ToString();
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimTimingRepeatCount)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.Timing.RepeatCount.ToString();
                                    }
                                    else if (match == PptTextEffectEnum.ShapeAnimTimingRepeatDuration)
                                    {
                                        ksAnswer.KsAnswerTxt = shapeAnimate.Timing.RepeatDuration.ToString();
                                    }
                                }
                                else
                                {
                                    ksAnswer.KsAnswerDescription = "用户未设置'动画开始设置'";
                                }
                            }
                            // Returns for the first matching shape even when the requested
                            // property has no case above; KsAnswerTxt is then left as it was.
                            return ksAnswer;
                        }
                    }
                    // Reached only when no shape's text contains the keyword.
                    ksAnswer.ErrInfo = "未找到包含'" + TextCharactor + "'的图形";
                    return ksAnswer;
                }

                //没有指定关键字作为查找条件
                bool isNotCareShapeIndex = (ShapeNum <= 0);
                //6、遍历
                foreach (var item in workSlide.Shapes)
                {
                    MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                    //适应新版的Powpoint，AutoShape可能不能处理，
                    //增加PlaceHolder也可以处理hasTextFrame为true的图形
                    if (shape.Type == MSOffice.MsoShapeType.msoAutoShape || (shape.Type == MSOffice.MsoShapeType.msoPlaceholder && shape.HasTextFrame == MSOffice.MsoTriState.msoTrue))
                    {
                        shapeCount++;
                        try
                        {
                            // The counter keeps advancing after the selected shape, so only one
                            // shape can pass the equality test, but the loop still visits the
                            // rest.
                            if (shapeCount == ShapeNum || isNotCareShapeIndex)
                            {
                                // Only the properties handled here append a value. Requests for
                                // animation, shadow, auto shape type or rotation append nothing
                                // and produce an empty answer on this path.
                                if (match == PptTextEffectEnum.ShapeName)
                                {
                                    shapeNames.Append(shape.Name + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeTextEffectText)
                                {
                                    shapeNames.Append(shape.TextEffect.Text + ",");
                                }
                                else if (match == PptTextEffectEnum.PresetShape)
                                {
                                    shapeNames.Append(shape.TextEffect.PresetShape + ",");
                                }
                                else if (match == PptTextEffectEnum.PresetTextEffect)
                                {
                                    shapeNames.Append(shape.TextEffect.PresetTextEffect + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeWidth)
                                {
                                    shapeNames.Append(MsOfficeConvert.PToCm(shape.Width) + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeHeight)
                                {
                                    shapeNames.Append(MsOfficeConvert.PToCm(shape.Height) + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeLeft)
                                {
                                    shapeNames.Append(MsOfficeConvert.PToCm(shape.Left) + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeTop)
                                {
                                    shapeNames.Append(MsOfficeConvert.PToCm(shape.Top) + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeGlowColorObjTheme)
                                {
                                    shapeNames.Append(shape.Glow.Color.ObjectThemeColor.ToString() + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeGlowRadius)
                                {
                                    shapeNames.Append(shape.Glow.Radius.ToString() + ",");
                                }
                                else if (match == PptTextEffectEnum.ShapeThreeD_Preset3DFmt)
                                {
                                    shapeNames.Append(shape.ThreeD.PresetThreeDFormat.ToString() + ",");
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // When collecting all shapes, a shape whose property cannot be read is
                            // skipped. When a single shape was asked for, the exception leaves
                            // GetKsAnswer.
                            if (isNotCareShapeIndex)
                            {
                                continue;
                            }
                            throw;
                        }
                    }
                }
                // TrimEnd drops the trailing comma, so 'A,B,' becomes 'A,B', and no match gives an
                // empty string.
                ksAnswer.KsAnswerTxt = shapeNames.ToString().TrimEnd(",".ToCharArray());
                #endregion
            }
            else if (match == PptTextEffectEnum.FindWordArtStyle 
                    || match == PptTextEffectEnum.FindShapeStyle)
            {
                // findShape and tr stay null unless a shape containing TextCharactor is found, and
                // the check below uses that to choose the error path.
                MSPowerPoint.Shape findShape = null;
                MSOffice.TextRange2 tr = null;

                #region 单词艺术样式 形状样式 
                if (!string.IsNullOrEmpty(TextCharactor))
                {
                    //查找包含指定文本的图形
                    foreach (var item in workSlide.Shapes)
                    {
                        MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                        // Matching compares lower-cased TextFrame2 text, so case does not matter;
                        // only the first matching shape is used.
                        if (shape.HasTextFrame == MSOffice.MsoTriState.msoTrue && shape.TextFrame2.TextRange.Text.ToLower().Contains(TextCharactor.ToLower()) == true)
                        {
                            findShape = shape;
                            // Find starts from the beginning with case and whole-word matching
                            // both off; a null result also leads to the not-found message.
                            tr = findShape.TextFrame2.TextRange.Find(TextCharactor, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse);
                            break;
                        }
                    }
                }
                else
                {
                    ksAnswer.ErrInfo = string.Format("未设置TextCharactor参数", SlideNum);
                }

                // When TextCharactor was empty tr is still null, so the not-found message below
                // replaces the one set above.
                if (tr != null)
                {
                    if (match == PptTextEffectEnum.FindWordArtStyle)
                    {
                        // Style extraction is done by PptComUntils, with Define1 passed along.
                        ksAnswer.KsAnswerTxt = PptComUntils.FindWordArtStyle(findShape.TextFrame2, TextCharactor, Define1);
                    }
                    else if (match == PptTextEffectEnum.FindShapeStyle)
                    {
                        ksAnswer.KsAnswerTxt = PptComUntils.FindShapeStyle(findShape, Define1);
                    }
                }
                else
                {
                    ksAnswer.ErrInfo = string.Format("第{0}张幻灯片中未找到'{1}'", SlideNum, TextCharactor);
                }
                #endregion
            }
            else if (match == PptTextEffectEnum.ShapeIsExistAnimateByShapeName || match == PptTextEffectEnum.ShapeAnimateStartByShapeName)
            {
                // The helper writes into ksAnswer itself, and the shared return at the end hands
                // it back.
                GetShapeAnimateByQry(ksAnswer, workSlide, match);
            }
            else if (match == PptTextEffectEnum.ShapeHyperlink)
            {
                // Only hyperlinks whose parent's parent is a Shape can match; for others the 'as'
                // cast gives null and they are skipped. The first shape whose text contains
                // TextCharactor, ignoring case, supplies its SubAddress.
                foreach (var item in workSlide.Hyperlinks)
                {
                    MSPowerPoint.Hyperlink hyper = (MSPowerPoint.Hyperlink)item;
                    MSPowerPoint.Shape shape = hyper.Parent.Parent as MSPowerPoint.Shape;
                    if (shape != null && shape.HasTextFrame == MSOffice.MsoTriState.msoTrue && shape.TextEffect != null && !string.IsNullOrEmpty(shape.TextEffect.Text) && shape.TextEffect.Text.ToLower().Contains(TextCharactor.ToLower()) == true)
                    {
                        ksAnswer.KsAnswerTxt = hyper.SubAddress;
                        return ksAnswer;
                    }
                }
                ksAnswer.ErrInfo = "未找到指定的超链接";
                return ksAnswer;
            }
            else if (match == PptTextEffectEnum.ShapeAllHyperlinks)
            {
                // Each hyperlink adds its Address, or its SubAddress when Address is empty,
                // followed by ';', and the final ';' is kept. Links to 'a.htm' and to sub-address
                // '3' give 'a.htm;3;', and a slide with no links gives an empty string.
                string result = "";
                foreach (var item in workSlide.Hyperlinks)
                {
                    MSPowerPoint.Hyperlink hyper = (MSPowerPoint.Hyperlink)item;
                    if (!string.IsNullOrEmpty(hyper.Address))
                    {
                        result += hyper.Address + ";";
                    }
                    else
                    {
                        result += hyper.SubAddress + ";";
                    }
                }
                ksAnswer.KsAnswerTxt = result;
                return ksAnswer;
            }
            else if (match == PptTextEffectEnum.ShapeByName_Height || match == PptTextEffectEnum.ShapeByName_Width || match == PptTextEffectEnum.ShapeByName_Top || match == PptTextEffectEnum.ShapeByName_Left || match == PptTextEffectEnum.ShapeByName_LineColor)
            {
                // Shapes are matched by name here, not by text, ignoring case; the first name
                // containing TextCharactor decides the answer.
                foreach (MSPowerPoint.Shape shape in workSlide.Shapes)
                {
                    if (shape.Name.ToLower().Contains(TextCharactor.ToLower()))
                    {
                        if (match == PptTextEffectEnum.ShapeByName_Height)
                        {
                            ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Height).ToString();
                        }
                        else if (match == PptTextEffectEnum.ShapeByName_Width)
                        {
                            ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Width).ToString();
                        }
                        else if (match == PptTextEffectEnum.ShapeByName_Top)
                        {
                            ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Top).ToString();
                        }
                        else if (match == PptTextEffectEnum.ShapeByName_Left)
                        {
                            ksAnswer.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Left).ToString();
                        }
                        else if (match == PptTextEffectEnum.ShapeByName_LineColor)
                        {
                            // Line colour is reported as the integer RGB value in text form.
                            ksAnswer.KsAnswerTxt = shape.Line.ForeColor.RGB.ToString();
                        }
                        return ksAnswer;
                    }
                }
                ksAnswer.ErrInfo = "未找到指定的shape";
                return ksAnswer;
            }
            else if (match == PptTextEffectEnum.ShapeNumbers)
            {
                // Counts every shape whose name contains TextCharactor, ignoring case; no match
                // gives '0'.
                int cunt = 0;
                foreach (MSPowerPoint.Shape shape in workSlide.Shapes)
                {
                    if (shape.Name.ToLower().Contains(TextCharactor.ToLower()))
                    {
                        cunt = cunt + 1;
                    }
                }
                ksAnswer.KsAnswerTxt = cunt.ToString();
                return ksAnswer;
            }
            // Branches that fill ksAnswer without returning end here, including IsExists, the
            // property and style lookups and the animation helper.
            return ksAnswer;
        }

        /// <summary>
        /// Picks one shape either by name or by position and writes its animation state into
        /// ksResult; if no shape is picked, ksResult is left unchanged.
        /// </summary>
        private void GetShapeAnimateByQry(KsAnswerOfString ksResult, MSPowerPoint.Slide slide, PptTextEffectEnum pptEnum)
        {
            MSPowerPoint.Shape workShape = null;
            // ShapeNum 0 or less means search by name: the first shape whose name contains
            // TextCharactor wins. This Contains is case-sensitive, unlike the name searches in
            // GetKsAnswer.
            if (ShapeNum <= 0)
            {
                foreach (var item in slide.Shapes)
                {
                    MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                    string shapeName = shape.Name;
                    if (shapeName.Contains(this.TextCharactor))
                    {
                        workShape = shape;
                        break;
                    }
                }
            }
            else
            {
                // Otherwise the ShapeNum-th shape in enumeration order is taken, counting every
                // shape, not only text-bearing ones.
                int cunt = 0;
                foreach (var item in slide.Shapes)
                {
                    MSPowerPoint.Shape shape = (MSPowerPoint.Shape)item;
                    cunt = cunt + 1;
                    if (cunt == ShapeNum)
                    {
                        workShape = shape;
                        break;
                    }
                }
            }
            if (workShape != null)
            {
                if (pptEnum == PptTextEffectEnum.ShapeIsExistAnimateByShapeName)
                {
                    // Animate equal to msoTrue answers 'true'; any other tri-state value answers
                    // 'false'.
                    if (workShape.AnimationSettings.Animate == MSOffice.MsoTriState.msoTrue)
                    {
                        ksResult.KsAnswerTxt = workShape.AnimationSettings.Animate == MSOffice.MsoTriState.msoTrue ? "true" : "false";
                    }
                    else
                    {
                        ksResult.KsAnswerTxt = "false";
                    }
                }
                else if (pptEnum == PptTextEffectEnum.ShapeAnimateStartByShapeName)
                {
                    // The trigger type comes from the shape's first effect in the main sequence.
                    // No effect gives a description and leaves the answer text unset.
                    MSPowerPoint.Effect shapeAnimate = slide.TimeLine.MainSequence.FindFirstAnimationFor(workShape);
                    if (shapeAnimate != null)
                    {
                        ksResult.KsAnswerTxt = shapeAnimate.Timing.TriggerType.ToString();
                    }
                    else
                    {
                        ksResult.KsAnswerDescription = "用户未设置'动画开始设置'";
                    }
                }
            }
        }

    }
}
