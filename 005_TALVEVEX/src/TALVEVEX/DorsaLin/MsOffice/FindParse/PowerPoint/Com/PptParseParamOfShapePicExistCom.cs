/*
 * Reads one property of a picture on a chosen slide of an open PowerPoint presentation and returns
 * it as a string answer, or returns an error text when the input or the requested position does
 * not fit. GetKsAnswer checks the presentation, turns the property key into a PptShapePicExistEnum
 * value and checks the slide and picture bounds. It then either hands the matching picture to
 * GetRetResult or runs one of four whole-slide measurements: picture existence, the size of the
 * largest group of equal tops, equal horizontal spacing, and a left margin that mirrors a right
 * margin. GetPictureMargin walks groups recursively for those measurements, and ShapeAttr builds
 * the custom attribute string. SlideNum, PicFrame, Define1 and OpvbKey come from the base class
 * and must be set before GetKsAnswer is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// COM-based reader for picture properties; every answer is carried in a KsAnswerOfString whose
    /// ErrInfo, KsAnswerTxt or KsAnswerDescription is filled depending on the outcome.
    /// </summary>
    public class PptParseParamOfShapePicExistCom : AbstractPptParseParamOfShapePicExist
    {
        /// <summary>
        /// Logger named after this class, used for tracing the parse parameters and failures.
        /// </summary>
        ILogger log = LoggerClient.GetLogger("PptParseParamOfShapePicExistCom");

        /// <summary>
        /// 获取指定的标记获得考生答案
        /// </summary>
        /// <param name="obj">考生文件内存解析对象</param>
        /// <param name="scoringResourcePath">答卷评分资源url地址</param>
        /// <returns>解析参数获得的考生答案，同时也需要给出解析过程中出现的错误提示</returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The caller passes the parsed student file as a plain object; anything other than a
            // COM presentation cannot be read, so it is rejected with an exception rather than an
            // error answer.
            MSPowerPoint._Presentation presentation = obj as MSPowerPoint._Presentation;
            if (presentation == null)
            {
                this.log.Fatal("不是要求的MSPowerPoint._Presentation类型");
                throw new IllegalMarkParamException("PptParseParamOfShapePicExistCom", "不是要求的MSPowerPoint._Presentation类型！");
            }
            this.log.Debug("解析参数：'PropKey" + this.OpvbKey.PropKey + "';SlideNum=" + this.SlideNum + "';'" + "PicFrame=" + this.PicFrame + "'");

            PptShapePicExistEnum propEnum = PptShapePicExistEnum.NotSupport;
            try
            {
                // Case-insensitive parse, so a key such as "picwidth" still maps to PicWidth; any
                // key that does not name an enum member throws and is turned into NotSupport
                // below.
                propEnum = (PptShapePicExistEnum)Enum.Parse(typeof(PptShapePicExistEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                this.log.Warning(this.OpvbKey.PropKey + "未成功转换成PptShapePicExistEnum枚举！");
                propEnum = PptShapePicExistEnum.NotSupport;
            }
            // One result object is shared by every branch and is returned as soon as a branch has
            // filled it.
            KsAnswerOfString ksResult = new KsAnswerOfString();
            // Unsupported keys end here with only ErrInfo set, before any slide is touched.
            if (propEnum == PptShapePicExistEnum.NotSupport)
            {
                ksResult.ErrInfo = "不支持的属性类型！";
                return ksResult;
            }
            int slideCount = presentation.Slides.Count;
            this.log.Debug("考生作答指定的第" + this.SlideNum.ToString() + "个幻灯片,考生作答的幻灯片数量为：'" + slideCount.ToString() + "'");
            // SlideNum is used as an index into the Slides collection, which is 1-based, so a
            // presentation with 3 slides accepts SlideNum up to 3 and SlideNum 4 gives this error.
            if (slideCount < this.SlideNum)
            {
                ksResult.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return ksResult;
            }
            Slide slide = presentation.Slides[this.SlideNum];
            int shapeCount = slide.Shapes.Count;
            this.log.Debug("考生作答指定的第" + this.SlideNum.ToString() + "个幻灯片的图形数量为：'" + shapeCount.ToString() + "'");
            // The upper bound for PicFrame is the number of top-level shapes plus the direct
            // children of every top-level group, because the picture count below also looks into
            // groups. For example, 4 shapes of which one is a group of 3 gives a bound of 7, so
            // PicFrame 8 returns the "not found at position" error.
            if (this.PicFrame > shapeCount + slide.Shapes.Cast<MSPowerPoint.Shape>().Where(s => s.Type == Microsoft.Office.Core.MsoShapeType.msoGroup).Sum(s => s.GroupItems.Count))
            {
                ksResult.ErrInfo = @"未在指定的位置找到图形！";
                log.Debug(ksResult.ErrInfo);
                return ksResult;
            }
            // The first group of cases reads a property of one picture; the other cases measure
            // all pictures on the slide.
            switch (propEnum)
            {
                case PptShapePicExistEnum.PicSize:
                case PptShapePicExistEnum.IsLockAspectRatio:
                case PptShapePicExistEnum.PicFmtContrast:
                case PptShapePicExistEnum.PicWidth:
                case PptShapePicExistEnum.PicHeight:
                case PptShapePicExistEnum.PicFmtBrightness:
                case PptShapePicExistEnum.PicAnimationEffect:
                case PptShapePicExistEnum.PicStyle:
                case PptShapePicExistEnum.PicAnimateProps:
                case PptShapePicExistEnum.PicAnimateStart:
                case PptShapePicExistEnum.PicAnimationEffectType:
                case PptShapePicExistEnum.PicZOrderPosition:
                case PptShapePicExistEnum.PicAngleOfRotation:
                case PptShapePicExistEnum.PicEffects_Reflection:
                case PptShapePicExistEnum.PicTop:
                case PptShapePicExistEnum.PicEffects_Bevel_BevelBottomType:
                case PptShapePicExistEnum.PicEffects_Bevel_BevelTopType:
                case PptShapePicExistEnum.PicBorderColor:
                case PptShapePicExistEnum.PicBorderWeight:
                case PptShapePicExistEnum.PicEffects_3D_ExtRgb:
                case PptShapePicExistEnum.PicLeft:
                case PptShapePicExistEnum.PicEffects_PresetThreeDFormat:
                case PptShapePicExistEnum.PicEffects_Glow_ThemeColor:
                case PptShapePicExistEnum.PicEffects_3DRotation_PresetCamera:
                case PptShapePicExistEnum.PicEffects_3D_PresetMaterial:
                case PptShapePicExistEnum.PicEffects_Shadow_Style:
                case PptShapePicExistEnum.PicEffects_Shadow_Type:
                case PptShapePicExistEnum.PicEffects_Shadow_ForeColor:
                case PptShapePicExistEnum.PicEffects_ShapeStyle:
                case PptShapePicExistEnum.PicEffects_Shadow_Blur:
                case PptShapePicExistEnum.PicEffects_Shadow_Transparency:
                case PptShapePicExistEnum.PicEffects_SoftEdge_Type:
                case PptShapePicExistEnum.PicEffects_SoftEdge_Radius:
                case PptShapePicExistEnum.PicEffects_ArtisticEffect:
                case PptShapePicExistEnum.PicEffects_Custom:
                    {
                        // Running count of pictures in slide order, including pictures inside
                        // top-level groups, so PicFrame 2 means the second picture met in this
                        // walk.
                        int countPic = 0;
                        foreach (MSPowerPoint.Shape shape in slide.Shapes)
                        {
                            // A shape counts as a picture when it is an embedded or linked
                            // picture, or a placeholder holding one; this same test is repeated in
                            // every branch below.
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                                || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture
                                || (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder
                                    && (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                        || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)))
                            {
                                countPic++;
                                // A PicFrame of zero or less selects the first picture found.
                                if (countPic == this.PicFrame || this.PicFrame<=0)
                                {
                                    GetRetResult(propEnum, ksResult, slide, shape);
                                    return ksResult;
                                }
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                            {
                                // Only the direct children of a top-level group are checked here;
                                // a group nested inside a group is not itself a picture and is
                                // passed over.
                                foreach (MSPowerPoint.Shape pic in shape.GroupItems)
                                {
                                    if (pic.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                                        || pic.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture
                                        || (pic.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder
                                        && (pic.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                            || pic.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)))
                                    {
                                        countPic++;
                                        if (countPic == this.PicFrame || this.PicFrame<=0)
                                        {
                                            GetRetResult(propEnum, ksResult, slide, pic);
                                            return ksResult;
                                        }
                                    }
                                }
                            }
                        }
                        // No picture reached the requested position, so only the description is
                        // set and KsAnswerTxt is left as it was.
                        ksResult.KsAnswerDescription = "根据题目要求未找到正确的作答";
                        return ksResult;
                    }
                case PptShapePicExistEnum.PicIsExist:
                    {
                        // Only top-level shapes are tested here, so a picture that exists only
                        // inside a group does not make the answer "true".
                        foreach (MSPowerPoint.Shape shape in slide.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                                || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture
                                || (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder
                                    && (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                        || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)))
                            {
                                ksResult.KsAnswerTxt = "true";
                                return ksResult;
                            }
                        }
                        ksResult.KsAnswerTxt = "false";
                        return ksResult;
                    }
                case PptShapePicExistEnum.PicAlignment_Top:
                    {
                        // lstTop collects the Top of every picture, including those inside groups;
                        // lstWidth is only filled as a side effect of GetPictureMargin.
                        List<float> lstTop = new List<float>();
                        List<float> lstWidth = new List<float>();
                        foreach (MSPowerPoint.Shape shape in slide.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                            || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                            {
                                lstTop.Add(shape.Top);
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
                            {
                                if (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                            || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                {
                                    lstTop.Add(shape.Top);
                                }
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                            {
                                foreach (MSPowerPoint.Shape pic in shape.GroupItems)
                                {
                                    // GetPictureMargin with marginType 1 returns the Top of each
                                    // picture under this group member, recursing through nested
                                    // groups.
                                    lstTop.AddRange(GetPictureMargin(pic, 1, ref lstWidth));
                                }
                            }
                        }


                        // Tops are compared as exact float keys, with no tolerance. For tops 10,
                        // 10 and 50 the map ends as {10:2, 50:1}.
                        Dictionary<float, int> dic = new Dictionary<float, int>();//记录出现的次数
                        foreach (float top in lstTop)
                        {
                            float key = top;
                            if (!dic.Keys.Contains(key))
                            {
                                dic.Add(key, 0);
                            }
                        }
                        // Second pass counts how often each distinct top occurs.
                        foreach (float top in lstTop)
                        {
                            float key = top;
                            if (dic.Keys.Contains(key))
                            {
                                dic[key] = dic[key] + 1;
                            }
                        }
                        // The answer is the size of the largest set of pictures sharing one top;
                        // the example above gives "2", and a slide without pictures gives "0".
                        int valueMax = 0;
                        foreach (int currVal in dic.Values)
                        {
                            if (currVal > valueMax)
                            {
                                valueMax = currVal;
                            }
                        }
                        ksResult.KsAnswerTxt = valueMax.ToString();
                        return ksResult;
                    }
                case PptShapePicExistEnum.MaxEqualDistancePicCount:
                    {
                        // lstLeft and lstWidth are kept index-aligned: each picture adds its Left
                        // and its Width at the same position, and GetPictureMargin keeps the same
                        // pairing for grouped pictures.
                        List<float> lstLeft = new List<float>();
                        List<float> lstWidth = new List<float>();
                        foreach (MSPowerPoint.Shape shape in slide.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                            || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                            {
                                lstLeft.Add(shape.Left);
                                lstWidth.Add(shape.Width);
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
                            {
                                if (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                            || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                {
                                    lstLeft.Add(shape.Left);
                                    lstWidth.Add(shape.Width);
                                }
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                            {
                                foreach (MSPowerPoint.Shape pic in shape.GroupItems)
                                {
                                    // marginType 3 makes the helper return Left values while
                                    // appending the matching widths to lstWidth.
                                    lstLeft.AddRange(GetPictureMargin(pic, 3, ref lstWidth));
                                }
                            }
                        }
                        List<float> lstResult = new List<float>();//记录横向的距离
                        // For every unordered pair of pictures the gap is the right-hand picture's
                        // Left minus the left-hand picture's Left and width. With lefts 0, 100,
                        // 200 and widths 50 each, the pairs give 50, 150 and 50. Two pictures with
                        // the same Left fall into the else branch and give the negative width.
                        for (int iLeft = 0; iLeft < lstLeft.Count; iLeft++)
                        {
                            for (int jWidth = iLeft + 1; jWidth < lstLeft.Count; jWidth++)
                            {
                                if (lstLeft[jWidth] - lstLeft[iLeft] > 0)//第一个图片在最左边 
                                {
                                    lstResult.Add(lstLeft[jWidth] - lstLeft[iLeft] - lstWidth[iLeft]);//第二个图片的左边 减去第一个图片的左边 再减去第一个图片的宽度
                                }
                                else
                                {
                                    lstResult.Add(lstLeft[iLeft] - lstLeft[jWidth] - lstWidth[jWidth]);//第一个图片的左边 减去第二个图片的左边 再减去第二个图片的宽度
                                }
                            }
                        }
                        // After the ascending sort every later entry is at least as large as entry
                        // i, so the inner test counts the later gaps within 0.5 of it.
                        lstResult.Sort();//排序后 相同的就会集中显示
                        // The answer starts at 2 and only grows, so a slide with fewer than two
                        // pictures or no repeated gap still answers "2".
                        int valueMaxWidth = 2;//最小间距为2个
                        for (int i = 0; i < lstResult.Count; i++)
                        {
                            int sameCount = 1;
                            for (int j = i + 1; j < lstResult.Count; j++)
                            {
                                if (lstResult[j] - lstResult[i] < 0.5)
                                {
                                    sameCount = sameCount + 1;
                                }
                            }
                            // A run of n equal gaps is scored as n + 1 pictures. Tracing the
                            // sorted gaps 50, 50, 150: at i = 0 one later gap matches, sameCount
                            // is 2, and the answer becomes 3.
                            if (sameCount + 1 > valueMaxWidth)
                            {
                                valueMaxWidth = sameCount + 1;
                            }
                        }

                        ksResult.KsAnswerTxt = valueMaxWidth.ToString();

                        return ksResult;
                    }
                case PptShapePicExistEnum.IsExistTwoPicHaveThaSameDidFromLeftRigth:
                    {
                        // Same index-aligned collection of lefts and widths as the spacing case,
                        // plus lstDis for each picture's distance from the slide's right edge.
                        List<float> lstLeft = new List<float>();
                        List<float> lstWidth = new List<float>();
                        List<float> lstDis = new List<float>();
                        foreach (MSPowerPoint.Shape shape in slide.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                            || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                            {
                                lstLeft.Add(shape.Left);
                                lstWidth.Add(shape.Width);
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
                            {
                                if (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                                            || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                {
                                    lstLeft.Add(shape.Left);
                                    lstWidth.Add(shape.Width);
                                }
                            }
                            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                            {
                                foreach (MSPowerPoint.Shape pic in shape.GroupItems)
                                {
                                    lstLeft.AddRange(GetPictureMargin(pic, 3, ref lstWidth));
                                }
                            }
                        }

                        // Right distance is slide width minus Left minus Width. On a slide 720
                        // wide, a picture at Left 100 with width 200 is 420 from the right edge.
                        float slideWidth = presentation.PageSetup.SlideWidth;
                        for (int i = 0; i < lstLeft.Count; i++)
                        {
                            lstDis.Add(slideWidth - lstLeft[i] - lstWidth[i]);
                        }

                        // The answer is "true" when one picture's left distance equals a different
                        // picture's right distance within 0.5. With picture A at Left 100 and
                        // width 200, and picture B at Left 420 and width 200, B's right distance
                        // is 720 - 420 - 200 = 100, which matches A's Left.
                        ksResult.KsAnswerTxt = "false";
                        for (int i = 0; i < lstLeft.Count; i++)
                        {
                            for (int j = 0; j < lstDis.Count; j++)
                            {
                                if (i == j)
                                {
                                    continue;//相同的图片跳过
                                }
                                else
                                {
                                    if (Math.Abs(lstLeft[i] - lstDis[j]) < 0.5)
                                    {
                                        ksResult.KsAnswerTxt = "true";
                                        // The break leaves only the inner loop; the outer loop
                                        // keeps running but never resets the answer to "false".
                                        break;
                                    }
                                }
                            }
                        }


                        return ksResult;
                    }
            }
            // Reached only for an enum value that no case handles; the result is returned with
            // nothing filled in.
            return ksResult;
        }

        /// <summary>
        /// Returns the chosen position of every picture found in shape, recursing into groups, and
        /// appends each picture's Width to lstWidth in the same order so callers can pair the two
        /// lists by index. marginType 1 reads Top, 3 reads Left, and 2 or 4 leave the value at 0.
        /// </summary>
        public List<float> GetPictureMargin(MSPowerPoint.Shape shape, int marginType, ref List<float> lstWidth)
        {
            // The position is read from the shape passed in before its type is known, and the same
            // value is used for that shape if it is a picture; group children get their own values
            // through the recursion.
            float retPicMargin = 0;
            switch (marginType)
            {
                case 1: retPicMargin = shape.Top; break;
                case 2: break;
                case 3: retPicMargin = shape.Left; break;
                case 4: break;
            }

            List<float> lstRetPicMargin = new List<float>();
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                                || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
            {
                lstRetPicMargin.Add(retPicMargin);
                lstWidth.Add(shape.Width);
            }
            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
            {
                if (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture
                            || shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                {
                    lstRetPicMargin.Add(retPicMargin);
                    lstWidth.Add(shape.Width);
                }
            }
            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
            {
                foreach (MSPowerPoint.Shape pic in shape.GroupItems)
                {
                    // The same marginType and the same width list are passed down, so positions
                    // and widths from nested groups stay in step with the outer lists.
                    lstRetPicMargin.AddRange(GetPictureMargin(pic, marginType, ref lstWidth));
                }
            }
            return lstRetPicMargin;
        }

        /// <summary>
        /// 获取返回的结果
        /// </summary>
        private void GetRetResult(PptShapePicExistEnum pptEnum, KsAnswerOfString ksResult, MSPowerPoint.Slide slide, MSPowerPoint.Shape shape)
        {
            // Fills ksResult for one picture according to pptEnum. Each branch writes KsAnswerTxt,
            // and some also write a description or ErrInfo; an enum value without a branch leaves
            // ksResult unchanged.
            if (pptEnum == PptShapePicExistEnum.IsLockAspectRatio)
            {
                ksResult.KsAnswerTxt = shape.LockAspectRatio == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                ksResult.KsAnswerDescription = "图片纵横比";
            }
            else if (pptEnum == PptShapePicExistEnum.PicWidth)
            {
                // Size and position values are converted from points by ScoringConst with the unit
                // string "厘米" (centimetres) before being turned into text.
                ksResult.KsAnswerTxt = ScoringConst.PointsToCm_Mm_Inch(shape.Width,"厘米").ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicHeight)
            {
                ksResult.KsAnswerTxt = ScoringConst.PointsToCm_Mm_Inch(shape.Height, "厘米").ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicTop)
            {
                ksResult.KsAnswerTxt = ScoringConst.PointsToCm_Mm_Inch(shape.Top, "厘米").ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicLeft)
            {
                ksResult.KsAnswerTxt = ScoringConst.PointsToCm_Mm_Inch(shape.Left, "厘米").ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicSize)
            {
                // Size is written as width, "*", then height, both converted the same way as the
                // single values above.
                ksResult.KsAnswerTxt = ScoringConst.PointsToCm_Mm_Inch(shape.Width, "厘米").ToString() + "*" + ScoringConst.PointsToCm_Mm_Inch(shape.Height, "厘米").ToString();
                ksResult.KsAnswerDescription = "图片尺寸 宽*高";
            }
            else if (pptEnum == PptShapePicExistEnum.PicFmtBrightness)
            {
                ksResult.KsAnswerTxt = shape.PictureFormat.Brightness.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicFmtContrast)
            {
                ksResult.KsAnswerTxt = shape.PictureFormat.Contrast.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicAnimationEffect)
            {
                // An animation counts as missing when Animate is off or the text-level effect is
                // none; in that case only ErrInfo is set.
                if (shape.AnimationSettings.Animate == MsoTriState.msoFalse || shape.AnimationSettings.TextLevelEffect == PpTextLevelEffect.ppAnimateLevelNone)
                {
                    ksResult.ErrInfo = "未设置动画效果.";
                }
                else
                {
                    ksResult.KsAnswerTxt = shape.AnimationSettings.EntryEffect.ToString();
                    ksResult.KsAnswerDescription = "动画效果名称";
                }
            }
            else if (pptEnum == PptShapePicExistEnum.PicAnimateStart
                || pptEnum == PptShapePicExistEnum.PicAnimationEffectType)
            {
                // Uses the first effect for this shape in the slide's main timeline sequence; when
                // there is none, KsAnswerTxt stays unset and only the description explains why.
                Effect careEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(shape);
                if (careEffect != null)
                {
                    if (pptEnum == PptShapePicExistEnum.PicAnimateStart)
                    {
                        ksResult.KsAnswerTxt = careEffect.Timing.TriggerType.ToString();
                    }
                    else if (pptEnum == PptShapePicExistEnum.PicAnimationEffectType)
                    {
                        ksResult.KsAnswerTxt = careEffect.EffectType.ToString();
                    }
                }
                else
                {
                    ksResult.KsAnswerDescription = "用户未设置'动画开始设置'";
                }
            }
            else if (pptEnum == PptShapePicExistEnum.PicAnimateProps)
            {
                Effect careEffect = slide.TimeLine.MainSequence.FindFirstAnimationFor(shape);
                // Builds a "|"-joined list of the animation properties named in Define1. The
                // output order is fixed by the checks below, whatever order the names have in
                // Define1.
                string props = "";

                if (careEffect != null)
                {
                    // A Define1 holding "效果选项" would also contain "效果"; the option keyword is
                    // matched as "效*果选项", so it does not also trigger this effect-type check.
                    if (this.Define1.Contains("效果"))
                    {
                        props += careEffect.EffectType + "|";
                    }
                    if (this.Define1.Contains("效*果选项"))
                    {
                        props += shape.AnimationSettings.EntryEffect + "|";
                    }
                    if (this.Define1.Contains("触发类型"))
                    {
                        props += careEffect.Timing.TriggerType + "|";
                    }
                    if (this.Define1.Contains("重复次数"))
                    {
                        props += careEffect.Timing.RepeatCount.ToString() + "|";
                    }
                    if (this.Define1.Contains("持续时间"))
                    {
                        props += careEffect.Timing.Duration + "|";
                    }
                    if (this.Define1.Contains("延迟"))
                    {
                        props += careEffect.Timing.TriggerDelayTime + "|";
                    }
                    if (this.Define1.Contains("路径"))
                    {                        
                        // Behaviors is a 1-based Office collection, so index 1 is its first
                        // behaviour, read only when the count is above zero.
                        if (careEffect.Behaviors.Count > 0)
                        {
                            props += careEffect.Behaviors[1].MotionEffect.Path + "|";
                        }
                    }                    
                }
                // Trimming removes the trailing separator. For example, Define1 naming the effect
                // and the duration yields the effect type, then "|", then the duration.
                ksResult.KsAnswerTxt = props.Trim('|');
                // The description shows Define1 with the asterisk form turned back into the plain
                // option keyword.
                ksResult.KsAnswerDescription = string.Format("第{0}张幻灯片 图片{1}动画 - {2}", this.SlideNum, this.PicFrame, this.Define1.Replace("效*果", "效果"));
            }
            else if (pptEnum == PptShapePicExistEnum.PicStyle)
            {
                // The picture style answer is the shape's AutoShapeType name.
                ksResult.KsAnswerTxt = shape.AutoShapeType.ToString();
                ksResult.KsAnswerDescription = "图片样式";
            }
            else if (pptEnum == PptShapePicExistEnum.PicZOrderPosition)
            {
                ksResult.KsAnswerTxt = shape.ZOrderPosition.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicAngleOfRotation)
            {
                ksResult.KsAnswerTxt = shape.Rotation.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Reflection)
            {
                ksResult.KsAnswerTxt = shape.Reflection.Type.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Bevel_BevelBottomType)
            {
                ksResult.KsAnswerTxt = shape.ThreeD.BevelBottomType.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Bevel_BevelTopType)
            {
                ksResult.KsAnswerTxt = shape.ThreeD.BevelTopType.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_3D_ExtRgb)
            {
                // Colour answers are the RGB property of the colour as a number, not a colour
                // name.
                ksResult.KsAnswerTxt = shape.ThreeD.ExtrusionColor.RGB.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_3D_PresetMaterial)
            {
                ksResult.KsAnswerTxt = shape.ThreeD.PresetMaterial.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicBorderColor)
            {
                ksResult.KsAnswerTxt = shape.Line.ForeColor.RGB.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicBorderWeight)
            {
                ksResult.KsAnswerTxt = shape.Line.Weight.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_PresetThreeDFormat)
            {
                ksResult.KsAnswerTxt = shape.ThreeD.PresetThreeDFormat.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Glow_ThemeColor)
            {
                ksResult.KsAnswerTxt = shape.Glow.Color.ObjectThemeColor.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_3DRotation_PresetCamera)
            {
                ksResult.KsAnswerTxt = shape.ThreeD.PresetCamera.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Shadow_Style)
            {
                ksResult.KsAnswerTxt = shape.Shadow.Style.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Shadow_Type)
            {
                ksResult.KsAnswerTxt = shape.Shadow.Type.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Shadow_ForeColor)
            {
                ksResult.KsAnswerTxt = shape.Shadow.ForeColor.RGB.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_ShapeStyle)
            {
                ksResult.KsAnswerTxt = shape.ShapeStyle.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Shadow_Blur)
            {
                ksResult.KsAnswerTxt = shape.Shadow.Blur.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Shadow_Transparency)
            {
                ksResult.KsAnswerTxt = shape.Shadow.Transparency.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_SoftEdge_Type)
            {
                ksResult.KsAnswerTxt = shape.SoftEdge.Type.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_SoftEdge_Radius)
            {
                ksResult.KsAnswerTxt = shape.SoftEdge.Radius.ToString();
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_ArtisticEffect)
            {
                string fmtVal = "";
                // When Define1 contains "艺术效果", each picture effect contributes its parameters as
                // name:value pairs joined by "|", and the texts of several effects are joined with
                // nothing between them; otherwise each effect's type name is written followed by a
                // comma, and the last comma is kept.
                foreach (PictureEffect fmt in shape.Fill.PictureEffects)
                {
                    if (this.Define1.Contains("艺术效果"))
                    {
                        string f = "";
                        foreach (EffectParameter ep in fmt.EffectParameters)
                        {
                            f = string.Format("{0}{1}:{2}|", f, ep.Name, ep.Value);
                        }
                        fmtVal += f.Trim('|');
                    }
                    else
                    {
                        fmtVal += fmt.Type.ToString() + ",";
                    }
                }
                ksResult.KsAnswerTxt = fmtVal;
            }
            else if (pptEnum == PptShapePicExistEnum.PicEffects_Custom)
            {
                // Custom effects hand the whole Define1 text to ShapeAttr, which picks the
                // attributes by keyword.
                ksResult.KsAnswerTxt = this.ShapeAttr(shape, this.Define1);
            }
        }

        /// <summary>
        /// Builds a "|"-joined string of shape attributes chosen by the keywords found in attr.
        /// Sections are checked in a fixed order (reflection, soft edge, 3-D, shape type, shadow,
        /// picture format), so the output order depends on that order and not on the order of the
        /// keywords in attr.
        /// </summary>
        private string ShapeAttr(MSPowerPoint.Shape s, string attr)
        {
            string strThree = "";
            #region 映像样式 
            if (attr.Contains("映像"))
            {
                // Reflection values are formatted with two decimals; each one is appended only
                // when its own keyword also appears in attr.
                if (attr.Contains("预设"))
                {
                    strThree += string.Format("{0}|", s.Reflection.Type.ToString());
                }
                if (attr.Contains("透明度"))
                {
                    strThree += string.Format("{0}|", s.Reflection.Transparency.ToString("0.00"));//映像预设在本样式基础上的透明度
                }
                if (attr.Contains("大小"))
                {
                    strThree += string.Format("{0}|", s.Reflection.Size.ToString("0.00"));//映像预设大小在本样式基础上的大小
                }
                if (attr.Contains("模糊"))
                {
                    strThree += string.Format("{0}|", s.Reflection.Blur.ToString("0.00"));//映像预设在本样式基础上模糊量为0 到 100
                }
                if (attr.Contains("距离"))
                {
                    strThree += string.Format("{0}|", s.Reflection.Offset.ToString("0.00"));
                }
            }
            #endregion
            #region 柔化边缘样式
            if (attr.Contains("柔化边缘"))
            {
                // The size keyword "大小" is shared with the reflection section, so an attr naming
                // both reflection and soft edge together with "大小" gets both sizes.
                if (attr.Contains("大小"))
                {
                    strThree += string.Format("{0}|", s.SoftEdge.Radius.ToString("0.00"));
                }
            }
            #endregion
            #region 3-D格式
            Microsoft.Office.Core.MsoBevelType bevelEnum;
            // ToUpper leaves Chinese text unchanged; the depth, contour and material checks are
            // nested here, so they produce output only when attr also contains "棱台".
            if (attr.ToUpper().Contains("棱台"))
            {
                #region 顶部 
                // Unlike the reflection values, bevel values are prefixed with a label and written
                // in the default number format.
                if (attr.ToUpper().Contains("顶部棱台"))//棱台
                {
                    if (attr.ToUpper().Contains("类型"))
                    {
                        bevelEnum = s.ThreeD.BevelTopType;
                        strThree += string.Format("顶部棱台类型:{0}|", bevelEnum.ToString());
                    }
                    if (attr.ToUpper().Contains("宽度"))
                    {
                        strThree += string.Format("顶部棱台宽度:{0}|", s.ThreeD.BevelTopInset.ToString());
                    }
                    if (attr.ToUpper().Contains("高度"))
                    {
                        strThree += string.Format("顶部棱台高度:{0}|", s.ThreeD.BevelTopDepth.ToString());
                    }
                }
                #endregion
                #region 底部
                if (attr.ToUpper().Contains("底部棱台"))
                {
                    if (attr.ToUpper().Contains("类型"))
                    {
                        bevelEnum = s.ThreeD.BevelBottomType;
                        strThree += string.Format("底部棱台类型:{0}|", bevelEnum.ToString());
                    }
                    if (attr.ToUpper().Contains("宽度"))
                    {
                        strThree += string.Format("底部棱台宽度:{0}|", s.ThreeD.BevelBottomInset.ToString());
                    }
                    if (attr.ToUpper().Contains("高度"))
                    {
                        strThree += string.Format("底部棱台高度:{0}|", s.ThreeD.BevelBottomDepth.ToString());
                    }
                }
                #endregion
                #region 深度
                if (attr.ToUpper().Contains("深度"))
                {
                    // Depth is reported only when attr contains the longer phrase "棱台深度", not
                    // merely "深度".
                    if (attr.ToUpper().Contains("棱台深度"))
                    {
                        strThree += string.Format("深度:{0}|", s.ThreeD.Depth.ToString());
                    }                    
                }
                #endregion
                #region 曲面图(比较晦涩)
                if (attr.ToUpper().Contains("曲面图"))
                {
                    if (attr.ToUpper().Contains("曲面图大小"))
                    {
                        strThree += string.Format("曲面图大小:{0}|", s.ThreeD.ContourWidth.ToString());
                    }
                    if (attr.ToUpper().Contains("曲面图颜色"))
                    {
                        strThree += string.Format("曲面图颜色:{0}|", s.ThreeD.ContourColor.RGB.ToString());
                    }
                }
                #endregion             
                #region 材料
                if (attr.ToUpper().Contains("材料"))
                {
                    Microsoft.Office.Core.MsoPresetMaterial bevelMaterial;

                    bevelMaterial = s.ThreeD.PresetMaterial;
                    strThree += string.Format("材料:{0}|", bevelMaterial.ToString());
                }
                #endregion
            }
            #endregion
            #region 设置映像形状格式
            // This is the one Latin keyword in this method, matched without regard to case after
            // both sides are upper-cased.
            if (attr.ToUpper().Contains("AutoShapeType".ToUpper()))
            {
                Microsoft.Office.Core.MsoAutoShapeType shapeType;
                shapeType =s.AutoShapeType;
                strThree += string.Format("{0}|", shapeType.ToString());
            }
            #endregion
            #region 阴影样式
            if (attr.Contains("阴影"))
            {
                // Shadow parts are built separately and added to the main string at the end of
                // this section; the style text, when requested, always comes first.
                string strShadow = "";
                if (attr.Contains("阴影样式"))
                {
                    strShadow = "阴影-预设样式：" + s.Shadow.Style.ToString() + "|";
                }
                // Upper-casing lets "阴影-x" in attr match the same as "阴影-X".
                if (attr.ToUpper().Contains("阴影-X"))
                {
                    strShadow = strShadow + "阴影-X：" + s.Shadow.OffsetX + "|";
                }
                if (attr.ToUpper().Contains("阴影-Y"))
                {
                    strShadow = strShadow + "阴影-Y：" + s.Shadow.OffsetY + "|";
                }
                if (attr.Contains("阴影-模糊"))
                {
                    strShadow = strShadow + "阴影-模糊：" + s.Shadow.Blur + "|";
                }
                if (attr.Contains("阴影-透明度"))
                {
                    strShadow = strShadow + "阴影-透明度：" + s.Shadow.Transparency + "|";
                }
                strThree = strThree + strShadow;
            }
            #endregion
            #region 设置图片格式

            if (attr.Contains("图片格式"))
            {
                // Every parameter of every picture effect is appended as name:value, with no
                // per-effect separator beyond the "|".
                foreach (PictureEffect fmt in s.Fill.PictureEffects)
                {
                    foreach (EffectParameter ep in fmt.EffectParameters)
                    {
                        strThree = string.Format("{0}{1}:{2}|", strThree, ep.Name, ep.Value);
                    }
                }
            }
            #endregion

            // Trimming strips the separator left after the last attribute; an attr that matches no
            // keyword returns an empty string.
            return strThree.Trim('|');
        }
    }
}
