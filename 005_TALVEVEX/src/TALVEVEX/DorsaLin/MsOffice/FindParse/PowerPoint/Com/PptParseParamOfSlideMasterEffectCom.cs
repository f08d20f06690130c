/*
 * Reads slide-master, theme, custom-layout, header/footer and animation settings from a PowerPoint
 * presentation reached through COM interop and returns them as text answers. GetKsAnswer turns the
 * inherited OpvbKey.PropKey into a PptSlideMasterEffectEnum value and runs one branch per key.
 * Most branches locate a design by 1-based position (ShapeNum) or by name (Define1 or Define2),
 * then a layout or shape inside it, and write KsAnswerTxt, ErrInfo or KsAnswerDescription on one
 * KsAnswerOfString. The private helpers are reached only through GetKsAnswer and read the same
 * inherited fields: ShapeNum, Count, Define1 to Define4 and WatermarkText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using MSOffice = Microsoft.Office.Core;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using DocumentFormat.OpenXml.Drawing;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System.Windows.Interop;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using System.Drawing;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// PPT中查找母版相关的效果单个属性
    /// </summary>
    public class PptParseParamOfSlideMasterEffectCom : AbstractPptParseParamOfSlideMasterEffect
    {
        /// <summary>
        /// 获取键对应的值
        /// </summary>
        /// <param name="obj">要求是Microsoft.Office.Interop.PowerPoint._Presentation类型</param>
        /// <param name="scoringResourcePath">客观题脚本和结果文档的上层目录</param>
        /// <returns></returns>
        public override TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The caller must pass the interop presentation itself; any other object, or null,
            // becomes null through the as-cast and is rejected just below, so no branch ever makes
            // a COM call on a wrong type.
            MSPowerPoint._Presentation objPres = obj as MSPowerPoint._Presentation;

            if (objPres == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfSlideMasterEffectCom", "不是要求的MSPowerPoint._Presentation类型！");
            }

            //------获取PptSlideMasterEffectEnum枚举中对应键的值
            PptSlideMasterEffectEnum pptEnum = PptSlideMasterEffectEnum.NotSupport;
            try
            {
               // PropKey is matched to an enum member name ignoring case, so "masterpictureexist"
               // selects MasterPictureExist. Enum.Parse throws on unknown names and the catch
               // turns that into NotSupport; numeric text such as "3" parses to the member with
               // that value, or to an undefined value that matches no branch and reaches the final
               // return with nothing written.
               pptEnum = (PptSlideMasterEffectEnum)Enum.Parse(typeof(PptSlideMasterEffectEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                pptEnum = PptSlideMasterEffectEnum.NotSupport;
            }

            KsAnswerOfString ksResult = new KsAnswerOfString();
            // NotSupport is both the starting value and the parse-failure marker, so this one
            // check guards every branch below against an unusable key.
            if (pptEnum == PptSlideMasterEffectEnum.NotSupport)
            {
                // An unsupported key is reported through ErrInfo and no answer text is written.
                ksResult.ErrInfo = "不支持的属性类型！";
                return ksResult;
            }

            string resultTxt = string.Empty;

            // The two watermark keys search the custom layouts of objPres.SlideMaster for a shape
            // whose text contains WatermarkText; ShapeNum picks one layout by 1-based position, or
            // all layouts when it is -1.
            if (pptEnum == PptSlideMasterEffectEnum.EffectTextCharactor)//指定母版-模板水印
            {
                //获取到水印并返回
                ksResult.KsAnswerTxt=GetWatermarkText(objPres, this.WatermarkText);
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.EffectRotation)
            {
                // Same layout selection as the watermark check, but the answer is the Rotation of
                // the first shape whose text contains WatermarkText: "0" when ShapeNum is -1 and
                // nothing matches, empty when ShapeNum exceeds the layout count.
                ksResult.KsAnswerTxt = GetWatermarkTextEffectRotation(objPres, this.WatermarkText);
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterTextShapeAttri)
            {
                // GetMasterShapeTextAttri writes directly into ksResult instead of returning a
                // value, so the same instance is handed back afterwards.
                GetMasterShapeTextAttri(objPres, ksResult);
                return ksResult;
            }
            //------------获取自定义母版属性-----
            else if (pptEnum == PptSlideMasterEffectEnum.MasterPictureExist)
            {
                //图片个数=-1,任意图片,否则>0则为指定图片
                //判断是否有第N张图片，将图片真假赋值传出
                int numFind = 0;
                // Master shapes are counted in collection order; a shape counts as a picture when
                // it is embedded or linked, or a placeholder whose contained type is one of those.
                // With ShapeNum 2 and shapes [text box, picture, picture placeholder], numFind is
                // 1 at the picture and 2 at the placeholder, so the answer is "true"; with
                // ShapeNum 3 the loop ends without a match.
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shapeSlide in objPres.SlideMaster.Shapes)
                {
                    //图片只有两种类型，即插入的图片和插入图片占位符
                    if (shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                        shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture ||
                        ((shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder) && 
                        ((shapeSlide.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture) ||
                        (shapeSlide.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture))))
                    {
                        numFind++;

                        if (this.ShapeNum == -1)
                        {
                            ksResult.KsAnswerTxt="true";
                            return ksResult;
                        }
                        else
                        {
                            if (numFind == this.ShapeNum)
                            {
                                ksResult.KsAnswerTxt="true";
                                return ksResult;
                            }
                        }
                    }
                }
                // Reached when no picture exists for -1, or fewer than ShapeNum pictures exist;
                // ShapeNum 0 can never match because numFind is at least 1 when compared.
                ksResult.KsAnswerTxt = "false";
                ksResult.KsAnswerDescription = "未发现指定图片";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.FirstIsShowOfHeaderFooter)
            {
                // The header/footer keys read only the HeadersFooters of objPres.SlideMaster. Each
                // tri-state flag gives "true" only for msoTrue, so msoFalse and msoTriStateMixed
                // both give "false".
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                ksResult.KsAnswerTxt = hf.DisplayOnTitleSlide == MSOffice.MsoTriState.msoTrue ? "true" : "false";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideNumberIsShowOfHeaderFooter)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                ksResult.KsAnswerTxt = hf.SlideNumber.Visible == MSOffice.MsoTriState.msoTrue ? "true" : "false";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.DateAndTimeIsShowOfHeaderFooter)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                ksResult.KsAnswerTxt = hf.DateAndTime.Visible == MSOffice.MsoTriState.msoTrue ? "true" : "false";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.DateAndTimeUseFormatOfHeaderFooter)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                ksResult.KsAnswerTxt = hf.DateAndTime.UseFormat == MSOffice.MsoTriState.msoTrue ? "true" : "false";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.DateAndTimeFormatOfHeaderFooter)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                // Concatenating with an empty string turns the PpDateTimeFormat value into its
                // member name, such as ppDateTimeMdyy, so the answer is compared as that name
                // rather than a number.
                ksResult.KsAnswerTxt = hf.DateAndTime.Format + "";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.DateAndTimeTextOfHeaderFooter)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                // The empty-string concatenation makes a null Text come out as an empty answer
                // rather than null.
                ksResult.KsAnswerTxt = hf.DateAndTime.Text + "";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.HeaderFooter_FooterText)
            {
                MSPowerPoint.HeadersFooters hf = objPres.SlideMaster.HeadersFooters;
                // Footer.Text is assigned as read, without the empty-string concatenation used for
                // the date text.
                ksResult.KsAnswerTxt = hf.Footer.Text;
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterLayoutName)
            {
                int slideNum = 0;
                if (objPres != null)
                {
                    slideNum = objPres.Slides.Count;
                }
                // ShapeNum selects a 1-based slide and -1 falls back to slide 1. ShapeNum 0, or a
                // value above the slide count, never equals currentSlide in the loop, so the
                // branch ends with ErrInfo.
                int masterCurrentSlide = 1;

                //参数为-1时，使用1号幻灯片
                if (this.ShapeNum > -1)
                {
                    masterCurrentSlide = ShapeNum;
                }

                for (int currentSlide = 1; currentSlide <= slideNum; currentSlide++)
                {
                    if (currentSlide == masterCurrentSlide)
                    {
                        // The answer is the name of the design that slide uses; if slide 2 uses a
                        // design named "Blue Sky", ShapeNum 2 yields "Blue Sky".
                        MSPowerPoint.Slide s = objPres.Slides[currentSlide];
                        ksResult.KsAnswerTxt = s.Design.Name;
                        return ksResult;
                    }
                }
                ksResult.ErrInfo = "未查找的幻灯片的母版信息！";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.PictureFormat_ColorType)
            {
                //图片个数=-1,任意图片,否则>0则为指定图片
                //判断是否有第N张图片，将图片真假赋值传出
                int numFind = 0; bool isFind = false;
                // Same picture counting as MasterPictureExist, but the answer is the
                // PictureFormat.ColorType name of the selected picture. isFind is not reset
                // between shapes, yet the branch returns as soon as it becomes true, so it only
                // ever marks the current shape.
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shapeSlide in objPres.SlideMaster.Shapes)
                {
                    //图片只有两种类型，即插入的图片和插入图片占位符
                    if (shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                        shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture ||
                        ((shapeSlide.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder) &&
                        ((shapeSlide.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture) ||
                        (shapeSlide.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture))))
                    {
                        numFind++;

                        if (this.ShapeNum == -1)
                        {
                            isFind = true;
                        }
                        else
                        {
                            if (numFind == this.ShapeNum)
                            {
                                isFind = true;
                            }
                        }

                        if (isFind)
                        {
                            // When no picture matches, the loop ends without a return and control
                            // reaches the final return with no answer written by this branch.
                            ksResult.KsAnswerTxt = shapeSlide.PictureFormat.ColorType.ToString();
                            return ksResult;
                        }
                    }
                }
            }
            //------------获取自定义母版属性-----
            else if(pptEnum==PptSlideMasterEffectEnum.SlideMasterCustomLayoutCountByDesignName || 
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexNameByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAllByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistsByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexPlaceHolderTypeByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutBackPictureExistsByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsHideBgGraphicsByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterPictureExists ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureExists ||
                pptEnum == PptSlideMasterEffectEnum.PicIsBackInMasterCustomLayout ||
                pptEnum == PptSlideMasterEffectEnum.MasterPicTransparent ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparent ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDirectionByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimTriggerTypeByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparency ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFillType ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAttr ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAttri)
            {
                // Designs are scanned in order and the first whose name, with all spaces removed,
                // contains Define1 with its spaces removed is used: Define1 "Blue Sky" matches
                // "BlueSky Dark" because "BlueSkyDark" contains "BlueSky". The match is
                // case-sensitive, and every path for the matched design ends in a return, so later
                // designs are never examined.
                int num = objPres.Designs.Count;
                for (int i = 1; i <= num; i++)
                {
                    string name = objPres.Designs[i].Name.Replace(" ", "");

                    //----Define1中的参数为模板名字
                    if (name.Contains(this.Define1.Replace(" ", "")))
                    {
                        if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutCountByDesignName)//SlideMaster.CustomLayouts.Count
                        {
                            // The answer is the number of custom layouts under the matched
                            // design's master, as decimal text.
                            ksResult.KsAnswerTxt = objPres.Designs[i].SlideMaster.CustomLayouts.Count.ToString();
                            return ksResult;
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexNameByDesignName)//SlideMaster.CustomLayouts[参数二].Name
                        {
                            int customLayoutCount = objPres.Designs[i].SlideMaster.CustomLayouts.Count;
                            // Define2 is the 1-based layout position; text that is not an integer
                            // makes Convert.ToInt32 throw, and nothing in this method catches it.
                            int customLayoutIndex = Convert.ToInt32(this.Define2);

                            // Only an index above the layout count becomes ErrInfo here: with 5
                            // layouts, Define2 "6" is reported while "5" reads the last layout.
                            if (customLayoutIndex > customLayoutCount)
                            {
                                ksResult.ErrInfo = "未找到指定的(" + this.Define2 + ")版式";
                                return ksResult;
                            }
                            else
                            {
                                ksResult.KsAnswerTxt = objPres.Designs[i].SlideMaster.CustomLayouts[customLayoutIndex].Name;
                                return ksResult;
                            }
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexPlaceHolderTypeByDesignName)
                        {
                            int customLayoutCount = objPres.Designs[i].SlideMaster.CustomLayouts.Count;
                            int customLayoutIndex = Convert.ToInt32(this.Define2);

                            if (customLayoutIndex > customLayoutCount)
                            {
                                ksResult.ErrInfo = "未找到指定的(" + this.Define2 + ")版式";
                                return ksResult;
                            }
                            else
                            {
                                StringBuilder typeStr = new StringBuilder();
                                // Every shape of the chosen layout is asked for its placeholder
                                // type; non-placeholders throw from the COM call and the empty
                                // catch skips them. The answer is one placeholder type name per
                                // line, in shape order, each followed by a line break.
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objPres.Designs[i].SlideMaster.CustomLayouts[customLayoutIndex].Shapes)
                                {
                                    try
                                    {
                                        typeStr.AppendLine(shape.PlaceholderFormat.Type.ToString());
                                    }
                                    catch
                                    {
                                        //---此处shape.PlaceholderFormat.Type在非占位符类型时报错
                                    }
                                }
                                ksResult.KsAnswerTxt = typeStr.ToString();
                                return ksResult;
                            }
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAllByDesignName)
                        {
                            StringBuilder allName = new StringBuilder();
                            // Layout names are joined with ';' after each one, for example "Title
                            // Slide;Title and Content;", with the trailing separator kept.
                            foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout layout in objPres.Designs[i].SlideMaster.CustomLayouts)
                            {
                                allName.Append(layout.Name + ";");
                            }
                            ksResult.KsAnswerTxt = allName.ToString();
                            return ksResult;
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterPictureExists)
                        {
                            // Only the design's master shapes are inspected, and only embedded or
                            // linked pictures count; picture placeholders do not, unlike
                            // MasterPictureExist. The return after the chain delivers the answer.
                            ksResult.KsAnswerTxt = "false";
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objPres.Designs[i].SlideMaster.Shapes)
                            {
                                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                {
                                    ksResult.KsAnswerTxt = "true";
                                    break;
                                }
                            }
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MasterPicTransparent)//母版图片透明
                        {
                            // TransparencyColor of each picture on the design's master is appended
                            // with a trailing '|', so two pictures give two values each followed
                            // by '|'. With no picture, the answer text is left as it was and
                            // ErrInfo names the Define1 design.
                            int pic = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in objPres.Designs[i].SlideMaster.Shapes)
                            {
                                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                {
                                    ksResult.KsAnswerTxt += shape.PictureFormat.TransparencyColor.ToString() + "|";
                                    pic++;
                                }
                            }
                            if(pic==0)
                            {
                                ksResult.ErrInfo = string.Format("母版'{0}'中无图片。", Define1);
                            }
                        }
                        else
                        {
                            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistsByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutBackPictureExistsByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsHideBgGraphicsByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureExists
                                || pptEnum == PptSlideMasterEffectEnum.PicIsBackInMasterCustomLayout
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparent
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDirectionByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimTriggerTypeByDesignName
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparency
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFillType
                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAttri)//母版--版式
                            {
                                //--模版名字，在Define1中
                                //--定向版式名字，在Define2中

                                //处理该模版中自定义版式 name属性
                                foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.Designs[i].SlideMaster.CustomLayouts)
                                {
                                    // Define2 must equal the layout name apart from letter case;
                                    // the first equal layout handles the key and the block ends
                                    // with a return.
                                    if (this.Define2.Equals(customLayout.Name,StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistsByDesignName)//版式 IsExists true/false
                                        {
                                            ksResult.KsAnswerTxt = "true";
                                        }
                                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureExists)
                                        {
                                            // Starts at "false" and flips to "true" at the first
                                            // embedded or linked picture among the matched
                                            // layout's shapes.
                                            ksResult.KsAnswerTxt = "false";
                                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                            {
                                                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                                {
                                                    ksResult.KsAnswerTxt = "true";
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFillType)
                                            {
                                                // With Define3 empty, every shape's fill type is
                                                // listed with ';' after each. With Define3 set, the
                                                // first shape whose text contains it answers with
                                                // its fill type alone; if none does, the builder
                                                // stays empty and the answer is an empty string.
                                                StringBuilder shapeFill = new StringBuilder();
                                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                                {
                                                    if (string.IsNullOrEmpty(this.Define3))
                                                    {
                                                        shapeFill.Append(shape.Fill.Type.ToString() + ";");
                                                    }
                                                    else
                                                    {
                                                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
                                                            && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue
                                                            && shape.TextFrame.TextRange.Text.Contains(this.Define3))
                                                        {
                                                            ksResult.KsAnswerTxt = shape.Fill.Type.ToString();
                                                            return ksResult;
                                                        }
                                                    }
                                                }
                                                ksResult.KsAnswerTxt = shapeFill.ToString();
                                                return ksResult;
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAttri)
                                            {
                                                // Only shapes whose text contains Define3 are
                                                // considered and the first one gives its Rotation;
                                                // an empty Define3, or no shape with that text,
                                                // leads to ErrInfo.
                                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                                {
                                                    if (!string.IsNullOrEmpty(Define3))
                                                    {
                                                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
                                                        && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue
                                                        && shape.TextFrame.TextRange.Text.Contains(this.Define3))
                                                        {
                                                            ksResult.KsAnswerTxt = shape.Rotation.ToString();
                                                            return ksResult;
                                                        }
                                                    }
                                                }
                                                ksResult.ErrInfo = "为根据条件未找到模板中相关属性!";
                                                return ksResult;
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.PicIsBackInMasterCustomLayout)
                                            {
                                                //母版中是否有背景图片
                                                ksResult.KsAnswerTxt = "false";
                                                // A picture counts as background only at
                                                // ZOrderPosition 1, the rearmost position on the
                                                // layout; a picture stacked above any other shape
                                                // gives "false".
                                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                                {
                                                    //图片只有两种类型，即插入的图片和插入图片占位符
                                                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                                    {
                                                        if (shape.ZOrderPosition == 1)
                                                        {
                                                            ksResult.KsAnswerTxt = "true";
                                                            break;
                                                        }
                                                    }
                                                } 
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparent)
                                            {
                                                // Same accumulation as for the master's pictures,
                                                // restricted to the matched layout; with no picture,
                                                // ErrInfo names both the Define1 design and the
                                                // Define2 layout.
                                                int pic = 0;
                                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                                {
                                                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                                                    {
                                                        ksResult.KsAnswerTxt += shape.PictureFormat.TransparencyColor.ToString() + "|";
                                                        pic++;
                                                    }
                                                }
                                                if (pic == 0)
                                                {
                                                    ksResult.ErrInfo = string.Format("母版'{0}-{1}'中无图片。", Define1, Define2);
                                                }
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparency)
                                            {
                                                // Background fill transparency, from 0.0 for opaque
                                                // to 1.0 for clear, formatted by double.ToString in
                                                // the current culture.
                                                ksResult.KsAnswerTxt = customLayout.Background.Fill.Transparency.ToString();
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutBackPictureExistsByDesignName)
                                            {
                                                // Only a picture fill answers "true"; solid,
                                                // gradient, pattern and texture backgrounds all give
                                                // "false".
                                                if (customLayout.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillPicture)
                                                {
                                                    ksResult.KsAnswerTxt = "true";
                                                }
                                                else
                                                {
                                                    ksResult.KsAnswerTxt = "false";
                                                }
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsHideBgGraphicsByDesignName)
                                            {
                                                // The master-graphics flag is reported only when the
                                                // layout background is a picture fill;
                                                // DisplayMasterShapes msoTrue gives "true", any
                                                // other state "false", and a non-picture background
                                                // gives ErrInfo instead.
                                                if (customLayout.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillPicture)
                                                {
                                                    ksResult.KsAnswerTxt = customLayout.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                                }
                                                else
                                                {
                                                    ksResult.ErrInfo = "找到的模版幻灯片背景不是图片";
                                                }
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName
                                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDirectionByDesignName
                                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName
                                                || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimTriggerTypeByDesignName)
                                            {
                                                // Define3 selects the 1-based effect in the layout's
                                                // main animation sequence: with 3 effects, Define3
                                                // "4" gives ErrInfo and "2" reads the second effect.
                                                // A non-numeric Define3 makes Convert.ToInt32 throw.
                                                int effectCount = customLayout.TimeLine.MainSequence.Count;
                                                int index = Convert.ToInt32(this.Define3);
                                                if (effectCount < index)
                                                {
                                                    ksResult.ErrInfo = "动画个数小于指定的参数！";
                                                    return ksResult;
                                                }
                                                else
                                                {
                                                    // The one effect object serves all four animation
                                                    // keys: EffectType, EffectParameters.Direction,
                                                    // Timing.Duration in seconds or Timing.TriggerType,
                                                    // each as its name or number text.
                                                    Microsoft.Office.Interop.PowerPoint.Effect effectObj = customLayout.TimeLine.MainSequence[index];
                                                    if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName)
                                                    {
                                                        ksResult.KsAnswerTxt = effectObj.EffectType.ToString();
                                                    }
                                                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDirectionByDesignName)
                                                    {
                                                        ksResult.KsAnswerTxt = effectObj.EffectParameters.Direction.ToString();
                                                    }
                                                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName)
                                                    {
                                                        ksResult.KsAnswerTxt = effectObj.Timing.Duration.ToString();
                                                    }
                                                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimTriggerTypeByDesignName)
                                                    {
                                                        ksResult.KsAnswerTxt = effectObj.Timing.TriggerType.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        // Every key handled inside a matched layout returns here,
                                        // including the ones that only set ErrInfo.
                                        return ksResult;
                                    }
                                }
                                // No layout name equalled Define2, so the answer is "false" for
                                // every key in this group, not only the existence check, and
                                // control reaches the return after the chain.
                                ksResult.KsAnswerTxt = "false";
                                ksResult.KsAnswerDescription = "根据指定名称未找到模版幻灯片";
                            }
                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAttr)
                            {
                                // The helper fills errInfo only when a requested slide is missing,
                                // so an empty or whitespace message leaves ErrInfo untouched.
                                string errInfo = "";
                                ksResult.KsAnswerTxt = GetSlideMasterCustomLayoutAttr(objPres, i, ref errInfo);
                                if (!string.IsNullOrWhiteSpace(errInfo))
                                {
                                    ksResult.ErrInfo = errInfo;
                                }
                            }
                        }
                        return ksResult;
                    }
                }
                //未找到指定母版
                ksResult.ErrInfo = "未找到指定的母版版式！";
                // Reached only when no design name contains Define1, spaces ignored.
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.PresMasterDesignNames)
            {
                // AppendLine after each name plus ';' gives one design per line, each ending in
                // ';' and a line break.
                StringBuilder designName = new StringBuilder();
                foreach(Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    designName.AppendLine(design.Name+";");
                }
                ksResult.KsAnswerTxt = designName.ToString();
                return ksResult;
            }
            else if(pptEnum == PptSlideMasterEffectEnum.PresMasterDesignNameByIndex)
            {
                // ShapeNum is the 1-based design position; a value outside 1 to the design count
                // sets only ErrInfo, and the branch falls through to the final return.
                int i = 0;
                foreach(Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    i++;
                    if(i==ShapeNum)
                    {
                        ksResult.KsAnswerTxt = design.Name;
                        return ksResult;
                    }
                }
                ksResult.ErrInfo = "未找到指定的母版！";

            }
            else if(pptEnum==PptSlideMasterEffectEnum.PicIsBackInMaster)
            {
                // Only the master of the ShapeNum-th design is examined. An embedded or linked
                // picture counts only at ZOrderPosition 1; any other arrangement, or an
                // out-of-range ShapeNum, gives "false".
                int i = 0;
                foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    i++;
                    if (i == ShapeNum)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                            {
                                if (shape.ZOrderPosition == 1)
                                {
                                    ksResult.KsAnswerTxt = "true";
                                    return ksResult;
                                }
                            }
                        }
                        break;
                    }
                }
                ksResult.KsAnswerTxt = "false";
                return ksResult;
            }
            else if ((pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_HyperLinkByIndex) ||
                (pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_FollowHyperLinkByIndex))
            {
                // The foreach only counts designs to reach position ShapeNum; the theme is then
                // fetched again by index from objPres.Designs, and the answer is the RGB integer
                // of the hyperlink or followed-hyperlink slot.
                int i = 0;
                foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    i++;
                    if (i == ShapeNum)
                    {
                        MSOffice.ThemeColorScheme tcs = objPres.Designs[i].SlideMaster.Theme.ThemeColorScheme;
                        if (pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_HyperLinkByIndex)
                        {
                            ksResult.KsAnswerTxt = tcs.Colors(MSOffice.MsoThemeColorSchemeIndex.msoThemeHyperlink).RGB.ToString();
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_FollowHyperLinkByIndex)
                        {
                            ksResult.KsAnswerTxt = tcs.Colors(MSOffice.MsoThemeColorSchemeIndex.msoThemeFollowedHyperlink).RGB.ToString();
                        }
                        return ksResult;
                    }
                }
                ksResult.ErrInfo = "未找到指定的主题！";
            }
            else if(pptEnum==PptSlideMasterEffectEnum.SlideMasterTitleArtStyle||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterTitleFontName||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterTitleFontNameFarEast||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontBold ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterWordArtFormat||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterFontColor||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterFontLineForeColor||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterFontLineForeDashStyle||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterFontLineForeWeight)
            {
                // Within the ShapeNum-th design's master, every shape whose text contains Define1
                // is visited, so when several shapes match, the last one's value wins. The break
                // then stops the design loop and the final return delivers the answer; no match
                // leaves the answer unset.
                int i = 0;
                foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    i++;
                    if (i == ShapeNum)
                    {
                        foreach(Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                        {
                            if ( shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
                                && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue
                                && shape.TextFrame.TextRange.Text.Contains(this.Define1)
                               )
                            {
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleArtStyle)
                                {
                                    ksResult.KsAnswerTxt = shape.TextEffect.PresetTextEffect.ToString();
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterWordArtFormat)
                                {
                                    // WordArtFormat is read through TextFrame2 and reported as its
                                    // enum name.
                                    ksResult.KsAnswerTxt = shape.TextFrame2.WordArtFormat.ToString();
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterFontLineForeColor)
                                {
                                    // For SlideMasterFontLineForeColor the matching shape is
                                    // skipped without writing anything.
                                    continue;
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontName)
                                {
                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.Font.Name;
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontNameFarEast)
                                {
                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.Font.NameFarEast;
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontBold)
                                {
                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.Font.Bold == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterFontColor)
                                {
                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                                }
                            }
                        }
                        break;
                    }
                }
            }
            //------------获取master属性-----
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsPicBackGrd || 
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistByName ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureLeft ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutTitleWidth ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeWidthByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeHeightByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeLeftByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeTopByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignTopByType ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFontColor ||
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletType || 
                     pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletStyle)
            {
                // ShapeNum selects the design by 1-based position, and its layouts are tried in
                // order if their name contains Define1, case-sensitive. A layout that yields no
                // answer, such as one without a picture background for
                // SlideMasterCustomLayoutIsPicBackGrd, lets the search go on to the next layout,
                // and ErrInfo is set only after all are tried.
                int num = objPres.Designs.Count;
                for (int i = 1; i <= num; i++)
                {
                    if (i == ShapeNum)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.Designs[i].SlideMaster.CustomLayouts)//幻灯片版式
                        {
                            if (customLayout.Name.Contains(this.Define1))
                            {
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsPicBackGrd && customLayout.Background.Fill.Type==Microsoft.Office.Core.MsoFillType.msoFillPicture)
                                {
                                    ksResult.KsAnswerTxt = "true";
                                    return ksResult;
                                }
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistByName)
                                {
                                    ksResult.KsAnswerTxt = "true";
                                    return ksResult;
                                }
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutTitleWidth)
                                {
                                    // The title width goes through MsOfficeConvert.PToCm; a layout
                                    // without a title placeholder returns ErrInfo at once, so
                                    // later layouts with the same name part are not tried.
                                    if (customLayout.Shapes.HasTitle == Microsoft.Office.Core.MsoTriState.msoTrue)
                                    {
                                        ksResult.KsAnswerTxt=(MsOfficeConvert.PToCm(customLayout.Shapes.Title.Width).ToString());
                                    }
                                    else
                                    {
                                        ksResult.ErrInfo="没有设置标题";
                                    }
                                    return ksResult;
                                }
                                //根据类型Define2参数（即占位符类型）和Count（第几个shape类型）,获取幻灯片母版中指定的元素
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeWidthByType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeHeightByType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeLeftByType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeTopByType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFontColor || 
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletStyle)
                                {
                                    int slideShapeNum = customLayout.Shapes.Count;
                                    MSPowerPoint.PpPlaceholderType pptType = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;
                                    // Define2 names a PpPlaceholderType member, matched ignoring
                                    // case, such as "ppPlaceholderBody"; an unknown name makes
                                    // Enum.Parse throw. With Define2 empty, the type stays
                                    // ppPlaceholderMixed.
                                    if (!string.IsNullOrEmpty(this.Define2))
                                    {
                                        pptType = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define2, true);
                                    }

                                    // Placeholders of that type are counted in shape order and the
                                    // Count-th answers: for Define2 "ppPlaceholderBody" and Count
                                    // 2, the second body placeholder is used. With fewer than
                                    // Count such placeholders, the method returns with no answer
                                    // set.
                                    int num3 = 0;
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                    {
                                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType)
                                        {
                                            num3++;
                                            if (num3 == this.Count)
                                            {
                                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeWidthByType)
                                                {
                                                    // Size and position values pass through
                                                    // MsOfficeConvert.PToCm; the font colour is the RGB
                                                    // integer, and the bullet type and style are enum
                                                    // names.
                                                    ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Width).ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeHeightByType)
                                                {
                                                    ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Height).ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeLeftByType)
                                                {
                                                    ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Left).ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeTopByType)
                                                {
                                                    ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Top).ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFontColor)
                                                {
                                                    ksResult.KsAnswerTxt =shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletType)
                                                {
                                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.ParagraphFormat.Bullet.Type.ToString();
                                                }
                                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletStyle)
                                                {
                                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.ParagraphFormat.Bullet.Style.ToString();
                                                }
                                                return ksResult;
                                            }
                                        }
                                    }
                                    return ksResult;
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignTopByType)
                                {
                                    //以类型为Define2对齐Define3类型
                                    MSPowerPoint.PpPlaceholderType pptType = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;
                                    if (!string.IsNullOrEmpty(this.Define2))
                                    {
                                        pptType = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define2, true);
                                    }
                                    // Two placeholders are compared: the Count-th of type Define2
                                    // and the Define4-th of type Define3, and num4 reaches 2 only
                                    // when both are found. Because the test is if/else-if, a shape
                                    // of type Define2 is never counted as Define3, so when both
                                    // name the same type the second shape is never found and
                                    // ErrInfo results.
                                    MSPowerPoint.PpPlaceholderType pptType2 = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;
                                    if (!string.IsNullOrEmpty(this.Define3))
                                    {
                                        pptType2 = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define3, true);
                                    }
                                    int shapeIndex1 = 0;
                                    int shapeIndex2 = 0;

                                    double shapeValue1 = 0;
                                    double shapeValue2 = 0;
                                    int  num4 = 0;
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                    {
                                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType)
                                        {
                                            shapeIndex1++;
                                            if (shapeIndex1 == this.Count)
                                            {
                                                num4++;
                                                // GetShapePropValue returns Left for the align-left
                                                // key and Top for the align-top key, both in points.
                                                shapeValue1 = GetShapePropValue(shape, pptEnum);
                                            }
                                        }
                                        else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType2)
                                        {
                                            shapeIndex2++;
                                            // Define4 is converted on every shape of type Define3,
                                            // so non-numeric text throws as soon as such a shape
                                            // is met.
                                            if (shapeIndex2 == Convert.ToInt32(this.Define4))
                                            {
                                                num4++;
                                                shapeValue2 = GetShapePropValue(shape, pptEnum);
                                            }
                                        }
                                    }
                                    if (num4 == 2)
                                    {
                                        // Both values go through ToString before
                                        // StringUtils.IsEqualOfNumberic, so the comparison is made
                                        // on their text forms.
                                        ksResult.KsAnswerTxt = StringUtils.IsEqualOfNumberic(shapeValue1.ToString(), shapeValue2.ToString())?"true":"false";
                                    }
                                    else
                                    {
                                        ksResult.ErrInfo = "根据参数未找到要比较的对象shape";
                                    }
                                    return ksResult;
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture ||
                                    pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureLeft)
                                {
                                    //图片只有两种类型，即插入的图片和插入图片占位符
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                    {
                                        // Any picture, linked picture or picture-filled
                                        // placeholder in the first matching layout answers, with
                                        // the left key giving PToCm of Left. If that layout has
                                        // none, ErrInfo is set at once and later layouts are not
                                        // searched.
                                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                            shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture ||
                                            ((shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder) &&
                                            ((shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture) ||
                                            (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture))))
                                        {
                                            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture)
                                            {
                                                ksResult.KsAnswerTxt = "true";
                                            }
                                            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureLeft)
                                            {
                                                ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(shape.Left).ToString();
                                            }
                                            return ksResult;
                                        }
                                    }
                                    ksResult.ErrInfo = "按照条件未找到图片！";
                                    return ksResult;
                                }
                            }
                        }
                    }
                }
                // Reached when ShapeNum is out of range or no layout in that design satisfied the
                // key.
                ksResult.ErrInfo = "未找到指定的母版自定义版式";
                return ksResult;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.FindAllSlideMasterCustomLayoutName)
            {
                int num = objPres.Designs.Count;
                // This key returns a KsAnswerOfStringList instead of ksResult. ShapeNum -1 gathers
                // layout names from every design in order; otherwise only the ShapeNum-th design
                // is read, and an out-of-range value yields an empty list.
                KsAnswerOfStringList ksAnList = new KsAnswerOfStringList();
                List<string> lstResult = new List<string>();
                if (this.ShapeNum == -1)
                {
                    for (int i = 1; i <= num; i++)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.Designs[i].SlideMaster.CustomLayouts)//幻灯片版式
                        {
                            lstResult.Add(customLayout.Name);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= num; i++)
                    {
                        if (i == ShapeNum)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.Designs[i].SlideMaster.CustomLayouts)//幻灯片版式
                            {
                                lstResult.Add(customLayout.Name);
                            }
                        }
                    }
                }
                ksAnList.LstResult = lstResult;
                return ksAnList;
            }
            else if(pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeHoriCenterByType||
                pptEnum==PptSlideMasterEffectEnum.SlideMasterShapeTextAlignByType)
            {
                int pageNo = 0;
                MSPowerPoint.PpPlaceholderType pptType = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;
                // Define1 names the placeholder type, ignoring case, and the first placeholder of
                // that type on the ShapeNum-th design's master is used.
                if (!string.IsNullOrEmpty(this.Define1))
                {
                    pptType = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define1, true);
                }
                foreach(Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    pageNo++;
                    if(pageNo==ShapeNum)
                    {
                        foreach(Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType)
                            {
                                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeHoriCenterByType)
                                {
                                    float w = objPres.PageSetup.SlideWidth;
                                    float h = objPres.PageSetup.SlideHeight;

                                    // Centred means Left equals half the slide width minus half
                                    // the shape width: a 960-point slide and a 400-point shape
                                    // give 480 - 200 = 280. Both numbers are compared as text, and
                                    // the description records the actual and expected Left.
                                    ksResult.KsAnswerTxt = StringUtils.IsEqualOfNumberic(shape.Left.ToString(), (w / 2d - shape.Width / 2d).ToString()) ? "true" : "false";
                                    ksResult.KsAnswerDescription = "Shape左边距：" + shape.Left.ToString() + "; 左边距应该：" + ((w / 2d - shape.Width / 2d).ToString());
                                }
                                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeTextAlignByType)
                                {
                                    ksResult.KsAnswerTxt = shape.TextFrame.TextRange.ParagraphFormat.Alignment.ToString();
                                }
                                return ksResult;
                            }
                        }
                        // The ShapeNum-th design was found but has no placeholder of that type; an
                        // out-of-range ShapeNum instead reaches the final return with nothing
                        // written by this branch.
                        ksResult.ErrInfo = "未找到指定的shape";
                        return ksResult;
                    }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeAttr)
            {
                int pageNo = 0;
                MSPowerPoint.PpPlaceholderType pptType = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;
                if (!string.IsNullOrEmpty(this.Define1))
                {
                    pptType = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define1, true);
                }
                foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    pageNo++;
                    // && binds tighter than ||, so a design qualifies either by position ShapeNum
                    // or, when ShapeNum is -1, by a name containing Define2; the first qualifying
                    // design ends the search either way.
                    if (pageNo == ShapeNum || ShapeNum==-1 && design.Name.Contains(this.Define2))
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType)
                            {
                                //------递增方式
                                if (this.Define3.Contains("文本框自动调整"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextFrame.AutoSize.ToString() + "|";
                                }
                                if (this.Define3.Contains("NameFarEast字体"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextFrame.TextRange.Font.NameFarEast.ToString() + "|";
                                }
                                // "NameFarEast字体" does not contain "Name字体", so asking for the
                                // far-east font alone does not also add the Latin font name.
                                if (this.Define3.Contains("Name字体"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextFrame.TextRange.Font.Name.ToString() + "|";
                                }
                                if (this.Define3.Contains("字号"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextFrame.TextRange.Font.Size.ToString() + "|";
                                }
                                if (this.Define3.Contains("字体颜色"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextFrame.TextRange.Font.Color.RGB.ToString() + "|";
                                }
                                if (this.Define3.Contains("对齐方式"))
                                {
                                    ksResult.KsAnswerTxt += shape.TextEffect.Alignment.ToString() + "|";
                                }
                                // The trailing separator is trimmed, so "Arial|24|" becomes
                                // "Arial|24", and Define3 is echoed as the description.
                                ksResult.KsAnswerTxt = ksResult.KsAnswerTxt.Trim('|');
                                ksResult.KsAnswerDescription = this.Define3;
                                return ksResult;
                            }
                        }
                        ksResult.ErrInfo = "未找到指定的shape";
                        return ksResult;
                    }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeByFindAttr)
            {
                int pageNo = 0;
                MSPowerPoint.PpPlaceholderType pptType = MSPowerPoint.PpPlaceholderType.ppPlaceholderMixed;

                if (!string.IsNullOrEmpty(this.Define1))
                {
                    pptType = (Microsoft.Office.Interop.PowerPoint.PpPlaceholderType)Enum.Parse(typeof(MSPowerPoint.PpPlaceholderType), this.Define1, true);
                }

                foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
                {
                    pageNo++;
                    if (pageNo == ShapeNum || ShapeNum == -1 && design.Name.Contains(this.Define2))
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                        {
                            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == pptType)
                            {
                                StringBuilder result = new StringBuilder();
                                // Each requested property is read from the first occurrence of
                                // Define3 in the placeholder text, found by TextRange.Find from
                                // position 0 without case matching or whole-word matching. Values
                                // are appended with '|' after each and the trailing separator is
                                // kept, unlike SlideMasterShapeAttr.
                                if (this.Define4.Contains("FontNameFarEast"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).Font.NameFarEast.ToString() + "|");
                                }
                                // Removing "FontNameFarEast" first keeps that keyword from also
                                // matching "FontName": Define4 "FontNameFarEast" adds only the
                                // far-east name, while "FontNameFarEast,FontName" adds both.
                                if (this.Define4.Replace("FontNameFarEast", "").Contains("FontName"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).Font.Name.ToString() + "|");
                                }
                                if (this.Define4.Contains("FontSize"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).Font.Size.ToString() + "|");
                                }
                                if (this.Define4.Contains("FontColorRGB"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).Font.Color.RGB.ToString() + "|");
                                }
                                if (this.Define4.Contains("BulletType"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).ParagraphFormat.Bullet.Type.ToString() + "|");
                                }
                                if (this.Define4.Contains("BulletStyle"))
                                {
                                    result.Append(shape.TextFrame.TextRange.Find(this.Define3, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).ParagraphFormat.Bullet.Style.ToString() + "|");
                                }
                                ksResult.KsAnswerTxt = result.ToString();
                                    return ksResult;
                            }
                        }
                        ksResult.ErrInfo = "未找到指定的shape";
                        return ksResult;
                    }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeByTypeAttr)
            {
                // GetSildeMstByShapeType builds and returns its own answer object, so ksResult is
                // not used for this key.
                return GetSildeMstByShapeType(objPres);
            }
            else if(pptEnum==PptSlideMasterEffectEnum.MstChkDontShowOnTitleSlideByMstName ||
                pptEnum==PptSlideMasterEffectEnum.MstChkSlideNumberByMstName||
                pptEnum==PptSlideMasterEffectEnum.MstChkFooterByMstName||
                pptEnum == PptSlideMasterEffectEnum.MstFooterTextByMstName ||
                pptEnum==PptSlideMasterEffectEnum.MstChkDateAndTimeVisibleByMstName ||
                pptEnum==PptSlideMasterEffectEnum.MstDateAndTimeFormatByMstName ||
                pptEnum==PptSlideMasterEffectEnum.MstChkDateAndTimeUseFormatByMstName ||
                pptEnum==PptSlideMasterEffectEnum.MstDateAndTimeTextByMstName)
            {
                // Design names are matched against Define1 in the same way as the custom-layout
                // keys, spaces removed and case-sensitive; the first matching design's master
                // answers and later designs are ignored.
                int dsgNum = objPres.Designs.Count;

                for (int index = 1; index <= dsgNum; index++)
                {
                    string mstName = objPres.Designs[index].Name.Replace(" ", "");

                    if (mstName.Contains(this.Define1.Replace(" ", "")))
                    {
                        MSPowerPoint.Master master = objPres.Designs[index].SlideMaster;
                        if (pptEnum == PptSlideMasterEffectEnum.MstChkDontShowOnTitleSlideByMstName)
                        {
                            // DisplayOnTitleSlide is reported as read, "true" only for msoTrue.
                            ksResult.KsAnswerTxt = master.HeadersFooters.DisplayOnTitleSlide == MSOffice.MsoTriState.msoTrue  ? "true" : "false";                        
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstChkSlideNumberByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.SlideNumber.Visible == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstChkFooterByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.Footer.Visible == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstFooterTextByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.Footer.Text;
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstChkDateAndTimeVisibleByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.DateAndTime.Visible == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstDateAndTimeFormatByMstName)
                        {
                            // Format.ToString gives the PpDateTimeFormat member name.
                            ksResult.KsAnswerTxt = master.HeadersFooters.DateAndTime.Format.ToString();
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstChkDateAndTimeUseFormatByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.DateAndTime.UseFormat==Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (pptEnum == PptSlideMasterEffectEnum.MstDateAndTimeTextByMstName)
                        {
                            ksResult.KsAnswerTxt = master.HeadersFooters.DateAndTime.Text;
                        }
                        return ksResult;
                    }
                }
                ksResult.ErrInfo = "未找到指定名称的母版名";
                return ksResult;
            }
            else if(pptEnum==PptSlideMasterEffectEnum.DeleteUnUsedMaster)
            {
                //首先获取所有使用的SlideMaster及其版式
                int num = objPres.Slides.Count;
                // Maps each design used by at least one slide to the distinct CustomLayout.Index
                // values of its slides; designs no slide uses get no entry.
                Dictionary<MSPowerPoint.Design, List<int>> dicMasterUsed = new Dictionary<MSPowerPoint.Design,List<int>>();
                List<string> result = new List<string>();
                for (int i = 1; i <= num; i++)
                {
                    if (!dicMasterUsed.ContainsKey(objPres.Slides[i].Design))
                    {
                        dicMasterUsed.Add(objPres.Slides[i].Design, new List<int>());
                    }

                    if (!dicMasterUsed[objPres.Slides[i].Design].Contains(objPres.Slides[i].CustomLayout.Index))
                    {
                        dicMasterUsed[objPres.Slides[i].Design].Add(objPres.Slides[i].CustomLayout.Index);
                    }
                }

                
                //逐个判断每个模板的版式是否都被使用
                int numDesign = objPres.Designs.Count;
                ksResult.KsAnswerTxt = result.Count.ToString();
                bool result1 = true;
                // A design passes only if its slides use as many distinct layouts as its master
                // has. With layouts 1 to 4 and slides on layouts 1, 2, 2 and 4, the set {1, 2, 4}
                // has 3 entries against 4, so result1 becomes false and the loop stops there; a
                // design no slide uses fails at once.
                for (int i = 1; i <= numDesign; i++)
                {
                    if (dicMasterUsed.Keys.Contains(objPres.Designs[i]))
                    {
                        result1 = dicMasterUsed[objPres.Designs[i]].Count == objPres.Designs[i].SlideMaster.CustomLayouts.Count;
                    }
                    else
                    {
                        result1 = false;
                    }
                    if (!result1)
                        break;
                }
                // bool.ToString gives "True" or "False" with a capital letter, unlike the
                // lower-case text the other keys return; with no designs the loop never runs and
                // the answer stays "True".
                ksResult.KsAnswerTxt = result1.ToString();
                ksResult.KsAnswerDescription = "删除未被使用的母版版式";
            }

            // Branches that do not return themselves end here: the title and font keys,
            // DeleteUnUsedMaster, and unmatched PictureFormat_ColorType,
            // PresMasterDesignNameByIndex, theme-colour and placeholder lookups.
            return ksResult;
        }

        /// <summary>
        /// 获取到文档中占位符属性
        /// </summary>
        /// <param name="objPres"></param>
        /// <returns></returns>
        private KsAnswerOfString GetSildeMstByShapeType(MSPowerPoint._Presentation objPres)
        {
            // Answers with the Name, Left or Top of a picture on the master of the design chosen
            // by ShapeNum, or by a name containing Define2 when ShapeNum is -1. A shape qualifies
            // if it is an embedded picture or a picture placeholder, and the first one returns
            // even when Define3 names none of the three properties. A qualifying design without
            // pictures lets the search move on to the next one.
            KsAnswerOfString ksResult = new KsAnswerOfString();
            int i = 0;
            MSOffice.MsoShapeType shapeType = MSOffice.MsoShapeType.msoPlaceholder;
            if (!string.IsNullOrEmpty(this.Define1))
            {
                // An unrecognised Define1 makes Enum.Parse throw here, before any design is read.
                shapeType = (Microsoft.Office.Core.MsoShapeType)Enum.Parse(typeof(MSOffice.MsoShapeType), this.Define1, true);
            }
            foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
            {
                i++;
                if (i == ShapeNum || ShapeNum == -1 && design.Name.Contains(this.Define2))
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                    {
                        if (shape.Type == MSOffice.MsoShapeType.msoPicture || (shape.Type == MSOffice.MsoShapeType.msoPlaceholder && shape.PlaceholderFormat.Type == Microsoft.Office.Interop.PowerPoint.PpPlaceholderType.ppPlaceholderPicture))
                        {
                            // Define3 is compared with "Name", "Left" and "Top" ignoring case;
                            // Left and Top are the raw point values, not passed through
                            // MsOfficeConvert.PToCm.
                            if ("Name".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                            {
                                ksResult.KsAnswerTxt = shape.Name;
                            }
                            else if ("Left".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                            {
                                ksResult.KsAnswerTxt = shape.Left + "";
                            }
                            else if ("Top".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                            {
                                ksResult.KsAnswerTxt = shape.Top + "";
                            }
                            return ksResult;
                        }
                    }
                }
            }
            ksResult.ErrInfo = "未找到指定的shape";
            return ksResult;
        }

        //寻找是否有水印
        private string GetWatermarkText(MSPowerPoint._Presentation objPres, string findText)
        {
            // Returns "true" or "false" as text. With ShapeNum -1, every custom layout of
            // objPres.SlideMaster is checked and the first hit returns "true"; otherwise only the
            // ShapeNum-th layout is checked, and a ShapeNum above the layout count answers "false"
            // without reading any layout.
            string resultTxt = "false";
            StringBuilder watermarkText = new StringBuilder();

            if (ShapeNum == -1)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.SlideMaster.CustomLayouts)
                {
                    resultTxt = IsExistClShapeText(customLayout, findText);
                    // A "false" from one layout does not stop the loop; only a hit ends it early.
                    if ("true".Equals(resultTxt))
                    {
                        return "true";
                    }
                }
            }
            else
            {
                int customLayoutCount = objPres.SlideMaster.CustomLayouts.Count;
                if (customLayoutCount < ShapeNum)
                {
                    return resultTxt;
                }
                else
                {
                    Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout = objPres.SlideMaster.CustomLayouts[ShapeNum];
                    resultTxt = IsExistClShapeText(customLayout, findText);
                    return resultTxt;
                }
            }
            return resultTxt;
        }

        /// <summary>
        /// 根据条件定位到不同属性：默认为第三个参数
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="pptEnum">查找对象，即shape类型</param>
        /// <returns></returns>
        private double GetShapePropValue(MSPowerPoint.Shape shape, PptSlideMasterEffectEnum pptEnum)
        {
            // Maps each of the two align keys to the coordinate it compares, in points; any other
            // key gives -99, which the align branch never receives because it passes only those
            // two keys.
            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType)
            {
                return shape.Left;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignTopByType)
            {
                return shape.Top;
            }
            return -99;
        }

        /// <summary>
        /// 是否有特定字符
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="findText"></param>
        /// <returns></returns>
        private string IsExistClShapeText(MSPowerPoint.CustomLayout cl, string findText)
        {
            // Only shapes with a text frame that holds text are read. The containment test is
            // string.Contains, which is ordinal and case-sensitive, so "Draft" does not match
            // "DRAFT".
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in cl.Shapes)
            {
                if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        string resultTxt = shape.TextFrame.TextRange.Text;

                        if (resultTxt.Contains(findText))
                        {
                            return "true";
                        }
                    }
                }
            }
            return "false";
        }

        /// <summary>
        /// 获取模板设置中的shape属性值 
        /// 模板中必须根据自定义模板中文本来查找,不然会查找默认的映射的空位符
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="ksResult"></param>
        private void GetMasterShapeTextAttri(MSPowerPoint._Presentation objPres, KsAnswerOfString ksResult)
        {
            // Design names must equal Define1 exactly, case included, unlike the space-stripped
            // Contains match used elsewhere. The first master shape whose text contains Define2
            // ends the search: Define3 "Rotation" writes its rotation, "IsExists" writes "true",
            // and any other Define3 returns with nothing written. Only when nothing matches are
            // "false" and a description set.
            foreach (Microsoft.Office.Interop.PowerPoint.Design design in objPres.Designs)
            {
                if (design.Name.Equals(this.Define1))
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in design.SlideMaster.Shapes)
                    {
                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
                            && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            string text = shape.TextFrame.TextRange.Text;
                            if (text.Contains(this.Define2))
                            {
                                if ("Rotation".Equals(this.Define3))
                                {
                                    ksResult.KsAnswerTxt = shape.Rotation + "";
                                }
                                else if ("IsExists".Equals(this.Define3))
                                {
                                    ksResult.KsAnswerTxt = "true";
                                }
                                return;
                            }
                        }
                    }
                }
            }
            ksResult.KsAnswerTxt = "false";
            ksResult.KsAnswerDescription = "为找到指定参数的属性值(" + this.Define3 + ")!";
        }

        //获取自动水印中的角度
        private string GetWatermarkTextEffectRotation(MSPowerPoint._Presentation objPres, string text)
        {
            // The "0" default is returned when ShapeNum is -1 and no layout text contains the
            // sought text, and also for a valid ShapeNum with no match; a ShapeNum above the
            // layout count returns an empty string instead.
            string resultRotation = "0";

            if (ShapeNum == -1)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in objPres.SlideMaster.CustomLayouts)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                    {
                        //只比较带有文本的shape，不是则跳过
                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                string resultTxt = shape.TextFrame.TextRange.Text;
                                if (resultTxt.Contains(text))
                                {
                                    // Layouts and then shapes are searched in collection order, so
                                    // the first matching shape's rotation is returned.
                                    return shape.Rotation.ToString();
                                }
                            }
                        }
                        else if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                        }
                        else if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                        }
                        else if (shape.HasSmartArt == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                        }
                    }
                }
            }
            else
            {
                int customLayoutCount = objPres.SlideMaster.CustomLayouts.Count;
                if (customLayoutCount < ShapeNum)
                {
                    return string.Empty;
                }
                else
                {
                    Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout = objPres.SlideMaster.CustomLayouts[ShapeNum];

                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                    {
                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                string resultTxt = shape.TextFrame.TextRange.Text;
                                if (resultTxt.Contains(text))
                                {
                                    return shape.Rotation.ToString();
                                }
                            }
                        }
                    }
                }
            }
            return resultRotation;
        }

        /// <summary>
        /// 获取设置动画效果列表中的动画属性
        /// </summary>
        /// <param name="effectObj">幻灯片或自定义版式</param>
        /// <returns></returns>
        private string GetEffect(object effectObj)
        {
            // Reads the Count-th effect of the main animation sequence of either a slide or a
            // custom layout; dynamic lets both be passed because each exposes TimeLine. Define4
            // lists the wanted parts by keyword, and each appends "label：value|" in fixed order.
            // Messages about too few effects or an empty Define4 come back as the returned text,
            // not as an error field.
            Microsoft.Office.Interop.PowerPoint.Effect effect = null;
            dynamic timeLineOwner = effectObj;
            int num = timeLineOwner.TimeLine.MainSequence.Count;
            int index = this.Count;
            string animParam = this.Define4;
            string actionInfo = "";
            // With 2 effects and Count 3, the message about too few animations is returned; Count
            // 2 reads the second effect.
            if (num < index)
            {
                actionInfo = "动画个数小于指定的参数！";
            }
            else
            {
                effect = timeLineOwner.TimeLine.MainSequence[index];
                if (string.IsNullOrEmpty(this.Define4))
                {
                    actionInfo = "请设置Define4动画参数：延迟时间";
                }
                else
                {
                    actionInfo += "动画";
                    if (animParam.Contains("效果"))
                    {
                        actionInfo += string.Format("效果：{0}|", effect.EffectType.ToString());
                    }
                    if (animParam.Contains("开始方式"))
                    {
                        actionInfo += string.Format("开始方式：{0}|", effect.Timing.TriggerType.ToString());
                    }
                    if (animParam.Contains("延时时间"))
                    {
                        actionInfo += string.Format("延时时间：{0}秒|", effect.Timing.TriggerDelayTime.ToString());
                    }
                    if (animParam.Contains("持续时间"))
                    {
                        actionInfo += string.Format("持续时间：{0}秒|", effect.Timing.Duration.ToString());
                    }
                }
            }
            return actionInfo;
        }

        /// <summary>
        /// Builds a text description for the design at 1-based slideMasterIndex, steered by
        /// keywords in Define2, Define3 and Define4. Define3 is tested first for a slide-animation
        /// request, then for theme colours; otherwise Define2 chooses between the master's own
        /// shapes and its named custom layouts. errInfo is written only when the requested slide
        /// does not exist.
        /// </summary>
        private string GetSlideMasterCustomLayoutAttr(MSPowerPoint._Presentation objPres,int slideMasterIndex,ref string errInfo)
        {
            //slideMasterIndex 母版
            //------------------动画
            string returntxt = "";
            if (this.Define3.Contains("幻灯片") && this.Define3.Contains("动画"))
            {
                // Removing both keywords leaves the slide number, so Define3 "幻灯片3动画" becomes "3";
                // any other leftover characters make Convert.ToInt32 throw.
                int masterCurrentSlide = Convert.ToInt32(this.Define3.Replace("幻灯片","").Replace("动画",""));
                if (objPres.Slides.Count < masterCurrentSlide)
                {
                    errInfo = string.Format("不存在第{0}张幻灯片不存在，共{1}张！", masterCurrentSlide, objPres.Slides.Count);
                }
                else
                {
                    // The animation is read from that slide of the presentation, not from the
                    // master, with Count and Define4 used as in GetEffect.
                    returntxt = GetEffect(objPres.Slides[masterCurrentSlide]).Trim('|');
                }
            }
            //-------------------主题
            else if (this.Define3.Contains("母版主题"))
            {
                MSOffice.ThemeColorScheme tcs = objPres.Designs[slideMasterIndex].SlideMaster.Theme.ThemeColorScheme;
                // Every MsoThemeColorSchemeIndex member is visited, and "name:RGB|" is appended
                // for each slot of the design's theme colour scheme.
                foreach (int code in Enum.GetValues(typeof(MSOffice.MsoThemeColorSchemeIndex)))
                {
                    string key = Enum.GetName(typeof(MSOffice.MsoThemeColorSchemeIndex), code);
                    returntxt += string.Format("{0}:{1}|", key.ToString(), tcs.Colors((MSOffice.MsoThemeColorSchemeIndex)code).RGB.ToString());
                }
            }
            else
            {
                Microsoft.Office.Interop.PowerPoint.Master  master=objPres.Designs[slideMasterIndex].SlideMaster;
                if (this.Define2.Contains("母版默认版式"))
                {
                    //--按类型
                    if (this.Define3.Contains("按类型"))
                    {
                        // Only master shapes whose MsoShapeType name, such as "msoPicture",
                        // appears in Define3 are measured. Define3 "按类型msoPicture高宽" gives
                        // "高：x.x|宽：y.y;" per picture, each size converted by PToCm and formatted
                        // with one decimal.
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in master.Shapes)
                        {
                            if (this.Define3.Contains(shape.Type.ToString()))
                            {
                                if (this.Define3.Contains("高"))
                                {
                                    returntxt += string.Format("高：{0}|", MsOfficeConvert.PToCm(shape.Height).ToString("0.0"));
                                }
                                if (this.Define3.Contains("宽"))
                                {
                                    returntxt += string.Format("宽：{0};", MsOfficeConvert.PToCm(shape.Width).ToString("0.0"));
                                }
                            }
                        }
                    }
                    //--背景
                    else if (this.Define3.Equals("背景"))
                    {
                        // This is Equals, not Contains, so Define3 must be exactly this word for
                        // the master background fill type to be reported.
                        returntxt += string.Format("母版默认版式-背景：{0};", master.Background.Fill.Type);
                    }
                }
                else
                {
                    // The text starts with Define1 as given, and each layout whose name occurs in
                    // Define2, ignoring case, adds a "name：(...)" group. Define2 can therefore
                    // name several layouts, and a layout name that is part of a longer name in
                    // Define2 also matches.
                    returntxt =string.Format("母版：{0};",Define1);
                    //--其他自定义版式
                    foreach (Microsoft.Office.Interop.PowerPoint.CustomLayout customLayout in master.CustomLayouts)
                    {
                        if (this.Define2.ToUpper().Contains(customLayout.Name.ToUpper()))
                        {
                            returntxt += string.Format("{0}：(", customLayout.Name);
                            //------标题
                            if (this.Define3.Contains("标题"))
                            {
                                // Title font and bold are read only when the layout has a title
                                // placeholder that already holds text; otherwise nothing is added
                                // for them.
                                if (customLayout.Shapes.HasTitle == MSOffice.MsoTriState.msoTrue && customLayout.Shapes.Title.TextFrame.HasText == MSOffice.MsoTriState.msoTrue)
                                {
                                    if (this.Define3.Contains("标题字体"))
                                    {
                                        returntxt += string.Format("标题字体：{0},", customLayout.Shapes.Title.TextFrame.TextRange.Font.Name);
                                    }
                                    if (this.Define3.Contains("标题加粗"))
                                    {
                                        returntxt += string.Format("标题加粗：{0},", customLayout.Shapes.Title.TextFrame.TextRange.Font.Bold);
                                    }
                                }
                            }
                            //------幻灯片版式正文字体
                            if (this.Define3.Contains("正文"))
                            {
                                if (customLayout.Shapes.Count > 0)
                                {
                                    if (this.Define3.Contains("正文字体"))
                                    {
                                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                        {
                                            if (shape.HasTextFrame != MSOffice.MsoTriState.msoTrue)
                                                continue;
                                            // An empty Define4 lists every text shape with its
                                            // name before the font; a non-empty Define4 keeps only
                                            // shapes whose name contains it.
                                            if (Define4 == "")
                                            {
                                                returntxt += string.Format("Define4：{0} 正文字体：{1},", shape.Name.ToString(), shape.TextFrame.TextRange.Font.Name);
                                            }
                                            else if (shape.Name.ToString().Contains(Define4))
                                            {
                                                returntxt += string.Format("正文字体：{0},", shape.TextFrame.TextRange.Font.Name);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.Define3.Contains("黑白模式"))
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                {
                                    // An empty Define4 takes every shape; otherwise Define4,
                                    // upper-cased, must contain the shape's MsoShapeType name
                                    // upper-cased. No separator follows the black-and-white mode,
                                    // so consecutive shapes run together.
                                    if (string.IsNullOrEmpty(Define4) || Define4.ToUpper().Contains(shape.Type.ToString().ToUpper()))
                                    {
                                        returntxt += string.Format("Type：{0}|", shape.Type.ToString());
                                        returntxt += string.Format("黑白模式：{0}", shape.BlackWhiteMode.ToString());
                                    }
                                }
                            }
                            else if (this.Define3.Contains("背景填充"))
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                {
                                    // Define4 filters by placeholder type name, ignoring case, and
                                    // a Define4 containing '#' also writes the placeholder type
                                    // before the fill type.
                                    if (string.IsNullOrEmpty(Define4) || (shape.Type == MSOffice.MsoShapeType.msoPlaceholder && Define4.ToUpper().Contains(shape.PlaceholderFormat.Type.ToString().ToUpper())))
                                    {
                                        if (Define4.Contains("#"))
                                        {
                                            returntxt += string.Format("PlaceholderFormat：{0}|", shape.PlaceholderFormat.Type.ToString());
                                        }
                                        if (this.Define3.Contains("填充类型"))
                                        {
                                            returntxt += string.Format("背景填充类型：{0}|", shape.Fill.Type.ToString());
                                        }
                                    }
                                }
                            }
                            else if (this.Define3.Contains("动画"))
                            {
                                // Only reached when Define3 contains "动画" without "幻灯片", since
                                // that pair is routed to slide animation at the top; the layout's
                                // Count-th effect is described by GetEffect.
                                returntxt += GetEffect((object)customLayout);
                            }
                            else if (Define3.Contains("文本内容格式"))
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in customLayout.Shapes)
                                {
                                    // Each shape sits in its own try because TextFrame2 and Find
                                    // can fail on shapes without text. The catch drops the rest of
                                    // that shape's properties, while fragments already appended
                                    // for it stay in returntxt.
                                    try
                                    {
                                        string shapeName = Define4;
                                        if (string.IsNullOrEmpty(shapeName) || (shape.TextFrame2.HasText == MSOffice.MsoTriState.msoTrue && shape.TextFrame2.TextRange.Text.ToString().ToUpper().Contains(shapeName.ToUpper())))
                                        {
                                            if (this.Define3.Contains("分栏"))
                                            {
                                                returntxt += string.Format("分栏：{0}栏|", shape.TextFrame2.Column.Number.ToString());
                                            }
                                            if (Define3.Contains("文本框垂直对齐方式"))
                                            {
                                                returntxt += string.Format("文本框垂直对齐方式：{0}|", shape.TextFrame2.VerticalAnchor);
                                            }
                                            if (this.Define3.Contains("段落格式"))
                                            {
                                                MSPowerPoint.ParagraphFormat para = shape.TextFrame.TextRange.ParagraphFormat;
                                                if (!string.IsNullOrEmpty(shapeName))
                                                {
                                                    // When Define4 is set, the paragraph format comes
                                                    // from the first occurrence of that text instead of
                                                    // the whole text range, so spacing and bullet
                                                    // describe the paragraph holding it.
                                                    para = shape.TextFrame.TextRange.Find(shapeName, 0, MSOffice.MsoTriState.msoFalse, MSOffice.MsoTriState.msoFalse).ParagraphFormat;
                                                }
                                                if (Define3.Contains("行距"))
                                                {
                                                    returntxt += string.Format("行距：{0}|", para.SpaceWithin.ToString());
                                                }
                                                if (Define3.Contains("项目符号"))
                                                {
                                                    returntxt += string.Format("项目符号：{0}|", para.Bullet.Type.ToString());
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        //---有的shape不包含textframe2
                                    }
                                }
                            }
                            else if (this.Define3.Contains("隐藏背景图形"))
                            {
                                returntxt += string.Format("是否显示背景图形：{0}|", customLayout.DisplayMasterShapes);
                            }
                            // Closes the group: trailing ',' and then '|' are trimmed and ")|"
                            // appended, so "Title Slide：(标题字体：Arial," becomes "Title
                            // Slide：(标题字体：Arial)|".
                            returntxt = returntxt.Trim(',').Trim('|') + ")|";
                        }
                    }
                }
            }
            // The final trim drops the separator after the last group or the last theme colour.
            return returntxt.Trim('|');
        }
    }
}
