using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using MSOffice = Microsoft.Office.Core;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// 对【ppt文件】的母版、版式、页眉页脚、水印进行解析，与PptParseParamOfSlideMasterEffectCom取值相同。
    /// 设计(Design)即母版，其名称为母版主题名；版式名称为版式cSld的name；形状按spTree中的顺序。
    /// </summary>
    public class PptParseParamOfSlideMasterEffectXml : AbstractPptParseParamOfSlideMasterEffect
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfSlideMasterEffectXml");

        private PresentationPart pres;

        // PpPlaceholderType的名称(下标为值)及对应的占位符类型
        private static readonly string[] PhNames = { null, "ppPlaceholderTitle", "ppPlaceholderBody", "ppPlaceholderCenterTitle", "ppPlaceholderSubtitle",
            "ppPlaceholderVerticalTitle", "ppPlaceholderVerticalBody", "ppPlaceholderObject", "ppPlaceholderChart", "ppPlaceholderBitmap",
            "ppPlaceholderMediaClip", "ppPlaceholderOrgChart", "ppPlaceholderTable", "ppPlaceholderSlideNumber", "ppPlaceholderHeader",
            "ppPlaceholderFooter", "ppPlaceholderDate", "ppPlaceholderVerticalObject", "ppPlaceholderPicture" };
        private static readonly string[] PhXml = { null, "title", "body", "ctrTitle", "subTitle", null, null, "obj", "chart", "clipArt",
            "media", "dgm", "tbl", "sldNum", "hdr", "ftr", "dt", null, "pic" };
        // PpDateTimeFormat的名称，日期域datetime1..datetime13依次对应
        private static readonly string[] DateFormats = { null, "ppDateTimeMdyy", "ppDateTimeddddMMMMddyyyy", "ppDateTimedMMMMyyyy", "ppDateTimeMMMMdyyyy",
            "ppDateTimedMMMyy", "ppDateTimeMMMMyy", "ppDateTimeMMyy", "ppDateTimeMMddyyHmm", "ppDateTimeMMddyyhmmAMPM", "ppDateTimeHmm",
            "ppDateTimeHmmss", "ppDateTimehmmAMPM", "ppDateTimehmmssAMPM" };

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //输入文件为目标文件 的完整路径
            string filePath = obj as string;
            if (string.IsNullOrEmpty(filePath)) { log.Debug("考生目标文件为空", new object[0]); throw new IllegalMarkParamException("PptParseParamOfSlideMasterEffectXml", "目标文件为空！"); }

            PptSlideMasterEffectEnum pptEnum = PptSlideMasterEffectEnum.NotSupport;
            try { pptEnum = (PptSlideMasterEffectEnum)Enum.Parse(typeof(PptSlideMasterEffectEnum), this.OpvbKey.PropKey, true); }
            catch (Exception) { pptEnum = PptSlideMasterEffectEnum.NotSupport; }

            KsAnswerOfString ksResult = new KsAnswerOfString();
            //艺术字样式(TextEffect.PresetTextEffect、TextFrame2.WordArtFormat)和动画方向是PowerPoint按样式库、按效果换算出的值，文件中没有对应项
            if (pptEnum == PptSlideMasterEffectEnum.NotSupport || pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleArtStyle ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterWordArtFormat || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDirectionByDesignName)
            {
                ksResult.ErrInfo = "不支持的属性类型！";
                return ksResult;
            }

            using (PresentationDocument doc = PresentationDocument.Open(filePath, false))
            {
                pres = doc.PresentationPart;
                if (pres == null || pres.Presentation == null)
                {
                    ksResult.ErrInfo = "打开文件‘" + filePath + "’出错";
                    return ksResult;
                }
                return GetKsAnswerOfPres(pptEnum, ksResult);
            }
        }

        private IKsAnswer GetKsAnswerOfPres(PptSlideMasterEffectEnum pptEnum, KsAnswerOfString ksResult)
        {
            List<SlideMasterPart> masters = Masters();
            SlideMasterPart first = masters.FirstOrDefault();
            SlideMasterPart byIndex = ShapeNum >= 1 && ShapeNum <= masters.Count ? masters[ShapeNum - 1] : null;

            if (pptEnum == PptSlideMasterEffectEnum.EffectTextCharactor || pptEnum == PptSlideMasterEffectEnum.EffectRotation)//指定母版-模板水印
            {
                ksResult.KsAnswerTxt = LayoutWatermark(first, pptEnum == PptSlideMasterEffectEnum.EffectRotation);
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterTextShapeAttri)
            {
                foreach (SlideMasterPart master in masters.Where(m => DesignName(m).Equals(this.Define1)))
                {
                    OpenXmlElement shape = Shapes(master.SlideMaster).FirstOrDefault(s => Text(s) != "" && Text(s).Contains(this.Define2));
                    if (shape != null)
                    {
                        if ("Rotation".Equals(this.Define3)) { ksResult.KsAnswerTxt = Rotation(shape, master) + ""; }
                        else if ("IsExists".Equals(this.Define3)) { ksResult.KsAnswerTxt = "true"; }
                        return ksResult;
                    }
                }
                ksResult.KsAnswerTxt = "false";
                ksResult.KsAnswerDescription = "为找到指定参数的属性值(" + this.Define3 + ")!";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterPictureExist || pptEnum == PptSlideMasterEffectEnum.PictureFormat_ColorType)
            {
                //图片个数=-1,任意图片,否则>0则为指定图片；图片包括插入的图片和图片占位符
                List<OpenXmlElement> pics = Shapes(first.SlideMaster).Where(s => IsPicture(s, true)).ToList();
                OpenXmlElement pic = this.ShapeNum == -1 ? pics.FirstOrDefault() : pics.ElementAtOrDefault(this.ShapeNum - 1);
                if (pptEnum == PptSlideMasterEffectEnum.MasterPictureExist)
                {
                    ksResult.KsAnswerTxt = pic != null ? "true" : "false";
                    if (pic == null) { ksResult.KsAnswerDescription = "未发现指定图片"; }
                }
                else if (pic != null)
                {
                    ksResult.KsAnswerTxt = ColorType(pic);
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.FirstIsShowOfHeaderFooter || pptEnum == PptSlideMasterEffectEnum.SlideNumberIsShowOfHeaderFooter ||
                pptEnum == PptSlideMasterEffectEnum.DateAndTimeIsShowOfHeaderFooter || pptEnum == PptSlideMasterEffectEnum.DateAndTimeUseFormatOfHeaderFooter ||
                pptEnum == PptSlideMasterEffectEnum.DateAndTimeFormatOfHeaderFooter || pptEnum == PptSlideMasterEffectEnum.DateAndTimeTextOfHeaderFooter ||
                pptEnum == PptSlideMasterEffectEnum.HeaderFooter_FooterText)
            {
                ksResult.KsAnswerTxt = HeaderFooter(pptEnum, first);
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MstChkDontShowOnTitleSlideByMstName || pptEnum == PptSlideMasterEffectEnum.MstChkSlideNumberByMstName ||
                pptEnum == PptSlideMasterEffectEnum.MstChkFooterByMstName || pptEnum == PptSlideMasterEffectEnum.MstFooterTextByMstName ||
                pptEnum == PptSlideMasterEffectEnum.MstChkDateAndTimeVisibleByMstName || pptEnum == PptSlideMasterEffectEnum.MstDateAndTimeFormatByMstName ||
                pptEnum == PptSlideMasterEffectEnum.MstChkDateAndTimeUseFormatByMstName || pptEnum == PptSlideMasterEffectEnum.MstDateAndTimeTextByMstName)
            {
                SlideMasterPart master = masters.FirstOrDefault(m => DesignName(m).Replace(" ", "").Contains(this.Define1.Replace(" ", "")));
                if (master == null) { ksResult.ErrInfo = "未找到指定名称的母版名"; }
                else { ksResult.KsAnswerTxt = HeaderFooter(pptEnum, master); }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterLayoutName)
            {
                //参数为-1时，使用1号幻灯片
                int masterCurrentSlide = this.ShapeNum > -1 ? this.ShapeNum : 1;
                List<SlidePart> slides = Slides();
                if (masterCurrentSlide >= 1 && masterCurrentSlide <= slides.Count)
                {
                    ksResult.KsAnswerTxt = DesignName(slides[masterCurrentSlide - 1].SlideLayoutPart.SlideMasterPart);
                }
                else { ksResult.ErrInfo = "未查找的幻灯片的母版信息！"; }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutCountByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexNameByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAllByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistsByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexPlaceHolderTypeByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutBackPictureExistsByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsHideBgGraphicsByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterPictureExists ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureExists || pptEnum == PptSlideMasterEffectEnum.PicIsBackInMasterCustomLayout ||
                pptEnum == PptSlideMasterEffectEnum.MasterPicTransparent || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparent ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimTriggerTypeByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparency ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFillType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAttr ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAttri)
            {
                //----Define1中的参数为模板名字
                SlideMasterPart master = masters.FirstOrDefault(m => DesignName(m).Replace(" ", "").Contains(this.Define1.Replace(" ", "")));
                if (master == null)
                {
                    ksResult.ErrInfo = "未找到指定的母版版式！";
                    return ksResult;
                }
                DesignAnswer(pptEnum, master, ksResult);
            }
            else if (pptEnum == PptSlideMasterEffectEnum.PresMasterDesignNames)
            {
                StringBuilder designName = new StringBuilder();
                foreach (SlideMasterPart master in masters) { designName.AppendLine(DesignName(master) + ";"); }
                ksResult.KsAnswerTxt = designName.ToString();
            }
            else if (pptEnum == PptSlideMasterEffectEnum.PresMasterDesignNameByIndex)
            {
                if (byIndex != null) { ksResult.KsAnswerTxt = DesignName(byIndex); }
                else { ksResult.ErrInfo = "未找到指定的母版！"; }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.PicIsBackInMaster)
            {
                //最底层(第一个)形状是图片
                OpenXmlElement bottom = byIndex == null ? null : Shapes(byIndex.SlideMaster).FirstOrDefault();
                ksResult.KsAnswerTxt = bottom != null && IsPicture(bottom, false) ? "true" : "false";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_HyperLinkByIndex || pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_FollowHyperLinkByIndex)
            {
                if (byIndex != null) { ksResult.KsAnswerTxt = ThemeRgb(byIndex, pptEnum == PptSlideMasterEffectEnum.SlideMasterThemeColorSchemeRGB_HyperLinkByIndex ? "hlink" : "folHlink") + ""; }
                else { ksResult.ErrInfo = "未找到指定的主题！"; }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontName || pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontNameFarEast ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontBold || pptEnum == PptSlideMasterEffectEnum.SlideMasterFontColor ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterFontLineForeColor || pptEnum == PptSlideMasterEffectEnum.SlideMasterFontLineForeDashStyle ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterFontLineForeWeight)
            {
                //含Define1文本的形状，后找到的覆盖先找到的；轮廓三项在Com中也不取值
                foreach (OpenXmlElement shape in (byIndex == null ? new List<OpenXmlElement>() : Shapes(byIndex.SlideMaster)).Where(s => Text(s) != "" && Text(s).Contains(this.Define1)))
                {
                    if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontName) { ksResult.KsAnswerTxt = FontName(shape, null, byIndex, "latin"); }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontNameFarEast) { ksResult.KsAnswerTxt = FontName(shape, null, byIndex, "ea"); }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterTitleFontBold) { ksResult.KsAnswerTxt = Bold(shape, null, byIndex) ? "true" : "false"; }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterFontColor) { ksResult.KsAnswerTxt = FontColor(shape, null, byIndex); }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsPicBackGrd || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistByName ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureLeft ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutTitleWidth || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeWidthByType ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeHeightByType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeLeftByType ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeTopByType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignTopByType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFontColor ||
                pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletStyle)
            {
                if (byIndex != null)
                {
                    foreach (SlideLayoutPart layout in Layouts(byIndex).Where(l => LayoutName(l).Contains(this.Define1)))
                    {
                        if (LayoutAnswer(pptEnum, byIndex, layout, ksResult)) { return ksResult; }
                    }
                }
                ksResult.ErrInfo = "未找到指定的母版自定义版式";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.FindAllSlideMasterCustomLayoutName)
            {
                KsAnswerOfStringList ksAnList = new KsAnswerOfStringList();
                ksAnList.LstResult = masters.Where((m, i) => this.ShapeNum == -1 || i + 1 == this.ShapeNum).SelectMany(m => Layouts(m)).Select(l => LayoutName(l)).ToList();
                return ksAnList;
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeHoriCenterByType || pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeTextAlignByType)
            {
                int pptType = ParsePhType(this.Define1);
                if (byIndex != null)
                {
                    OpenXmlElement shape = Shapes(byIndex.SlideMaster).FirstOrDefault(s => PhValue(s) == pptType);
                    if (shape == null) { ksResult.ErrInfo = "未找到指定的shape"; }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeHoriCenterByType)
                    {
                        float w = (float)(pres.Presentation.SlideSize.Cx.Value / 12700d);
                        float left = Geometry(shape, byIndex, "off", "x"), width = Geometry(shape, byIndex, "ext", "cx");
                        ksResult.KsAnswerTxt = StringUtils.IsEqualOfNumberic(left.ToString(), (w / 2d - width / 2d).ToString()) ? "true" : "false";
                        ksResult.KsAnswerDescription = "Shape左边距：" + left.ToString() + "; 左边距应该：" + ((w / 2d - width / 2d).ToString());
                    }
                    else { ksResult.KsAnswerTxt = Alignment(shape, null, byIndex, false); }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeAttr || pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeByFindAttr)
            {
                int pptType = ParsePhType(this.Define1);
                int index = Enumerable.Range(0, masters.Count).Where(i => i + 1 == ShapeNum || ShapeNum == -1 && DesignName(masters[i]).Contains(this.Define2)).DefaultIfEmpty(-1).First();
                if (index >= 0)
                {
                    SlideMasterPart master = masters[index];
                    OpenXmlElement shape = Shapes(master.SlideMaster).FirstOrDefault(s => PhValue(s) == pptType);
                    if (shape == null) { ksResult.ErrInfo = "未找到指定的shape"; }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeAttr) { ShapeAttr(shape, master, ksResult); }
                    else { ShapeByFindAttr(shape, master, ksResult); }
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterShapeByTypeAttr)
            {
                //母版中的图片或图片占位符
                for (int i = 0; i < masters.Count; i++)
                {
                    if (i + 1 != ShapeNum && !(ShapeNum == -1 && DesignName(masters[i]).Contains(this.Define2))) { continue; }
                    OpenXmlElement shape = Shapes(masters[i].SlideMaster).FirstOrDefault(s => (IsPicture(s, false) && !IsLinked(s)) || PhValue(s) == 18);
                    if (shape != null)
                    {
                        if ("Name".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)) { ksResult.KsAnswerTxt = ShapeName(shape); }
                        else if ("Left".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)) { ksResult.KsAnswerTxt = Geometry(shape, masters[i], "off", "x") + ""; }
                        else if ("Top".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)) { ksResult.KsAnswerTxt = Geometry(shape, masters[i], "off", "y") + ""; }
                        return ksResult;
                    }
                }
                ksResult.ErrInfo = "未找到指定的shape";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.DeleteUnUsedMaster)
            {
                //每个母版的版式(按版式类型)是否都被幻灯片使用
                Dictionary<SlideMasterPart, HashSet<SlideLayoutPart>> dicMasterUsed = new Dictionary<SlideMasterPart, HashSet<SlideLayoutPart>>();
                foreach (SlidePart slide in Slides())
                {
                    SlideLayoutPart layout = slide.SlideLayoutPart;
                    if (!dicMasterUsed.ContainsKey(layout.SlideMasterPart)) { dicMasterUsed.Add(layout.SlideMasterPart, new HashSet<SlideLayoutPart>()); }
                    dicMasterUsed[layout.SlideMasterPart].Add(layout);
                }
                bool result1 = true;
                foreach (SlideMasterPart master in masters)
                {
                    result1 = dicMasterUsed.ContainsKey(master) && dicMasterUsed[master].Count == Layouts(master).Count;
                    if (!result1)
                        break;
                }
                ksResult.KsAnswerTxt = result1.ToString();
                ksResult.KsAnswerDescription = "删除未被使用的母版版式";
            }
            //OutLineSolidColor、OutLineFillSolidColor在Com中也不取值
            return ksResult;
        }

        /// <summary>
        /// 按名称找到的母版下的各项(版式数量、名称、图片、背景、动画等)
        /// </summary>
        private void DesignAnswer(PptSlideMasterEffectEnum pptEnum, SlideMasterPart master, KsAnswerOfString ksResult)
        {
            List<SlideLayoutPart> layouts = Layouts(master);
            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutCountByDesignName)
            {
                ksResult.KsAnswerTxt = layouts.Count.ToString();
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexNameByDesignName || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexPlaceHolderTypeByDesignName)
            {
                int customLayoutIndex = Convert.ToInt32(this.Define2);
                if (customLayoutIndex > layouts.Count)
                {
                    ksResult.ErrInfo = "未找到指定的(" + this.Define2 + ")版式";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustmoLayoutIndexNameByDesignName)
                {
                    ksResult.KsAnswerTxt = LayoutName(layouts[customLayoutIndex - 1]);
                }
                else
                {
                    StringBuilder typeStr = new StringBuilder();
                    foreach (OpenXmlElement shape in Shapes(layouts[customLayoutIndex - 1].SlideLayout).Where(s => PhValue(s) > 0))
                    {
                        typeStr.AppendLine(PhNames[PhValue(shape)]);
                    }
                    ksResult.KsAnswerTxt = typeStr.ToString();
                }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAllByDesignName)
            {
                ksResult.KsAnswerTxt = string.Concat(layouts.Select(l => LayoutName(l) + ";"));
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterPictureExists)
            {
                ksResult.KsAnswerTxt = Shapes(master.SlideMaster).Any(s => IsPicture(s, false)) ? "true" : "false";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.MasterPicTransparent)//母版图片透明
            {
                ksResult.KsAnswerTxt = string.Concat(Shapes(master.SlideMaster).Where(s => IsPicture(s, false)).Select(s => TransparencyColor(s, master) + "|"));
                if (ksResult.KsAnswerTxt == "") { ksResult.ErrInfo = string.Format("母版'{0}'中无图片。", Define1); }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAttr)
            {
                string errInfo = "";
                ksResult.KsAnswerTxt = GetSlideMasterCustomLayoutAttr(master, ref errInfo);
                if (!string.IsNullOrWhiteSpace(errInfo)) { ksResult.ErrInfo = errInfo; }
            }
            else
            {
                //--定向版式名字，在Define2中
                SlideLayoutPart customLayout = layouts.FirstOrDefault(l => this.Define2.Equals(LayoutName(l), StringComparison.OrdinalIgnoreCase));
                if (customLayout == null)
                {
                    ksResult.KsAnswerTxt = "false";
                    ksResult.KsAnswerDescription = "根据指定名称未找到模版幻灯片";
                    return;
                }
                List<OpenXmlElement> shapes = Shapes(customLayout.SlideLayout);
                string bgFill = FillType(Background(customLayout, master), master, true);
                if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistsByDesignName)//版式 IsExists true/false
                {
                    ksResult.KsAnswerTxt = "true";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureExists)
                {
                    ksResult.KsAnswerTxt = shapes.Any(s => IsPicture(s, false)) ? "true" : "false";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFillType)
                {
                    OpenXmlElement found = string.IsNullOrEmpty(this.Define3) ? null : shapes.FirstOrDefault(s => Text(s) != "" && Text(s).Contains(this.Define3));
                    ksResult.KsAnswerTxt = found != null ? FillType(found, master, false) : string.IsNullOrEmpty(this.Define3) ? string.Concat(shapes.Select(s => FillType(s, master, false) + ";")) : "";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAttri)
                {
                    OpenXmlElement found = string.IsNullOrEmpty(this.Define3) ? null : shapes.FirstOrDefault(s => Text(s) != "" && Text(s).Contains(this.Define3));
                    if (found != null) { ksResult.KsAnswerTxt = Rotation(found, master).ToString(); }
                    else { ksResult.ErrInfo = "为根据条件未找到模板中相关属性!"; }
                }
                else if (pptEnum == PptSlideMasterEffectEnum.PicIsBackInMasterCustomLayout)
                {
                    //母版中是否有背景图片
                    ksResult.KsAnswerTxt = shapes.Count > 0 && IsPicture(shapes[0], false) ? "true" : "false";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparent)
                {
                    ksResult.KsAnswerTxt = string.Concat(shapes.Where(s => IsPicture(s, false)).Select(s => TransparencyColor(s, master) + "|"));
                    if (ksResult.KsAnswerTxt == "") { ksResult.ErrInfo = string.Format("母版'{0}-{1}'中无图片。", Define1, Define2); }
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPicTransparency)
                {
                    ksResult.KsAnswerTxt = Transparency(Background(customLayout, master)).ToString();
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutBackPictureExistsByDesignName)
                {
                    ksResult.KsAnswerTxt = bgFill == "msoFillPicture" ? "true" : "false";
                }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsHideBgGraphicsByDesignName)
                {
                    if (bgFill == "msoFillPicture") { ksResult.KsAnswerTxt = Attr(customLayout.SlideLayout, "showMasterSp") != "0" && Attr(customLayout.SlideLayout, "showMasterSp") != "false" ? "true" : "false"; }
                    else { ksResult.ErrInfo = "找到的模版幻灯片背景不是图片"; }
                }
                else
                {
                    List<P.CommonTimeNode> effects = Effects(customLayout.SlideLayout);
                    int index = Convert.ToInt32(this.Define3);
                    if (effects.Count < index)
                    {
                        ksResult.ErrInfo = "动画个数小于指定的参数！";
                        return;
                    }
                    P.CommonTimeNode effectObj = effects[index - 1];
                    if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimEffectByDesignName)
                    {
                        ksResult.KsAnswerTxt = EffectType(effectObj);
                        //只有进入、退出效果的预设编号与MsoAnimEffect一致
                        if (ksResult.KsAnswerTxt == null) { ksResult.ErrInfo = "不支持的属性类型！"; }
                    }
                    else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutAnimDurationByDesignName) { ksResult.KsAnswerTxt = Duration(effectObj).ToString(); }
                    else { ksResult.KsAnswerTxt = TriggerType(effectObj); }
                }
            }
        }

        /// <summary>
        /// 按序号找到的母版下名称含Define1的版式；返回true表示已得到结果
        /// </summary>
        private bool LayoutAnswer(PptSlideMasterEffectEnum pptEnum, SlideMasterPart master, SlideLayoutPart layout, KsAnswerOfString ksResult)
        {
            List<OpenXmlElement> shapes = Shapes(layout.SlideLayout);
            if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsPicBackGrd)
            {
                if (FillType(Background(layout, master), master, true) != "msoFillPicture") { return false; }
                ksResult.KsAnswerTxt = "true";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistByName)
            {
                ksResult.KsAnswerTxt = "true";
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutTitleWidth)
            {
                OpenXmlElement title = shapes.FirstOrDefault(s => PhType(s) == "title" || PhType(s) == "ctrTitle");
                if (title != null) { ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(Geometry(title, master, "ext", "cx")).ToString(); }
                else { ksResult.ErrInfo = "没有设置标题"; }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignTopByType)
            {
                //以类型为Define2的第Count个与类型为Define3的第Define4个比较左/上边距
                int pptType = ParsePhType(this.Define2), pptType2 = ParsePhType(this.Define3);
                string attr = pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeAlignLeftByType ? "x" : "y";
                OpenXmlElement shape1 = shapes.Where(s => PhValue(s) == pptType).ElementAtOrDefault(this.Count - 1);
                OpenXmlElement shape2 = shapes.Where(s => PhValue(s) == pptType2 && pptType2 != pptType).ElementAtOrDefault(Convert.ToInt32(this.Define4) - 1);
                if (shape1 != null && shape2 != null)
                {
                    ksResult.KsAnswerTxt = StringUtils.IsEqualOfNumberic(((double)Geometry(shape1, master, "off", attr)).ToString(), ((double)Geometry(shape2, master, "off", attr)).ToString()) ? "true" : "false";
                }
                else { ksResult.ErrInfo = "根据参数未找到要比较的对象shape"; }
            }
            else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture || pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutPictureLeft)
            {
                //图片只有两种类型，即插入的图片和插入图片占位符
                OpenXmlElement pic = shapes.FirstOrDefault(s => IsPicture(s, true));
                if (pic == null)
                {
                    ksResult.ErrInfo = "按照条件未找到图片！";
                    return false;
                }
                ksResult.KsAnswerTxt = pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutIsExistPicture ? "true" : MsOfficeConvert.PToCm(Geometry(pic, master, "off", "x")).ToString();
            }
            else
            {
                //根据类型Define2参数（即占位符类型）和Count（第几个shape类型）,获取版式中指定的元素
                int pptType = ParsePhType(this.Define2);
                OpenXmlElement shape = shapes.Where(s => PhValue(s) == pptType).ElementAtOrDefault(this.Count - 1);
                if (shape == null) { }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeWidthByType) { ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(Geometry(shape, master, "ext", "cx")).ToString(); }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeHeightByType) { ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(Geometry(shape, master, "ext", "cy")).ToString(); }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeLeftByType) { ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(Geometry(shape, master, "off", "x")).ToString(); }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeTopByType) { ksResult.KsAnswerTxt = MsOfficeConvert.PToCm(Geometry(shape, master, "off", "y")).ToString(); }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeFontColor) { ksResult.KsAnswerTxt = FontColor(shape, null, master); }
                else if (pptEnum == PptSlideMasterEffectEnum.SlideMasterCustomLayoutShapeBulletType) { ksResult.KsAnswerTxt = BulletType(shape, null, master); }
                else { ksResult.KsAnswerTxt = BulletStyle(shape, null, master); }
            }
            return true;
        }

        /// <summary>
        /// 母版中指定类型占位符的属性，Define3中含哪项就依次取哪项
        /// </summary>
        private void ShapeAttr(OpenXmlElement shape, SlideMasterPart master, KsAnswerOfString ksResult)
        {
            StringBuilder result = new StringBuilder();
            if (this.Define3.Contains("文本框自动调整"))
            {
                result.Append((BodyPr(shape, master, "spAutoFit") != null ? "ppAutoSizeShapeToFitText" : "ppAutoSizeNone") + "|");
            }
            if (this.Define3.Contains("NameFarEast字体")) { result.Append(FontName(shape, null, master, "ea") + "|"); }
            if (this.Define3.Contains("Name字体")) { result.Append(FontName(shape, null, master, "latin") + "|"); }
            if (this.Define3.Contains("字号")) { result.Append(FontSize(shape, null, master) + "|"); }
            if (this.Define3.Contains("字体颜色")) { result.Append(FontColor(shape, null, master) + "|"); }
            if (this.Define3.Contains("对齐方式")) { result.Append(Alignment(shape, null, master, true) + "|"); }
            ksResult.KsAnswerTxt = result.ToString().Trim('|');
            ksResult.KsAnswerDescription = this.Define3;
        }

        /// <summary>
        /// 母版中指定类型占位符里找到Define3文本处的属性，Define4中含哪项就依次取哪项
        /// </summary>
        private void ShapeByFindAttr(OpenXmlElement shape, SlideMasterPart master, KsAnswerOfString ksResult)
        {
            if (Runs(shape, this.Define3) == null)
            {
                ksResult.ErrInfo = "未找到指定的文本：" + this.Define3;
                return;
            }
            StringBuilder result = new StringBuilder();
            if (this.Define4.Contains("FontNameFarEast")) { result.Append(FontName(shape, this.Define3, master, "ea") + "|"); }
            if (this.Define4.Replace("FontNameFarEast", "").Contains("FontName")) { result.Append(FontName(shape, this.Define3, master, "latin") + "|"); }
            if (this.Define4.Contains("FontSize")) { result.Append(FontSize(shape, this.Define3, master) + "|"); }
            if (this.Define4.Contains("FontColorRGB")) { result.Append(FontColor(shape, this.Define3, master) + "|"); }
            if (this.Define4.Contains("BulletType")) { result.Append(BulletType(shape, this.Define3, master) + "|"); }
            if (this.Define4.Contains("BulletStyle")) { result.Append(BulletStyle(shape, this.Define3, master) + "|"); }
            ksResult.KsAnswerTxt = result.ToString();
        }

        private string GetSlideMasterCustomLayoutAttr(SlideMasterPart master, ref string errInfo)
        {
            //------------------动画
            string returntxt = "";
            if (this.Define3.Contains("幻灯片") && this.Define3.Contains("动画"))
            {
                int masterCurrentSlide = Convert.ToInt32(this.Define3.Replace("幻灯片", "").Replace("动画", ""));
                List<SlidePart> slides = Slides();
                if (slides.Count < masterCurrentSlide)
                {
                    errInfo = string.Format("不存在第{0}张幻灯片不存在，共{1}张！", masterCurrentSlide, slides.Count);
                }
                else
                {
                    returntxt = GetEffect(slides[masterCurrentSlide - 1].Slide).Trim('|');
                }
            }
            //-------------------主题
            else if (this.Define3.Contains("母版主题"))
            {
                string[] schemeNames = { null, "dk1", "lt1", "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" };
                foreach (int code in Enum.GetValues(typeof(MSOffice.MsoThemeColorSchemeIndex)))
                {
                    returntxt += string.Format("{0}:{1}|", Enum.GetName(typeof(MSOffice.MsoThemeColorSchemeIndex), code), ThemeRgb(master, schemeNames[code]));
                }
            }
            else if (this.Define2.Contains("母版默认版式"))
            {
                //--按类型
                if (this.Define3.Contains("按类型"))
                {
                    foreach (OpenXmlElement shape in Shapes(master.SlideMaster).Where(s => this.Define3.Contains(ShapeType(s))))
                    {
                        if (this.Define3.Contains("高")) { returntxt += string.Format("高：{0}|", MsOfficeConvert.PToCm(Geometry(shape, master, "ext", "cy")).ToString("0.0")); }
                        if (this.Define3.Contains("宽")) { returntxt += string.Format("宽：{0};", MsOfficeConvert.PToCm(Geometry(shape, master, "ext", "cx")).ToString("0.0")); }
                    }
                }
                //--背景
                else if (this.Define3.Equals("背景"))
                {
                    returntxt += string.Format("母版默认版式-背景：{0};", FillType(Background(null, master), master, true));
                }
            }
            else
            {
                returntxt = string.Format("母版：{0};", Define1);
                //--其他自定义版式
                foreach (SlideLayoutPart customLayout in Layouts(master).Where(l => this.Define2.ToUpper().Contains(LayoutName(l).ToUpper())))
                {
                    List<OpenXmlElement> shapes = Shapes(customLayout.SlideLayout);
                    OpenXmlElement title = shapes.FirstOrDefault(s => PhType(s) == "title" || PhType(s) == "ctrTitle");
                    bool titleHasText = title != null && Text(title) != "";
                    returntxt += string.Format("{0}：(", LayoutName(customLayout));
                    //------标题
                    if (this.Define3.Contains("标题") && titleHasText)
                    {
                        if (this.Define3.Contains("标题字体")) { returntxt += string.Format("标题字体：{0},", FontName(title, null, master, "latin")); }
                        if (this.Define3.Contains("标题加粗")) { returntxt += string.Format("标题加粗：{0},", Bold(title, null, master) ? MSOffice.MsoTriState.msoTrue : MSOffice.MsoTriState.msoFalse); }
                    }
                    //------幻灯片版式正文字体
                    if (this.Define3.Contains("正文"))
                    {
                        if (this.Define3.Contains("正文字体"))
                        {
                            foreach (OpenXmlElement shape in shapes)
                            {
                                if (Define4 == "") { returntxt += string.Format("Define4：{0} 正文字体：{1},", ShapeName(shape), FontName(shape, null, master, "latin")); }
                                else if (ShapeName(shape).Contains(Define4)) { returntxt += string.Format("正文字体：{0},", FontName(shape, null, master, "latin")); }
                            }
                        }
                    }
                    else if (this.Define3.Contains("黑白模式"))
                    {
                        foreach (OpenXmlElement shape in shapes.Where(s => string.IsNullOrEmpty(Define4) || Define4.ToUpper().Contains(ShapeType(s).ToUpper())))
                        {
                            returntxt += string.Format("Type：{0}|", ShapeType(shape));
                            returntxt += string.Format("黑白模式：{0}", BlackWhiteMode(shape));
                        }
                    }
                    else if (this.Define3.Contains("背景填充"))
                    {
                        foreach (OpenXmlElement shape in shapes.Where(s => string.IsNullOrEmpty(Define4) || PhValue(s) > 0 && Define4.ToUpper().Contains(PhNames[PhValue(s)].ToUpper())))
                        {
                            if (Define4.Contains("#")) { returntxt += string.Format("PlaceholderFormat：{0}|", PhNames[PhValue(shape)]); }
                            if (this.Define3.Contains("填充类型")) { returntxt += string.Format("背景填充类型：{0}|", FillType(shape, master, false)); }
                        }
                    }
                    else if (this.Define3.Contains("动画"))
                    {
                        returntxt += GetEffect(customLayout.SlideLayout);
                    }
                    else if (Define3.Contains("文本内容格式"))
                    {
                        string shapeName = Define4;
                        //---不含文本框的shape跳过
                        foreach (OpenXmlElement shape in shapes.Where(s => s is P.Shape && (string.IsNullOrEmpty(shapeName) || Text(s).ToUpper().Contains(shapeName.ToUpper()))))
                        {
                            if (this.Define3.Contains("分栏")) { returntxt += string.Format("分栏：{0}栏|", BodyPrAttr(shape, master, "numCol") ?? "1"); }
                            if (Define3.Contains("文本框垂直对齐方式"))
                            {
                                string anchor = BodyPrAttr(shape, master, "anchor");
                                returntxt += string.Format("文本框垂直对齐方式：{0}|", anchor == "ctr" ? MSOffice.MsoVerticalAnchor.msoAnchorMiddle : anchor == "b" ? MSOffice.MsoVerticalAnchor.msoAnchorBottom : MSOffice.MsoVerticalAnchor.msoAnchorTop);
                            }
                            if (this.Define3.Contains("段落格式"))
                            {
                                string find = string.IsNullOrEmpty(shapeName) ? null : shapeName;
                                if (Define3.Contains("行距")) { returntxt += string.Format("行距：{0}|", SpaceWithin(shape, find, master)); }
                                if (Define3.Contains("项目符号")) { returntxt += string.Format("项目符号：{0}|", BulletType(shape, find, master)); }
                            }
                        }
                    }
                    else if (this.Define3.Contains("隐藏背景图形"))
                    {
                        bool show = Attr(customLayout.SlideLayout, "showMasterSp") != "0" && Attr(customLayout.SlideLayout, "showMasterSp") != "false";
                        returntxt += string.Format("是否显示背景图形：{0}|", show ? MSOffice.MsoTriState.msoTrue : MSOffice.MsoTriState.msoFalse);
                    }
                    returntxt = returntxt.Trim(',').Trim('|') + ")|";
                }
            }
            return returntxt.Trim('|');
        }

        #region 页眉页脚、水印

        /// <summary>
        /// 母版的页眉页脚：母版p:hf中各项是否显示(无p:hf时都不显示)，日期与页脚取母版对应占位符，
        /// 标题幻灯片中是否显示取演示文稿的showSpecialPlsOnTitleSld
        /// </summary>
        private string HeaderFooter(PptSlideMasterEffectEnum key, SlideMasterPart master)
        {
            P.HeaderFooter hf = master.SlideMaster.HeaderFooter;
            OpenXmlElement dt = Shapes(master.SlideMaster).FirstOrDefault(s => PhType(s) == "dt");
            A.Field field = dt == null ? null : dt.Descendants<A.Field>().FirstOrDefault(f => f.Type != null && f.Type.Value.StartsWith("datetime"));
            string attr = null;
            if (key == PptSlideMasterEffectEnum.FirstIsShowOfHeaderFooter || key == PptSlideMasterEffectEnum.MstChkDontShowOnTitleSlideByMstName)
            {
                return Attr(pres.Presentation, "showSpecialPlsOnTitleSld") != "0" && Attr(pres.Presentation, "showSpecialPlsOnTitleSld") != "false" ? "true" : "false";
            }
            if (key == PptSlideMasterEffectEnum.SlideNumberIsShowOfHeaderFooter || key == PptSlideMasterEffectEnum.MstChkSlideNumberByMstName) { attr = "sldNum"; }
            if (key == PptSlideMasterEffectEnum.DateAndTimeIsShowOfHeaderFooter || key == PptSlideMasterEffectEnum.MstChkDateAndTimeVisibleByMstName) { attr = "dt"; }
            if (key == PptSlideMasterEffectEnum.MstChkFooterByMstName) { attr = "ftr"; }
            if (attr != null)
            {
                return hf != null && Attr(hf, attr) != "0" && Attr(hf, attr) != "false" ? "true" : "false";
            }
            if (key == PptSlideMasterEffectEnum.DateAndTimeUseFormatOfHeaderFooter || key == PptSlideMasterEffectEnum.MstChkDateAndTimeUseFormatByMstName)
            {
                return field != null ? "true" : "false";
            }
            if (key == PptSlideMasterEffectEnum.DateAndTimeFormatOfHeaderFooter || key == PptSlideMasterEffectEnum.MstDateAndTimeFormatByMstName)
            {
                if (field == null) { return ""; }
                int n;
                return field.Type.Value == "datetimeFigureOut" ? "ppDateTimeFigureOut" : int.TryParse(field.Type.Value.Substring(8), out n) && n >= 1 && n <= 13 ? DateFormats[n] : "";
            }
            if (key == PptSlideMasterEffectEnum.DateAndTimeTextOfHeaderFooter || key == PptSlideMasterEffectEnum.MstDateAndTimeTextByMstName)
            {
                return dt == null ? "" : Text(dt);
            }
            OpenXmlElement ftr = Shapes(master.SlideMaster).FirstOrDefault(s => PhType(s) == "ftr");
            return ftr == null ? "" : Text(ftr);
        }

        //母版第ShapeNum个版式(-1为任一版式)中含水印文本的形状：是否存在或其旋转角度
        private string LayoutWatermark(SlideMasterPart master, bool rotation)
        {
            List<SlideLayoutPart> layouts = Layouts(master);
            if (ShapeNum != -1)
            {
                if (layouts.Count < ShapeNum) { return rotation ? string.Empty : "false"; }
                layouts = new List<SlideLayoutPart> { layouts[ShapeNum - 1] };
            }
            OpenXmlElement shape = layouts.SelectMany(l => Shapes(l.SlideLayout)).FirstOrDefault(s => Text(s) != "" && Text(s).Contains(this.WatermarkText));
            if (rotation) { return shape == null ? "0" : Rotation(shape, master).ToString(); }
            return shape != null ? "true" : "false";
        }

        #endregion

        #region 动画

        //主序列中的效果(带presetClass的时间节点)
        private static List<P.CommonTimeNode> Effects(OpenXmlElement root)
        {
            P.CommonTimeNode seq = root.Descendants<P.CommonTimeNode>().FirstOrDefault(c => c.NodeType != null && c.NodeType.Value == P.TimeNodeValues.MainSequence);
            return seq == null ? new List<P.CommonTimeNode>() : seq.Descendants<P.CommonTimeNode>().Where(c => c.PresetClass != null).ToList();
        }

        private static string EffectType(P.CommonTimeNode effect)
        {
            string presetClass = effect.PresetClass.InnerText;
            return (presetClass == "entr" || presetClass == "exit") && effect.PresetId != null ? ((MSPowerPoint.MsoAnimEffect)effect.PresetId.Value).ToString() : null;
        }

        private static string TriggerType(P.CommonTimeNode effect)
        {
            string nodeType = effect.NodeType == null ? "" : effect.NodeType.InnerText;
            MSPowerPoint.MsoAnimTriggerType type = nodeType == "clickEffect" ? MSPowerPoint.MsoAnimTriggerType.msoAnimTriggerOnPageClick :
                nodeType == "withEffect" ? MSPowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious :
                nodeType == "afterEffect" ? MSPowerPoint.MsoAnimTriggerType.msoAnimTriggerAfterPrevious : MSPowerPoint.MsoAnimTriggerType.msoAnimTriggerNone;
            return type.ToString();
        }

        //效果的持续时间(秒)：效果节点自身的dur，否则为其各行为中最长的dur
        private static float Duration(P.CommonTimeNode effect)
        {
            int ms;
            IEnumerable<int> durs = new[] { effect }.Concat(effect.Descendants<P.CommonTimeNode>()).Select(c => c.Duration != null && int.TryParse(c.Duration.Value, out ms) ? ms : -1);
            int own = durs.First();
            return (own >= 0 ? own : Math.Max(0, durs.Max())) / 1000f;
        }

        private static float Delay(P.CommonTimeNode effect)
        {
            int ms;
            P.Condition cond = effect.StartConditionList == null ? null : effect.StartConditionList.Elements<P.Condition>().FirstOrDefault();
            return cond != null && cond.Delay != null && int.TryParse(cond.Delay.Value, out ms) ? ms / 1000f : 0f;
        }

        /// <summary>
        /// 获取设置动画效果列表中的动画属性
        /// </summary>
        /// <param name="root">幻灯片或自定义版式</param>
        private string GetEffect(OpenXmlElement root)
        {
            List<P.CommonTimeNode> effects = Effects(root);
            int index = this.Count;
            string animParam = this.Define4;
            if (effects.Count < index) { return "动画个数小于指定的参数！"; }
            P.CommonTimeNode effect = effects[index - 1];
            if (string.IsNullOrEmpty(this.Define4)) { return "请设置Define4动画参数：延迟时间"; }
            string actionInfo = "动画";
            if (animParam.Contains("效果")) { actionInfo += string.Format("效果：{0}|", EffectType(effect)); }
            if (animParam.Contains("开始方式")) { actionInfo += string.Format("开始方式：{0}|", TriggerType(effect)); }
            if (animParam.Contains("延时时间")) { actionInfo += string.Format("延时时间：{0}秒|", Delay(effect).ToString()); }
            if (animParam.Contains("持续时间")) { actionInfo += string.Format("持续时间：{0}秒|", Duration(effect).ToString()); }
            return actionInfo;
        }

        #endregion

        #region 母版、版式、形状

        private List<SlideMasterPart> Masters()
        {
            P.SlideMasterIdList ids = pres.Presentation.SlideMasterIdList;
            return ids == null ? new List<SlideMasterPart>() : ids.Elements<P.SlideMasterId>().Select(id => (SlideMasterPart)pres.GetPartById(id.RelationshipId)).ToList();
        }

        private static List<SlideLayoutPart> Layouts(SlideMasterPart master)
        {
            P.SlideLayoutIdList ids = master.SlideMaster.SlideLayoutIdList;
            return ids == null ? new List<SlideLayoutPart>() : ids.Elements<P.SlideLayoutId>().Select(id => (SlideLayoutPart)master.GetPartById(id.RelationshipId)).ToList();
        }

        private List<SlidePart> Slides()
        {
            P.SlideIdList ids = pres.Presentation.SlideIdList;
            return ids == null ? new List<SlidePart>() : ids.Elements<P.SlideId>().Select(id => (SlidePart)pres.GetPartById(id.RelationshipId)).ToList();
        }

        //母版(设计)名称即其主题名
        private static string DesignName(SlideMasterPart master)
        {
            return master.ThemePart == null || master.ThemePart.Theme.Name == null ? "" : master.ThemePart.Theme.Name.Value;
        }

        private static string LayoutName(SlideLayoutPart layout)
        {
            P.CommonSlideData data = layout.SlideLayout.CommonSlideData;
            return data == null || data.Name == null ? "" : data.Name.Value;
        }

        //spTree中的顶层形状，顺序即叠放次序
        private static List<OpenXmlElement> Shapes(OpenXmlElement root)
        {
            P.CommonSlideData data = root.GetFirstChild<P.CommonSlideData>();
            return data == null || data.ShapeTree == null ? new List<OpenXmlElement>() :
                data.ShapeTree.Elements().Where(e => e is P.Shape || e is P.Picture || e is P.GroupShape || e is P.GraphicFrame || e is P.ConnectionShape).ToList();
        }

        private static string Attr(OpenXmlElement element, string name)
        {
            if (element == null) { return null; }
            OpenXmlAttribute attr = element.GetAttributes().FirstOrDefault(a => a.LocalName == name);
            return attr.LocalName == null ? null : attr.Value;
        }

        private static OpenXmlElement Child(OpenXmlElement element, string localName)
        {
            return element == null ? null : element.Elements().FirstOrDefault(e => e.LocalName == localName);
        }

        private static string ShapeName(OpenXmlElement shape)
        {
            return Attr(Child(shape.FirstChild, "cNvPr"), "name") ?? "";
        }

        private static P.PlaceholderShape Ph(OpenXmlElement shape)
        {
            P.ApplicationNonVisualDrawingProperties nvPr = shape.FirstChild == null ? null : shape.FirstChild.GetFirstChild<P.ApplicationNonVisualDrawingProperties>();
            return nvPr == null ? null : nvPr.PlaceholderShape;
        }

        //占位符类型(未写type时为obj)，非占位符为null
        private static string PhType(OpenXmlElement shape)
        {
            P.PlaceholderShape ph = Ph(shape);
            return ph == null ? null : ph.Type == null ? "obj" : ph.Type.InnerText;
        }

        //PpPlaceholderType的值，非占位符为0
        private static int PhValue(OpenXmlElement shape)
        {
            string type = PhType(shape);
            if (type == null) { return 0; }
            int value = Array.IndexOf(PhXml, type);
            if (Attr(Ph(shape), "orient") == "vert" && (value == 1 || value == 2 || value == 7)) { return value == 1 ? 5 : value == 2 ? 6 : 17; }
            return value;
        }

        private static int ParsePhType(string define)
        {
            int value;
            if (string.IsNullOrEmpty(define) || "ppPlaceholderMixed".Equals(define, StringComparison.OrdinalIgnoreCase)) { return -2; }
            if (int.TryParse(define, out value)) { return value; }
            value = Array.FindIndex(PhNames, n => define.Equals(n, StringComparison.OrdinalIgnoreCase));
            if (value < 0) { throw new ArgumentException("未知的占位符类型：" + define); }
            return value;
        }

        //母版中版式占位符所继承的占位符：标题对标题，日期、页脚、编号、页眉对同类，其余对正文
        private static OpenXmlElement MasterPlaceholder(OpenXmlElement shape, SlideMasterPart master)
        {
            string type = PhType(shape);
            if (type == null || !shape.Ancestors<P.SlideLayout>().Any()) { return null; }
            string masterType = type == "title" || type == "ctrTitle" ? "title" : new[] { "dt", "ftr", "sldNum", "hdr" }.Contains(type) ? type : "body";
            return Shapes(master.SlideMaster).FirstOrDefault(s => PhType(s) == masterType);
        }

        private static bool IsLinked(OpenXmlElement shape)
        {
            A.Blip blip = shape.Descendants<A.Blip>().FirstOrDefault();
            return blip != null && blip.Link != null;
        }

        //图片(插入的或链接的)；orPlaceholder时也包括放了图片的占位符
        private static bool IsPicture(OpenXmlElement shape, bool orPlaceholder)
        {
            OpenXmlElement nvPr = shape is P.Picture ? Child(shape.FirstChild, "nvPr") : null;
            if (nvPr == null || nvPr.Elements().Any(e => e.LocalName.EndsWith("File"))) { return false; }
            return Ph(shape) == null || orPlaceholder;
        }

        //MsoShapeType的名称
        private static string ShapeType(OpenXmlElement shape)
        {
            if (Ph(shape) != null) { return "msoPlaceholder"; }
            if (shape is P.Picture) { return !IsPicture(shape, false) ? "msoMedia" : IsLinked(shape) ? "msoLinkedPicture" : "msoPicture"; }
            if (shape is P.GroupShape) { return "msoGroup"; }
            if (shape is P.GraphicFrame)
            {
                A.GraphicData data = shape.Descendants<A.GraphicData>().FirstOrDefault();
                string uri = data == null || data.Uri == null ? "" : data.Uri.Value;
                return uri.EndsWith("/table") ? "msoTable" : uri.EndsWith("/chart") ? "msoChart" : uri.EndsWith("/diagram") ? "msoSmartArt" : "msoEmbeddedOLEObject";
            }
            if (shape is P.ConnectionShape) { return Attr(shape.Descendants<A.PresetGeometry>().FirstOrDefault(), "prst") == "line" ? "msoLine" : "msoAutoShape"; }
            return Attr(Child(shape.FirstChild, "cNvSpPr"), "txBox") == "1" ? "msoTextBox" : "msoAutoShape";
        }

        //形状位置、大小(磅)；版式占位符未写时取母版对应占位符
        private static float Geometry(OpenXmlElement shape, SlideMasterPart master, string part, string attr)
        {
            OpenXmlElement xfrm = Xfrm(shape) ?? Xfrm(MasterPlaceholder(shape, master));
            long emu;
            return long.TryParse(Attr(Child(xfrm, part), attr), out emu) ? (float)(emu / 12700d) : 0f;
        }

        private static OpenXmlElement Xfrm(OpenXmlElement shape)
        {
            if (shape == null) { return null; }
            return Child(shape, "xfrm") ?? shape.Elements().Select(e => Child(e, "xfrm")).FirstOrDefault(e => e != null);
        }

        private static float Rotation(OpenXmlElement shape, SlideMasterPart master)
        {
            OpenXmlElement xfrm = Xfrm(shape) ?? Xfrm(MasterPlaceholder(shape, master));
            long rot;
            return long.TryParse(Attr(xfrm, "rot"), out rot) ? (float)(((rot / 60000d) % 360 + 360) % 360) : 0f;
        }

        private static string BodyPrAttr(OpenXmlElement shape, SlideMasterPart master, string attr)
        {
            return Attr(shape.Descendants<A.BodyProperties>().FirstOrDefault(), attr) ?? Attr(MasterPlaceholder(shape, master)?.Descendants<A.BodyProperties>().FirstOrDefault(), attr);
        }

        private static OpenXmlElement BodyPr(OpenXmlElement shape, SlideMasterPart master, string child)
        {
            return Child(shape.Descendants<A.BodyProperties>().FirstOrDefault(), child) ?? Child(MasterPlaceholder(shape, master)?.Descendants<A.BodyProperties>().FirstOrDefault(), child);
        }

        //MsoBlackWhiteMode的名称(spPr的bwMode)
        private static string BlackWhiteMode(OpenXmlElement shape)
        {
            string[] xml = { "gray", "ltGray", "invGray", "grayWhite", "blackGray", "blackWhite", "black", "white", "hidden" };
            string[] names = { "msoBlackWhiteGrayScale", "msoBlackWhiteLightGrayScale", "msoBlackWhiteInverseGrayScale", "msoBlackWhiteGrayOutline",
                "msoBlackWhiteBlackTextAndLine", "msoBlackWhiteHighContrast", "msoBlackWhiteBlack", "msoBlackWhiteWhite", "msoBlackWhiteDontShow" };
            int index = Array.IndexOf(xml, Attr(Child(shape, "spPr"), "bwMode"));
            return index < 0 ? "msoBlackWhiteAutomatic" : names[index];
        }

        #endregion

        #region 文本

        //形状的文本：段落以\r分隔，换行为\v(与TextRange.Text相同)
        private static string Text(OpenXmlElement shape)
        {
            P.TextBody body = shape is P.Shape ? ((P.Shape)shape).TextBody : null;
            if (body == null) { return ""; }
            return string.Join("\r", body.Elements<A.Paragraph>().Select(p => string.Concat(p.Elements().Select(e => e is A.Break ? "\v" : e is A.Run || e is A.Field ? e.GetFirstChild<A.Text>()?.Text : null))));
        }

        /// <summary>
        /// 文本(find为null时为全部文本，否则为找到的第一处)所在的文字块：(字符属性, 段落)；未找到为null。
        /// 没有文字时取第一段的段落结束属性
        /// </summary>
        private static List<Tuple<OpenXmlElement, A.Paragraph>> Runs(OpenXmlElement shape, string find)
        {
            P.TextBody body = shape is P.Shape ? ((P.Shape)shape).TextBody : null;
            if (body == null) { return find == null ? new List<Tuple<OpenXmlElement, A.Paragraph>> { Tuple.Create((OpenXmlElement)null, (A.Paragraph)null) } : null; }
            int start = -1;
            if (find != null && (start = Text(shape).IndexOf(find)) < 0) { return null; }
            var runs = new List<Tuple<OpenXmlElement, A.Paragraph>>();
            int offset = 0;
            foreach (A.Paragraph para in body.Elements<A.Paragraph>())
            {
                foreach (OpenXmlElement e in para.Elements())
                {
                    int length = e is A.Break ? 1 : e is A.Run || e is A.Field ? (e.GetFirstChild<A.Text>()?.Text ?? "").Length : 0;
                    if ((e is A.Run || e is A.Field) && (find == null || offset < start + find.Length && offset + length > start))
                    {
                        runs.Add(Tuple.Create(e.Elements().FirstOrDefault(c => c.LocalName == "rPr"), para));
                    }
                    offset += length;
                }
                offset++;
            }
            if (runs.Count == 0)
            {
                A.Paragraph para = body.Elements<A.Paragraph>().FirstOrDefault();
                runs.Add(Tuple.Create(para == null ? null : (OpenXmlElement)para.GetFirstChild<A.EndParagraphRunProperties>(), para));
            }
            return runs;
        }

        /// <summary>
        /// 段落级别的样式来源(lvlNpPr)：形状的lstStyle、版式占位符所继承的母版占位符lstStyle、母版txStyles(标题/正文/其他)、演示文稿默认文本样式
        /// </summary>
        private List<OpenXmlElement> LevelStyles(OpenXmlElement shape, A.Paragraph para, SlideMasterPart master)
        {
            int level = para == null || para.ParagraphProperties == null || para.ParagraphProperties.Level == null ? 0 : para.ParagraphProperties.Level.Value;
            string type = PhType(shape);
            P.TextStyles txStyles = master.SlideMaster.TextStyles;
            OpenXmlElement txStyle = type == null || txStyles == null ? null : type == "title" || type == "ctrTitle" ? (OpenXmlElement)txStyles.TitleStyle :
                new[] { "dt", "ftr", "sldNum", "hdr" }.Contains(type) ? (OpenXmlElement)txStyles.OtherStyle : txStyles.BodyStyle;
            OpenXmlElement masterPh = MasterPlaceholder(shape, master);
            OpenXmlElement[] lists = { shape.Descendants<A.ListStyle>().FirstOrDefault(), masterPh?.Descendants<A.ListStyle>().FirstOrDefault(), txStyle, pres.Presentation.DefaultTextStyle };
            return lists.Select(l => Child(l, "lvl" + (level + 1) + "pPr")).Where(l => l != null).ToList();
        }

        //文字的属性：字符属性中没有时依次取样式来源的defRPr；各处取值不同时为""
        private string RunValue(OpenXmlElement shape, string find, SlideMasterPart master, Func<OpenXmlElement, string> get)
        {
            List<string> values = (Runs(shape, find) ?? Runs(shape, null)).Select(r => new[] { r.Item1 }.Concat(LevelStyles(shape, r.Item2, master).Select(s => Child(s, "defRPr")))
                .Where(e => e != null).Select(get).FirstOrDefault(v => v != null)).Distinct().ToList();
            return values.Count == 1 ? values[0] : "";
        }

        //段落的属性：段落属性中没有时依次取样式来源；各段取值不同时为mixed
        private string ParaValue(OpenXmlElement shape, string find, SlideMasterPart master, Func<OpenXmlElement, string> get, string defaultValue, string mixed)
        {
            List<string> values = (Runs(shape, find) ?? Runs(shape, null)).Select(r => r.Item2).Distinct().Select(p => new OpenXmlElement[] { p == null ? null : p.ParagraphProperties }
                .Concat(LevelStyles(shape, p, master)).Where(e => e != null).Select(get).FirstOrDefault(v => v != null) ?? defaultValue).Distinct().ToList();
            return values.Count == 1 ? values[0] : mixed;
        }

        private string FontName(OpenXmlElement shape, string find, SlideMasterPart master, string script)
        {
            return RunValue(shape, find, master, e => ThemeFont(Attr(Child(e, script), "typeface"), master));
        }

        private string FontSize(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            return RunValue(shape, find, master, e => Attr(e, "sz") == null ? null : (float.Parse(Attr(e, "sz")) / 100f).ToString());
        }

        private bool Bold(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            string bold = RunValue(shape, find, master, e => Attr(e, "b"));
            return bold == "1" || bold == "true";
        }

        private string FontColor(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            return RunValue(shape, find, master, e => Child(e, "solidFill") == null ? null : Rgb(Child(e, "solidFill"), master) + "");
        }

        //PpParagraphAlignment的名称，或(textEffect时)MsoTextEffectAlignment的名称
        private string Alignment(OpenXmlElement shape, string find, SlideMasterPart master, bool textEffect)
        {
            string[] xml = { "l", "ctr", "r", "just", "dist", "thaiDist", "justLow" };
            string[] names = { "ppAlignLeft", "ppAlignCenter", "ppAlignRight", "ppAlignJustify", "ppAlignDistribute", "ppAlignThaiDistribute", "ppAlignJustifyLow" };
            MSOffice.MsoTextEffectAlignment[] effects = { MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentLeft, MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentCentered,
                MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentRight, MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentWordJustify,
                MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentLetterJustify, MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentLetterJustify,
                MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentWordJustify };
            string algn = ParaValue(shape, find, master, e => Attr(e, "algn"), "l", null);
            int index = Array.IndexOf(xml, algn);
            if (index < 0) { return textEffect ? MSOffice.MsoTextEffectAlignment.msoTextEffectAlignmentMixed.ToString() : "ppAlignmentMixed"; }
            return textEffect ? effects[index].ToString() : names[index];
        }

        private string BulletType(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            return ParaValue(shape, find, master, e => e.Elements().Select(c => c.LocalName == "buNone" ? "ppBulletNone" : c.LocalName == "buAutoNum" ? "ppBulletNumbered" :
                c.LocalName == "buBlip" ? "ppBulletPicture" : c.LocalName == "buChar" ? "ppBulletUnnumbered" : null).FirstOrDefault(v => v != null), "ppBulletNone", "ppBulletMixed");
        }

        //编号样式(PpNumberedBulletStyle的名称，由buAutoNum的type得到)；不是编号时为空
        private string BulletStyle(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            string type = ParaValue(shape, find, master, e => Child(e, "buAutoNum") != null ? Attr(Child(e, "buAutoNum"), "type") :
                Child(e, "buNone") != null || Child(e, "buChar") != null || Child(e, "buBlip") != null ? "" : null, "", "");
            if (string.IsNullOrEmpty(type)) { return ""; }
            type = type.Replace("ea1Chs", "simpChin").Replace("ea1Cht", "tradChin").Replace("Lc", "LC").Replace("Uc", "UC").Replace("Db", "DB").Replace("Wd", "WD");
            return "ppBullet" + char.ToUpper(type[0]) + type.Substring(1) + (type.EndsWith("ParenR") ? "ight" : "");
        }

        //行距：按行(spcPct)为行数，按磅(spcPts)为磅值
        private string SpaceWithin(OpenXmlElement shape, string find, SlideMasterPart master)
        {
            return ParaValue(shape, find, master, e =>
            {
                OpenXmlElement spacing = Child(e, "lnSpc");
                string pct = Attr(Child(spacing, "spcPct"), "val"), pts = Attr(Child(spacing, "spcPts"), "val");
                return pct != null ? (float.Parse(pct) / 100000f).ToString() : pts != null ? (float.Parse(pts) / 100f).ToString() : null;
            }, "1", "");
        }

        #endregion

        #region 颜色、主题、填充

        //主题字体(+mj-lt、+mn-ea等)换成主题中的字体；东亚字体为空时取简体中文的字体
        private static string ThemeFont(string typeface, SlideMasterPart master)
        {
            if (typeface == null || !typeface.StartsWith("+") || master.ThemePart == null) { return typeface; }
            A.FontScheme scheme = master.ThemePart.Theme.ThemeElements.FontScheme;
            OpenXmlElement fonts = typeface.StartsWith("+mj") ? (OpenXmlElement)scheme.MajorFont : scheme.MinorFont;
            string script = typeface.EndsWith("-ea") ? "ea" : typeface.EndsWith("-cs") ? "cs" : "latin";
            string face = Attr(Child(fonts, script), "typeface");
            if (string.IsNullOrEmpty(face) && script == "ea")
            {
                face = Attr(fonts.Elements<A.SupplementalFont>().FirstOrDefault(f => f.Script != null && f.Script.Value == "Hans"), "typeface");
            }
            return face ?? "";
        }

        private static string ThemeRgb(SlideMasterPart master, string schemeName)
        {
            return Rgb(Child(master.ThemePart.Theme.ThemeElements.ColorScheme, schemeName), master) + "";
        }

        /// <summary>
        /// 颜色(srgbClr、sysClr、schemeClr经母版clrMap和主题，含亮度调整)的RGB值(R + G*256 + B*65536)；无法得到时为null
        /// </summary>
        private static int? Rgb(OpenXmlElement holder, SlideMasterPart master)
        {
            OpenXmlElement color = holder == null ? null : holder.Elements().FirstOrDefault(e => e is A.RgbColorModelHex || e is A.SystemColor || e is A.SchemeColor);
            if (color == null) { return null; }
            int? rgb;
            if (color is A.SchemeColor)
            {
                string name = Attr(color, "val");
                string mapped = Attr(master.SlideMaster.ColorMap, name) ?? name;
                rgb = Rgb(Child(master.ThemePart.Theme.ThemeElements.ColorScheme, mapped), master);
            }
            else
            {
                string hex = Attr(color, color is A.SystemColor ? "lastClr" : "val");
                rgb = hex == null ? (int?)null : Convert.ToInt32(hex.Substring(4, 2) + hex.Substring(2, 2) + hex.Substring(0, 2), 16);
            }
            string lumMod = Attr(Child(color, "lumMod"), "val"), lumOff = Attr(Child(color, "lumOff"), "val");
            if (rgb == null || lumMod == null && lumOff == null) { return rgb; }
            return Luminance(rgb.Value, (lumMod == null ? 100000 : int.Parse(lumMod)) / 100000d, (lumOff == null ? 0 : int.Parse(lumOff)) / 100000d);
        }

        //按HSL调整亮度：L = L * mod + off
        private static int Luminance(int rgb, double mod, double off)
        {
            double r = (rgb & 0xFF) / 255d, g = ((rgb >> 8) & 0xFF) / 255d, b = ((rgb >> 16) & 0xFF) / 255d;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), l = (max + min) / 2, h = 0, s = 0, d = max - min;
            if (d > 0)
            {
                s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                h = max == r ? (g - b) / d + (g < b ? 6 : 0) : max == g ? (b - r) / d + 2 : (r - g) / d + 4;
                h /= 6;
            }
            l = Math.Min(1, Math.Max(0, l * mod + off));
            Func<double, double, double, double> hue = (p, q, t) =>
            {
                t = t < 0 ? t + 1 : t > 1 ? t - 1 : t;
                return t < 1 / 6d ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3d ? p + (q - p) * (2 / 3d - t) * 6 : p;
            };
            double q2 = l < 0.5 ? l * (1 + s) : l + s - l * s, p2 = 2 * l - q2;
            Func<double, int> c = v => (int)Math.Round(v * 255);
            return s == 0 ? c(l) | c(l) << 8 | c(l) << 16 : c(hue(p2, q2, h + 1 / 3d)) | c(hue(p2, q2, h)) << 8 | c(hue(p2, q2, h - 1 / 3d)) << 16;
        }

        //版式的背景(未设置时随母版)；layout为null时为母版背景
        private static OpenXmlElement Background(SlideLayoutPart layout, SlideMasterPart master)
        {
            P.Background bg = layout == null ? null : layout.SlideLayout.CommonSlideData.Background;
            return bg ?? master.SlideMaster.CommonSlideData.Background;
        }

        /// <summary>
        /// MsoFillType的名称。background时holder为p:bg(bgPr或引用主题背景样式)，否则为形状(spPr或引用主题填充样式)；无填充时为msoFillSolid
        /// </summary>
        private static string FillType(OpenXmlElement holder, SlideMasterPart master, bool background)
        {
            OpenXmlElement props = background ? Child(holder, "bgPr") : Child(holder, "spPr");
            OpenXmlElement fill = props == null ? null : props.Elements().FirstOrDefault(e => e.LocalName.EndsWith("Fill"));
            OpenXmlElement reference = background ? Child(holder, "bgRef") : Child(Child(holder, "style"), "fillRef");
            int idx;
            if (fill == null && reference != null && int.TryParse(Attr(reference, "idx"), out idx) && idx > 0)
            {
                A.FormatScheme format = master.ThemePart.Theme.ThemeElements.FormatScheme;
                OpenXmlElement styles = idx >= 1000 ? (OpenXmlElement)format.BackgroundFillStyleList : format.FillStyleList;
                fill = styles == null ? null : styles.Elements().ElementAtOrDefault(idx % 1000 - 1);
            }
            string name = fill == null ? "" : fill.LocalName;
            return name == "gradFill" ? "msoFillGradient" : name == "pattFill" ? "msoFillPatterned" : name == "grpFill" ? "msoFillBackground" :
                name == "blipFill" ? (Child(fill, "tile") != null ? "msoFillTextured" : "msoFillPicture") : "msoFillSolid";
        }

        //背景填充的透明度：纯色的alpha或图片的alphaModFix
        private static float Transparency(OpenXmlElement background)
        {
            OpenXmlElement props = Child(background, "bgPr");
            OpenXmlElement alpha = props == null ? null : props.Descendants().FirstOrDefault(e => e.LocalName == "alpha" || e.LocalName == "alphaModFix");
            string value = Attr(alpha, alpha != null && alpha.LocalName == "alpha" ? "val" : "amt");
            return value == null ? 0f : (float)(1 - int.Parse(value) / 100000d);
        }

        //透明色(clrChange的clrFrom)
        private static string TransparencyColor(OpenXmlElement picture, SlideMasterPart master)
        {
            OpenXmlElement change = picture.Descendants().FirstOrDefault(e => e.LocalName == "clrChange");
            return (Rgb(Child(change, "clrFrom"), master) ?? 0).ToString();
        }

        //MsoPictureColorType的名称：灰度、黑白、冲蚀(亮度70%对比度-70%)
        private static string ColorType(OpenXmlElement picture)
        {
            A.Blip blip = picture.Descendants<A.Blip>().FirstOrDefault();
            if (blip == null) { return "msoPictureAutomatic"; }
            OpenXmlElement lum = Child(blip, "lum");
            return Child(blip, "grayscl") != null ? "msoPictureGrayscale" : Child(blip, "biLevel") != null ? "msoPictureBlackAndWhite" :
                Attr(lum, "bright") == "70000" && Attr(lum, "contrast") == "-70000" ? "msoPictureWatermark" : "msoPictureAutomatic";
        }

        #endregion
    }
}
