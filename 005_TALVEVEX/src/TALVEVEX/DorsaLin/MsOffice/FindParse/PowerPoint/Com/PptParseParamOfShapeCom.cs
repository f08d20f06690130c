/*
 * Reads one property of a shape on a chosen slide of a PowerPoint presentation opened through COM
 * interop and returns it as text in a KsAnswerOfString. GetKsAnswer turns OpvbKey.PropKey into a
 * PptShapeEnum and checks that the slide and shape numbers are in range. It then picks a lookup
 * strategy from the enum value: the nth shape counted by type, a group item found by text inside
 * such a shape, the first shape matched by text, type or position, a hyperlink's sound effect, or
 * the nth shape of a parsed type with a named property. FillKsAnswerOfShape holds the property
 * reads for the text, type or position strategy. Lookup misses are reported through ErrInfo on the
 * result; an argument that is not a _Presentation throws IllegalMarkParamException.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.CommonUtils;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using System;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// Reads its inputs from inherited members: SlideNum, ShapeNum, Find, Define1, Define2, Count
    /// and OpvbKey.PropKey.
    /// </summary>
    public class PptParseParamOfShapeCom : AbstractPptParseParamOfShape
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfShapeCom");
        /// <summary>
        /// obj must be a PowerPoint _Presentation, and scoringResourcePath is not read here. Each
        /// branch writes either KsAnswerTxt or ErrInfo on one shared ksResult, which is returned at
        /// the end unless a branch returns earlier.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            _Presentation pps = obj as _Presentation;
            if (pps == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfShapeCom", "不是要求的MSPowerPoint._Presentation类型！");
            }

            PptShapeEnum actionType = PptShapeEnum.NotSupport;
            try
            {
                // The parse ignores case, so "shapeleft" selects ShapeLeft. An unknown, null or
                // empty key throws, and the catch turns that into NotSupport.
                actionType = (PptShapeEnum)Enum.Parse(typeof(PptShapeEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                actionType = PptShapeEnum.NotSupport;
            }
            var ksResult = new KsAnswerOfString();
            // An unsupported key ends here with only ErrInfo set, before any COM collection is
            // touched.
            if (actionType == PptShapeEnum.NotSupport)
            {
                ksResult.ErrInfo = "不支持的属性类型！";
                return ksResult;
            }
            // Slides is 1-based, so SlideNum can be at most the slide count. For example, SlideNum
            // 4 on a 3-slide deck returns the "fewer slides than the parameter" error.
            int pagCount = pps.Slides.Count;
            log.Debug("考生作答指定的第" + this.SlideNum + "个幻灯片,考生作答的幻灯片数量为：'" + pagCount + "'");
            if (pagCount < this.SlideNum)
            {
                ksResult.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return ksResult;
            }
            /*
             * 按shape序号查找shape
             */
            Slide slideOfFind = pps.Slides[this.SlideNum];
            int shapeCountOfFind = slideOfFind.Shapes.Count;
            log.Debug("考生作答指定的第" + this.SlideNum + "个幻灯片的图形数量为：'" + shapeCountOfFind + "'");
            // This check uses the total shape count, before any Define1 filter. ShapeNum 3 on a
            // slide with 5 shapes passes here even if only 2 of them match Define1, and that case
            // then ends with the "shape not found" error below.
            if (this.ShapeNum > shapeCountOfFind)
            {
                ksResult.ErrInfo = "未在指定的位置找到Shape！";
                log.Debug(ksResult.ErrInfo);
                return ksResult;
            }
            string temp = string.Empty;
            // shapeNumFinded counts the shapes that pass the Define1 filter so far, and
            // shapeNumOfRule is the ordinal being looked for.
            int shapeNumFinded = 0;
            int shapeNumOfRule = 0;
            // Strategy one picks the nth shape that passes the filter, then reads a property
            // either of that shape or of one of its group items.
            if (actionType == PptShapeEnum.ShapeLeft || actionType == PptShapeEnum.ShapeTop
                || actionType == PptShapeEnum.ShapeHeight || actionType == PptShapeEnum.ShapeWidth || actionType == PptShapeEnum.ShapeStyle
                || actionType == PptShapeEnum.AutoShapeType || actionType == PptShapeEnum.GrpItemShapeType || actionType == PptShapeEnum.Line_Weight || actionType == PptShapeEnum.Shape_Fill_TextureType || actionType == PptShapeEnum.Shape_Fill_PresetTextured
                || actionType == PptShapeEnum.Shape_Text || actionType == PptShapeEnum.Shape_Text_All)
            {
                for (int idx = 1; idx <= shapeCountOfFind; idx++)
                {
                    Shape shapeOfCmp = slideOfFind.Shapes[idx];
                    if (!string.IsNullOrEmpty(Define1))
                    {
                        // Type.ToString() gives the MsoShapeType member name, such as
                        // msoAutoShape, so Define1 must hold that name, in any letter case.
                        if (Define1.Equals(shapeOfCmp.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            shapeNumFinded += 1;
                        }
                        else if (shapeOfCmp.Type == MsoShapeType.msoPlaceholder && Define1.Equals(shapeOfCmp.PlaceholderFormat.ContainedType.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            // A placeholder also counts when the type it contains matches Define1,
                            // so Define1 "msoPicture" can count a picture placeholder.
                            shapeNumFinded += 1;
                        }
                    }
                    else
                    {
                        // With no Define1 filter every shape counts, so shapeNumFinded equals idx.
                        shapeNumFinded += 1;
                    }

                    shapeNumOfRule = (this.ShapeNum <= -1) ? 1 : this.ShapeNum;//如果是等于-1,默认为取第1个

                    // The first shape at which the counter reaches the target is used. Every path
                    // inside this block returns, so later shapes are never read.
                    if (shapeNumFinded == shapeNumOfRule)
                    {
                        if (actionType == PptShapeEnum.ShapeLeft)
                        {
                            // Left is in points and goes through MsOfficeConvert.PToCm before
                            // being written as text. Top, Height and Width below are handled the
                            // same way.
                            ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shapeOfCmp.Left).ToString();
                        }
                        else if (actionType == PptShapeEnum.ShapeTop)
                        {
                            ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shapeOfCmp.Top).ToString();
                        }
                        else if (actionType == PptShapeEnum.ShapeHeight)
                        {
                            ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shapeOfCmp.Height).ToString();
                        }
                        else if (actionType == PptShapeEnum.ShapeWidth)
                        {
                            ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shapeOfCmp.Width).ToString();
                        }
                        else if (actionType == PptShapeEnum.ShapeStyle)
                        {
                            ksResult.KsAnswerTxt = shapeOfCmp.ShapeStyle.ToString();
                        }
                        else if (actionType == PptShapeEnum.Shape_Text_All)
                        {
                            // Collects the text of each group item that has text, one per line.
                            // Because AppendLine is used, the result ends with a line break, and a
                            // group with no text gives an empty string.
                            StringBuilder sbShapeTextList = new StringBuilder();
                            foreach (Shape shapeOfSub in shapeOfCmp.GroupItems)
                            {
                                if (shapeOfSub.HasTextFrame == MsoTriState.msoTrue)
                                {
                                    if (shapeOfSub.TextFrame.HasText == MsoTriState.msoTrue)
                                    {
                                        sbShapeTextList.AppendLine(shapeOfSub.TextFrame.TextRange.Text);
                                    }
                                }
                            }
                            ksResult.KsAnswerTxt = sbShapeTextList.ToString();
                        }
                        else if (actionType == PptShapeEnum.AutoShapeType || actionType == PptShapeEnum.GrpItemShapeType || actionType == PptShapeEnum.Line_Weight || actionType == PptShapeEnum.Shape_Text
                            || actionType == PptShapeEnum.Shape_Fill_TextureType || actionType == PptShapeEnum.Shape_Fill_PresetTextured)
                        {
                            // Define2 is a 1-based index into GroupItems and is converted again on
                            // each pass. For example, Define2 "2" reads the second item. A null
                            // Define2 converts to 0, so nothing matches and the loop ends with
                            // "sub-shape not found".
                            var shpOfComFinded = 0;
                            foreach (Shape shapeOfSub in shapeOfCmp.GroupItems)
                            {
                                shpOfComFinded += 1;
                                if (shpOfComFinded == Convert.ToInt32(Define2))
                                {
                                    if (actionType == PptShapeEnum.AutoShapeType)
                                    {
                                        ksResult.KsAnswerTxt = shapeOfSub.AutoShapeType.ToString();
                                    }
                                    else if (actionType == PptShapeEnum.GrpItemShapeType)
                                    {
                                        ksResult.KsAnswerTxt = shapeOfSub.Type.ToString();
                                    }
                                    else if (actionType == PptShapeEnum.Line_Weight)
                                    {
                                        // Line weight is returned in points without the centimetre
                                        // conversion used for position and size.
                                        ksResult.KsAnswerTxt = shapeOfSub.Line.Weight.ToString();
                                    }
                                    else if (actionType == PptShapeEnum.Shape_Fill_TextureType)
                                    {
                                        ksResult.KsAnswerTxt = shapeOfSub.Fill.TextureType.ToString();
                                    }
                                    else if (actionType == PptShapeEnum.Shape_Fill_PresetTextured)
                                    {
                                        ksResult.KsAnswerTxt = shapeOfSub.Fill.PresetTexture.ToString();
                                    }
                                    else if (actionType == PptShapeEnum.Shape_Text)
                                    {
                                        // If the item has no text, KsAnswerTxt stays unset and no
                                        // ErrInfo is written, yet the method still returns.
                                        if (shapeOfSub.HasTextFrame == MsoTriState.msoTrue)
                                        {
                                            if (shapeOfSub.TextFrame.HasText == MsoTriState.msoTrue)
                                            {
                                                ksResult.KsAnswerTxt = shapeOfSub.TextFrame.TextRange.Text;
                                            }
                                        }
                                    }
                                    return ksResult;
                                }
                            }
                            // Reached when the group has fewer items than Define2.
                            ksResult.ErrInfo = "未找到指定的子图形";
                        }
                        return ksResult;
                    }
                }
                // Reached when fewer shapes passed the Define1 filter than the requested ordinal.
                ksResult.ErrInfo = "未找到指定的图形";
                return ksResult;
            }
            else if (actionType == PptShapeEnum.ShapeGradientTypeByFind || actionType == PptShapeEnum.ShapeFill_BackColorByFind || actionType == PptShapeEnum.AutoShapeTypeByFind || actionType == PptShapeEnum.Shape_Fill_PresetTexturedByFind || actionType == PptShapeEnum.Shape_FillType)
            {
                // Strategy two counts shapes the same way as strategy one. Inside the chosen shape
                // it takes the first group item whose text contains Find.
                for (int idx = 1; idx <= shapeCountOfFind; idx++)
                {
                    Shape shapeOfCmp = slideOfFind.Shapes[idx];
                    if (!string.IsNullOrEmpty(Define1))
                    {
                        if (Define1.Equals(shapeOfCmp.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            shapeNumFinded += 1;
                        }
                        else if (shapeOfCmp.Type == MsoShapeType.msoPlaceholder && Define1.Equals(shapeOfCmp.PlaceholderFormat.ContainedType.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            shapeNumFinded += 1;
                        }
                    }
                    else
                    {
                        shapeNumFinded += 1;
                    }

                    shapeNumOfRule = (this.ShapeNum <= -1) ? 1 : this.ShapeNum;//如果是等于-1,默认为取第1个

                    if (shapeNumFinded == shapeNumOfRule)
                    {
                        foreach (Shape shapeOfSub in shapeOfCmp.GroupItems)
                        {
                            if (shapeOfSub.HasTextFrame == MsoTriState.msoTrue)
                            {
                                if (shapeOfSub.TextFrame.HasText == MsoTriState.msoTrue)
                                {
                                    string title = shapeOfSub.TextFrame.TextRange.Text;
                                    if (!string.IsNullOrEmpty(title) && title.Contains(this.Find))
                                    {
                                        if (actionType == PptShapeEnum.ShapeGradientTypeByFind)
                                        {
                                            ksResult.KsAnswerTxt = shapeOfSub.Fill.PresetGradientType.ToString();
                                        }
                                        else if (actionType == PptShapeEnum.ShapeFill_BackColorByFind)
                                        {
                                            // RGB is the Office colour integer with red in the low
                                            // byte, so pure red prints as 255 and pure blue as
                                            // 16711680.
                                            ksResult.KsAnswerTxt = shapeOfSub.Fill.BackColor.RGB.ToString();
                                        }
                                        else if (actionType == PptShapeEnum.AutoShapeTypeByFind)
                                        {
                                            ksResult.KsAnswerTxt = shapeOfSub.AutoShapeType.ToString();
                                        }
                                        else if (actionType == PptShapeEnum.Shape_Fill_PresetTexturedByFind)
                                        {

                                            ksResult.KsAnswerTxt = shapeOfSub.Fill.PresetTexture.ToString();
                                        }
                                        else if (actionType == PptShapeEnum.Shape_FillType)
                                        {
                                            ksResult.KsAnswerTxt = shapeOfSub.Fill.Type.ToString();
                                        }
                                        return ksResult;
                                    }
                                }
                            }
                        }
                        // This branch does not return here. The loop goes on, and the method ends
                        // at the shared return below.
                        ksResult.ErrInfo = "未找到指定的图形";
                    }
                }
            }
            else if (actionType == PptShapeEnum.ShapeHoriCenter || actionType == PptShapeEnum.ShapeVertCenter
                || actionType == PptShapeEnum.ShapeStyleByFindTxt || actionType == PptShapeEnum.ShapeLeftByFindTxt || actionType == PptShapeEnum.ShapeTopByFindTxt
                || actionType == PptShapeEnum.ShapeWidthByFindTxt || actionType == PptShapeEnum.ShapeHeightByFindTxt || actionType == PptShapeEnum.ShapeFillBackColorByFindTxt
                || actionType == PptShapeEnum.ShapeFillType || actionType == PptShapeEnum.Shape_Reflection || actionType == PptShapeEnum.Shape_Rotation
                || actionType == PptShapeEnum.Shape_LineStyle || actionType == PptShapeEnum.Shape_DashStyle
                || actionType == PptShapeEnum.Shape_LineForeColor || actionType == PptShapeEnum.Shape_LineWeight || actionType == PptShapeEnum.Shape_AutoShapeType
                )
            {
                // Slide size in points is needed only by the centring checks in
                // FillKsAnswerOfShape.
                float fWid = pps.PageSetup.SlideWidth;
                float fHet = pps.PageSetup.SlideHeight;
                int numIdx = 0;
                // Strategy three tries the rules in order of priority. A non-empty Find picks the
                // first shape whose text contains it. Otherwise a non-empty Define1 picks the
                // first shape of that type. Otherwise ShapeNum picks a shape by position. Once
                // Find is set, Define1 and ShapeNum are ignored.
                foreach (Shape shapeOfSub in slideOfFind.Shapes)
                {
                    numIdx += 1;
                    if (!string.IsNullOrEmpty(this.Find))
                    {
                        if (shapeOfSub.HasTextFrame == MsoTriState.msoTrue)
                        {
                            if (shapeOfSub.TextFrame.HasText == MsoTriState.msoTrue)
                            {
                                if (shapeOfSub.TextFrame.TextRange.Text.Contains(this.Find))
                                {
                                    this.FillKsAnswerOfShape(actionType, ksResult, fWid, fHet, shapeOfSub);
                                    return ksResult;
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(Define1))
                    {                        
                        // Matches the first shape of the Define1 type, without counting.
                        if (Define1.Equals(shapeOfSub.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                        {                            
                            this.FillKsAnswerOfShape(actionType, ksResult, fWid, fHet, shapeOfSub);
                            return ksResult;
                        }
                        // As in the other strategies, a placeholder matches when the type it
                        // contains equals Define1.
                        if (shapeOfSub.Type == MsoShapeType.msoPlaceholder && Define1.Equals(shapeOfSub.PlaceholderFormat.ContainedType.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            this.FillKsAnswerOfShape(actionType, ksResult, fWid, fHet, shapeOfSub);
                            return ksResult;
                        }
                    }
                    else if (numIdx == ((this.ShapeNum <= -1) ? 1 : this.ShapeNum))//如果是等于-1,默认为取第1个
                    {
                        // numIdx counts every shape, so this selects by plain position on the
                        // slide, with -1 or below meaning the first shape.
                        this.FillKsAnswerOfShape(actionType, ksResult, fWid, fHet, shapeOfSub);
                        return ksResult;
                    }
                }
                // Reached when no shape matched the text, the type or the position.
                ksResult.ErrInfo = "未找到指定的shape";
            }
            else if (actionType == PptShapeEnum.ShapeHyperlinkSoundEffectName)
            {
                // A slide with no hyperlinks reports "candidate did not set a hyperlink" and skips
                // the shape scan.
                int hyperActCount = slideOfFind.Hyperlinks.Count;
                string sound_Name = string.Empty;
                if (hyperActCount > 0)
                {
                    foreach (Shape shape in slideOfFind.Shapes)
                    {
                        // The click action is read by default. Define1 "2" switches to the
                        // mouse-over action.
                        ActionSetting actionSetting = shape.ActionSettings[PpMouseActivation.ppMouseClick];
                        //检查鼠标移过
                        if (!string.IsNullOrEmpty(Define1) && "2".Equals(Define1))
                            actionSetting = shape.ActionSettings[PpMouseActivation.ppMouseOver];
                        string hyperUrl = string.Empty;
                        if (!string.IsNullOrEmpty(actionSetting.Hyperlink.Address))
                        {
                            hyperUrl = actionSetting.Hyperlink.Address;
                        }
                        // When both Address and SubAddress are set, SubAddress wins because it is
                        // assigned last.
                        if (!string.IsNullOrEmpty(actionSetting.Hyperlink.SubAddress))
                        {
                            hyperUrl = actionSetting.Hyperlink.SubAddress;
                        }
                        if (!string.IsNullOrEmpty(hyperUrl))
                        {
                            // A non-empty Define2 requires the link to contain it. Without
                            // Define2, the first shape that has any link supplies the sound name.
                            // If no shape qualifies, the result has neither text nor ErrInfo.
                            if (!string.IsNullOrEmpty(this.Define2))
                            {
                                if (hyperUrl.Contains(this.Define2))
                                {
                                    ksResult.KsAnswerTxt = actionSetting.SoundEffect.Name;
                                    break;
                                }
                            }
                            else
                            {
                                ksResult.KsAnswerTxt = actionSetting.SoundEffect.Name;
                                break;
                            }
                        }

                    }
                }
                else
                {
                    ksResult.ErrInfo = "考生未设置超链接！";
                }

            }
            else if (actionType == PptShapeEnum.GetShapePropValsByShpType)
            {
                return GetShapePropValsByShpType(slideOfFind);
            }
            return ksResult;
        }

        /// <summary>
        /// Finds the Count-th shape (1-based) whose type, or whose placeholder's contained type,
        /// equals the MsoShapeType named in Define1, and reads the property named in Define2. An
        /// empty Define1 leaves msoShapeTypeMixed as the type sought. A name that does not parse
        /// throws, because this call has no catch. Unlike the other branches, Left, Top, Width and
        /// Height come back in raw points. An unrecognised Define2 returns with neither text nor
        /// ErrInfo.
        /// </summary>
        private IKsAnswer GetShapePropValsByShpType(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            KsAnswerOfString ksResult = new KsAnswerOfString();
            int shapeNumFindedByType = 0;
            MsoShapeType findShapeType = MsoShapeType.msoShapeTypeMixed; ;
            if (!string.IsNullOrEmpty(Define1))
                findShapeType = (MsoShapeType)(Enum.Parse(typeof(MsoShapeType), Define1, true));
            foreach (Shape shapeItem in slide.Shapes)
            {
                // && binds tighter than ||, so the placeholder test reads as one grouped clause.
                if (findShapeType == shapeItem.Type || shapeItem.Type == MsoShapeType.msoPlaceholder && findShapeType == shapeItem.PlaceholderFormat.ContainedType)
                {
                    shapeNumFindedByType += 1;
                    if (shapeNumFindedByType == this.Count)
                    {
                        if ("ForeColor".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Fill.ForeColor.RGB.ToString();
                        }
                        else if ("BackColor".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Fill.BackColor.RGB.ToString();
                        }
                        else if ("FillType".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Fill.Type.ToString();
                        }
                        else if ("Left".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Left.ToString();
                        }
                        else if ("Top".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Top.ToString();
                        }
                        else if ("Width".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Width.ToString();
                        }
                        else if ("Height".Equals(Define2, StringComparison.OrdinalIgnoreCase))
                        {
                            ksResult.KsAnswerTxt = shapeItem.Height.ToString();
                        }
                        return ksResult;
                    }
                }
            }
            ksResult.ErrInfo = "未找到指定的Shape";
            return ksResult;
        }

        /// <summary>
        /// Writes the property chosen by pptEnum into ksResult. fWid and fHet are the slide width
        /// and height in points. An enum value not listed here leaves ksResult unchanged.
        /// </summary>
        private void FillKsAnswerOfShape(PptShapeEnum pptEnum, KsAnswerOfString ksResult, float fWid, float fHet, Shape shape)
        {
            if (pptEnum == PptShapeEnum.ShapeHoriCenter)
            {
                // The shape counts as centred when Left equals half the slide width minus half the
                // shape width, compared as numbers via StringUtils.IsEqualOfNumberic. For example,
                // a 960-point slide with a 200-point shape expects Left 380.
                ksResult.KsAnswerTxt = (StringUtils.IsEqualOfNumberic(shape.Left.ToString(), ((fWid / 2d) - shape.Width / 2d).ToString())) ? "true" : "false";
            }
            else if (pptEnum == PptShapeEnum.ShapeVertCenter)
            {
                // This is the vertical counterpart of the check above: Top must equal fHet/2 minus
                // Height/2.
                ksResult.KsAnswerTxt = (StringUtils.IsEqualOfNumberic(shape.Top.ToString(), ((fHet / 2d) - shape.Height / 2d).ToString())) ? "true" : "false";
            }
            else if (pptEnum == PptShapeEnum.ShapeLeftByFindTxt)
            {
                ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Left).ToString();
            }
            else if (pptEnum == PptShapeEnum.ShapeTopByFindTxt)
            {
                ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Top).ToString();
            }
            else if (pptEnum == PptShapeEnum.ShapeWidthByFindTxt)
            {
                ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Width).ToString();
            }
            else if (pptEnum == PptShapeEnum.ShapeHeightByFindTxt)
            {
                ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Height).ToString();
            }
            else if (pptEnum == PptShapeEnum.ShapeFillBackColorByFindTxt)
            {
                ksResult.KsAnswerTxt = shape.Fill.BackColor.RGB.ToString();
            }
            else if (pptEnum == PptShapeEnum.ShapeFillType)
            {
                ksResult.KsAnswerTxt = shape.Fill.Type.ToString();
            }

            else if (pptEnum == PptShapeEnum.ShapeStyleByFindTxt)
            {
                ksResult.KsAnswerTxt = shape.ShapeStyle.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_Reflection)
            {
                // Reports the reflection preset type, not whether a reflection exists.
                ksResult.KsAnswerTxt = shape.Reflection.Type.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_Rotation)
            {
                ksResult.KsAnswerTxt = shape.Rotation.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_LineStyle)
            {
                ksResult.KsAnswerTxt = shape.Line.Style.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_DashStyle)
            {
                ksResult.KsAnswerTxt = shape.Line.DashStyle.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_LineForeColor)
            {
                ksResult.KsAnswerTxt = shape.Line.ForeColor.RGB.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_LineWeight)
            {
                ksResult.KsAnswerTxt = shape.Line.Weight.ToString();
            }
            else if (pptEnum == PptShapeEnum.Shape_AutoShapeType)
            {
                ksResult.KsAnswerTxt = shape.AutoShapeType.ToString();
            }
        }
    }
}
