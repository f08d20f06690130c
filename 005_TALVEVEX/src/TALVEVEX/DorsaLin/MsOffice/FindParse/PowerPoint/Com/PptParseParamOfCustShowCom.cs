using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// PowerPoint 自定义放映与放映设置的解析类—使用COM
    /// </summary>
    public class PptParseParamOfCustShowCom : AbstractPptParseParamOfCustShow
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfCustShowCom");

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            _Presentation objPres = obj as _Presentation;
            if (objPres == null)
                throw new IllegalMarkParamException("PptParseParamOfCustShowCom", "不是要求的MSPowerPoint._Presentation类型！");

            PptCustShowEnum ckey = PptCustShowEnum.NotSupport;
            try
            {
                ckey = (PptCustShowEnum)Enum.Parse(typeof(PptCustShowEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                ckey = PptCustShowEnum.NotSupport;
            }

            KsAnswerOfString ksanswer = new KsAnswerOfString();
            if (ckey == PptCustShowEnum.NotSupport)
            {
                ksanswer.ErrInfo = "不支持的属性类型！";
                return ksanswer;
            }

            SlideShowSettings settings = objPres.SlideShowSettings;
            if (ckey >= PptCustShowEnum.IsExists && ckey <= PptCustShowEnum.CustShowSlideOrderLst)
            {
                NamedSlideShow custShow = null;
                foreach (NamedSlideShow show in settings.NamedSlideShows)
                {
                    if (show.Name.Equals(CustShowName))
                    {
                        custShow = show;
                        break;
                    }
                }
                log.Debug("自定义放映'" + CustShowName + "'" + (custShow == null ? "不存在" : "存在"));
                if (ckey == PptCustShowEnum.IsExists)
                {
                    ksanswer.KsAnswerTxt = custShow == null ? "false" : "true";
                    return ksanswer;
                }
                if (custShow == null)
                {
                    ksanswer.ErrInfo = "未找到自定义放映'" + CustShowName + "'";
                    return ksanswer;
                }
                List<string> slideIds = new List<string>();
                List<string> slideOrder = new List<string>();
                foreach (object id in (Array)custShow.SlideIDs)
                {
                    slideIds.Add(id.ToString());
                    //幻灯片ID对应的幻灯片序号
                    foreach (Slide slide in objPres.Slides)
                    {
                        if (slide.SlideID == Convert.ToInt32(id))
                        {
                            slideOrder.Add(slide.SlideIndex.ToString());
                            break;
                        }
                    }
                }
                if (ckey == PptCustShowEnum.CustShowSlideNum)
                {
                    ksanswer.KsAnswerTxt = slideIds.Count.ToString();
                    return ksanswer;
                }
                return new KsAnswerOfStringList { LstResult = ckey == PptCustShowEnum.CustShowSlideIDsLst ? slideIds : slideOrder };
            }

            //放映设置
            switch (ckey)
            {
                case PptCustShowEnum.SlideShowName:
                    ksanswer.KsAnswerTxt = settings.SlideShowName;
                    break;
                case PptCustShowEnum.ShowOptions_LoopContinueUntilEsc:
                    ksanswer.KsAnswerTxt = settings.LoopUntilStopped == MsoTriState.msoTrue ? "true" : "false";
                    break;
                case PptCustShowEnum.ShowOptions_ShowWithoutNarr:
                    ksanswer.KsAnswerTxt = settings.ShowWithNarration == MsoTriState.msoTrue ? "false" : "true";
                    break;
                case PptCustShowEnum.ShowOptions_ShowWithoutAnima:
                    ksanswer.KsAnswerTxt = settings.ShowWithAnimation == MsoTriState.msoTrue ? "false" : "true";
                    break;
                case PptCustShowEnum.UsingTimingIfPresent:
                    ksanswer.KsAnswerTxt = settings.AdvanceMode == PpSlideShowAdvanceMode.ppSlideShowUseSlideTimings ? "true" : "false";
                    break;
                case PptCustShowEnum.SlideShowManualAdvance:
                    ksanswer.KsAnswerTxt = settings.AdvanceMode == PpSlideShowAdvanceMode.ppSlideShowManualAdvance ? "true" : "false";
                    break;
                case PptCustShowEnum.SlideShowType:
                    ksanswer.KsAnswerTxt = ((int)settings.ShowType).ToString();
                    break;
                case PptCustShowEnum.SlideShowRangeType:
                    ksanswer.KsAnswerTxt = ((int)settings.RangeType).ToString();
                    break;
                case PptCustShowEnum.PointerColor:
                    ksanswer.KsAnswerTxt = settings.PointerColor.RGB.ToString();
                    break;
            }
            return ksanswer;
        }
    }
}
