/*
 * Reads one property of a PowerPoint presentation through COM interop and returns it as a string
 * answer for scoring. GetKsAnswer parses the property key into a PptBodyEnum. One long if/else
 * chain then picks a branch that walks slides, shapes, sections, hyperlinks or animation timelines
 * and fills a KsAnswerOfString. The branches take their selectors from SlideNum, SectionNum, Find
 * and Define1, which this code reads but never sets. GetEffectNums serves the transition-count
 * branches and IsContainString serves the title search, while a logger records intermediate
 * findings. Every PowerPoint collection here is indexed from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;


using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// Answer reader for presentation-body properties over a live PowerPoint COM object. It
    /// declares no field besides the logger, so each answer depends on the presentation passed in
    /// and the selector values it reads.
    /// </summary>
    public class PptParseParamOfBodyCom : AbstractPptParseParamOfBody
    {
        /// <summary>
        /// Returns the property named by OpvbKey.PropKey; scoringResourcePath is not read. Results
        /// go in KsAnswerTxt, explanations in KsAnswerDescription and failures in ErrInfo. Some
        /// branches return early and the rest fall through to the final return. A key that parses
        /// to an enum value with no branch also reaches that return, with nothing set.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // A null or non-presentation argument raises an exception instead of producing an
            // error answer, because none of the branches can run without a presentation.
            _Presentation objPres = obj as _Presentation;

            if (objPres == null)
                throw new IllegalMarkParamException("PptParseParamOfBodyCom", "不是要求的MSPowerPoint._Presentation类型！");


            // NotSupport is the fallback for any key that cannot be turned into an enum value.
            PptBodyEnum ckey = PptBodyEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "slidecountnums" selects SlideCountNums. Any parse
                // failure, including an unknown or null key, is caught and becomes NotSupport
                // instead of propagating.
                ckey = (PptBodyEnum)Enum.Parse(typeof(PptBodyEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                ckey = PptBodyEnum.NotSupport;
            }

            // One answer object per call; each branch writes only the fields it needs.
            KsAnswerOfString ksanswer = new KsAnswerOfString();
            // An unsupported key returns at once with only ErrInfo set, so the caller gets no
            // answer text.
            if (ckey == PptBodyEnum.NotSupport)
            {
                ksanswer.ErrInfo = "不支持的属性类型！";
                return ksanswer;
            }

            string answer = String.Empty;
            if (ckey == PptBodyEnum.SlideCountNums)
            {
                // Counts every slide in the presentation, regardless of section.
                int count = 0;
                if (objPres != null)
                {
                    count = objPres.Slides.Count;
                }
                else
                {
                    ksanswer.ErrInfo = "MSPowerPoint._Presentation对象为空！";
                    return ksanswer;
                }

                ksanswer.KsAnswerTxt = count.ToString();
            }
            else if (ckey == PptBodyEnum.SectionCount)
            {
                // Number of sections defined in the presentation.
                int sections = 0;
                if (objPres != null)
                {
                    sections = objPres.SectionProperties.Count;
                }
                else
                {
                    ksanswer.ErrInfo = "MSPowerPoint._Presentation对象为空！";
                    return ksanswer;
                }

                ksanswer.KsAnswerTxt = sections.ToString();
            }
            else if (ckey == PptBodyEnum.TimeLineNotRepeatNums)
            {
                // Collects the distinct effect types in each slide's main animation sequence,
                // compared by enum name, so two effects of the same type on different slides count
                // once. Only the main sequence is read.
                List<string> list = new List<string>();
                int lCount = objPres.Slides.Count;
                for (int i = 1; i <= lCount; i++)
                {
                    // The inner bound re-reads MainSequence.Count on each pass; the loop does not
                    // change the collection.
                    for (int j = 1; j <= objPres.Slides[i].TimeLine.MainSequence.Count; j++)
                    {
                        MsoAnimEffect type = objPres.Slides[i].TimeLine.MainSequence[j].EffectType;
                        if (!list.Contains(type.ToString()))
                        {
                            list.Add(type.ToString());
                        }
                    }
                }

                ksanswer.KsAnswerTxt = list.Count.ToString();
            }
            else if (ckey == PptBodyEnum.EntryEffectNums)
            {
                // Counts transitions, repeats included, within SectionNum, or across all slides
                // when SectionNum is zero or less. Slides with no transition are skipped, so three
                // slides with Fade, Fade and none give 2.
                int count = GetEffectNums(objPres, true, SectionNum);
                ksanswer.KsAnswerTxt = count.ToString();
                ksanswer.KsAnswerDescription = "给定范围内幻灯片切换方式(包含重复)数量为:" + count.ToString();
            }
            else if (ckey == PptBodyEnum.EntryEffectNotRepeatNums)
            {
                // Same scan, but each transition type counts once: Fade, Fade and Push give 2.
                int count = GetEffectNums(objPres, false, SectionNum);
                ksanswer.KsAnswerTxt = count.ToString();
                ksanswer.KsAnswerDescription = "给定范围内幻灯片不重复切换方式数量为:" + count.ToString();


            }
            else if (ckey == PptBodyEnum.SlidesHyperlinkNums)
            {
                // Counts hyperlinks on all slides that have an external address or a sub-address
                // inside the document. A link with both empty is not counted, and a link with both
                // set counts once.
                int sCount = objPres.Slides.Count;
                int count = 0;
                for (int i = 1; i <= sCount; i++)
                {

                    foreach (Hyperlink hl in objPres.Slides[i].Hyperlinks)
                    {
                        // A link counts when either address part is present.
                        if (!String.IsNullOrEmpty(hl.Address) || !String.IsNullOrEmpty(hl.SubAddress))
                        {
                            count++;
                        }
                    }

                }

                ksanswer.KsAnswerTxt = count.ToString();
            }
            else if (ckey == PptBodyEnum.SlideByIndexHyperlinkNums)
            {
                // Same count, limited to slide SlideNum. A SlideNum of zero or less widens it to
                // all slides, and a SlideNum beyond the slide count matches nothing and gives 0.
                int sCount = objPres.Slides.Count;
                int count = 0;
                for (int i = 1; i <= sCount; i++)
                {
                    if (i == SlideNum || SlideNum <= 0)
                    {
                        foreach (Hyperlink hl in objPres.Slides[i].Hyperlinks)
                        {
                            if (!String.IsNullOrEmpty(hl.Address) || !String.IsNullOrEmpty(hl.SubAddress))
                            {
                                count++;
                            }
                        }
                    }

                }

                ksanswer.KsAnswerTxt = count.ToString();
                return ksanswer;
            }
            else if (ckey == PptBodyEnum.LayoutNums)
            {
                // Counts distinct slide layouts by enum name, so five slides that use only the
                // title and title-only layouts give 2.
                int sCount = objPres.Slides.Count;
                List<string> list = new List<string>();
                for (int i = 1; i <= sCount; i++)
                {
                    PpSlideLayout layout = objPres.Slides[i].Layout;

                    if (!list.Contains(layout.ToString()))
                    {
                        list.Add(layout.ToString());
                    }

                }

                ksanswer.KsAnswerTxt = list.Count.ToString();
            }
            else if (ckey == PptBodyEnum.TextSchemeColorNums)
            {
                // Counts text items whose font colour comes from a theme colour. The items are
                // enumerated from the range that Paragraphs(-1, -1) returns for each text-bearing
                // shape.
                int sCount = objPres.Slides.Count;
                int count = 0;
                for (int i = 1; i <= sCount; i++)
                {

                    for (int j = 1; j <= objPres.Slides[i].Shapes.Count; j++)
                    {
                        // Shapes without a text frame, such as pictures, are skipped before their
                        // TextFrame is touched.
                        if (objPres.Slides[i].Shapes[j].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            TextRange range = objPres.Slides[i].Shapes[j].TextFrame.TextRange.Paragraphs(-1, -1);
                            foreach (TextRange item in range)
                            {
                                // Any theme colour counts; an explicit RGB colour reports
                                // msoNotThemeColor and does not.
                                if (item.Font.Color.ObjectThemeColor != Microsoft.Office.Core.MsoThemeColorIndex.msoNotThemeColor)
                                {
                                    count++;
                                }
                            }
                        }


                    }

                }

                ksanswer.KsAnswerTxt = count.ToString();
                

            }
            else if (ckey == PptBodyEnum.MediaTypeSoundAutoLoopPlayNums)
            {
                // Counts sound media shapes and, separately, those set to loop until stopped. The
                // answer is the looping count, and the description carries both, for example 3
                // sounds with 2 looping.
                int sCount = objPres.Slides.Count;
                int count = 0;//音频总数
                int realCount = 0; //自动循环播放设置
                for (int i = 1; i <= sCount; i++)
                {

                    for (int j = 1; j <= objPres.Slides[i].Shapes.Count; j++)
                    {
                        // Media is checked first so that MediaType is only read on media shapes.
                        if (objPres.Slides[i].Shapes[j].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                        {
                            if (objPres.Slides[i].Shapes[j].MediaType == PpMediaType.ppMediaTypeSound)
                            {
                                count++;
                                // Looping is read from the shape's play settings; anything but
                                // msoTrue, including mixed, counts as not looping.
                                if (objPres.Slides[i].Shapes[j].AnimationSettings.PlaySettings.LoopUntilStopped == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    realCount++;
                                }
                            }
                        }

                    }

                }
                ksanswer.KsAnswerDescription = " 音频个数:'" + count.ToString() + "' 对应的自动循环播放设置数：'" + realCount.ToString() + "'";

                ksanswer.KsAnswerTxt = realCount.ToString();
            }
            else if (ckey == PptBodyEnum.PicNums)
            {
                // Counts embedded and linked pictures, plus placeholders that hold a picture, so a
                // picture dropped into a content placeholder still counts. Only top-level shapes
                // are walked, so pictures inside a group shape are not visited.
                int sCount = objPres.Slides.Count;
                int count = 0;
                for (int i = 1; i <= sCount; i++)
                {
                    int np = objPres.Slides[i].Shapes.Count;
                    for (int j = 1; j <= np; j++)
                    {
                        Microsoft.Office.Interop.PowerPoint.Shape shape = objPres.Slides[i].Shapes[j];
                        // A picture placeholder reports msoPlaceholder as its Type, which is why
                        // the else branch looks at ContainedType.
                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                        {
                            count++;
                        }
                        else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
                        {
                            if (shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)
                            {
                                count++;
                            }
                        }

                    }

                }

                ksanswer.KsAnswerTxt = count.ToString();

            }
            else if (ckey == PptBodyEnum.GradientNumRange)
            {
                // Counts slides whose background is anything other than a solid white fill. A
                // gradient, texture, picture or solid non-white fill each adds one.
                int sCount = objPres.Slides.Count;
                int count = 0;//渐变填充
                // ColorTranslator.ToOle gives white in the same integer colour form that
                // Fill.ForeColor.RGB reports, so the two compare directly.
                int adornColor = ColorTranslator.ToOle(Color.White);//背景修饰颜色
                for (int i = 1; i <= sCount; i++)
                {
                    // Both conditions must hold to skip a slide; a solid fill of any other colour
                    // is counted.
                    if (objPres.Slides[i].Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillSolid
                        && objPres.Slides[i].Background.Fill.ForeColor.RGB == adornColor)
                    {

                    }
                    else
                        count++;
                }

                ksanswer.KsAnswerTxt = count.ToString();


            }
            else if (ckey == PptBodyEnum.HyperlinkContent)
            {
                // Returns the address of the first hyperlink on slide SlideNum whose display text
                // contains Find, ignoring case. A SlideNum larger than the slide count ends with
                // an error and logs the real count.
                int sCount = objPres.Slides.Count;
                if (sCount < SlideNum)
                {
                    ksanswer.ErrInfo = "考生幻灯片个数小于指定的参数！";
                    log.Debug("考生幻灯片个数为:" + sCount.ToString());
                    return ksanswer;
                }

                // Slides is 1-based, so SlideNum 1 is the first slide.
                Slide currentSlide = objPres.Slides[SlideNum];
                int hcount = currentSlide.Hyperlinks.Count;
                string strHyperlink = String.Empty;
                if (hcount > 0)
                {
                    foreach (Hyperlink link in currentSlide.Hyperlinks)
                    {
                        // Display text is trimmed first, so a link whose text is only spaces is
                        // skipped by the empty check below.
                        string dispalyText = link.TextToDisplay.Trim();
                        log.Debug("链接文本为'" + dispalyText + "';题目参数中链接文本为'" + Find + "'");
                        if (!string.IsNullOrEmpty(dispalyText) && dispalyText.ToLower().Contains(Find.ToLower()))
                        {
                            log.Debug("题目参数中链接文本为'" + Find + "',包含考生作答的链接文本！");
                            // Address is preferred; SubAddress serves links to places inside the
                            // presentation, such as another slide.
                            if (!String.IsNullOrEmpty(link.Address))
                            {
                                strHyperlink = link.Address;
                            }
                            else
                            {
                                strHyperlink = link.SubAddress;
                            }
                            log.Debug("链接地址为'" + strHyperlink + "'");

                            ksanswer.KsAnswerTxt = strHyperlink;
                            return ksanswer;
                        }

                    }
                    // Reached only when the slide has links but none of them matched Find.
                    ksanswer.ErrInfo = "考生未按要求设置超链接！具体参见日志。";
                }
                else
                {
                    ksanswer.ErrInfo = "考生未设置超链接！";
                }
            }
            else if (ckey == PptBodyEnum.FindSlidesTitle)
            {
                // Searches for Find in the text of the first shape on each slide, comparing
                // through IsContainString, which ignores spaces and case. The search stops at the
                // first slide that matches and reports true.
                int sCount = objPres.Slides.Count;
                string findTxt = Find;
                string title = String.Empty;
                bool isFind = false;
                for (int i = 1; i <= sCount; i++)
                {
                    int shapeCount = objPres.Slides[i].Shapes.Count;
                    if (shapeCount >= 1)
                    {
                        // Only the first shape of each slide is read, so text in a shape placed
                        // later in the shape order is never searched.
                        Microsoft.Office.Interop.PowerPoint.Shape oneShape = objPres.Slides[i].Shapes[1];
                        if (oneShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            // Checking HasTextFrame and then HasText keeps empty text boxes and
                            // non-text shapes out of the comparison.
                            if (oneShape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                title = oneShape.TextFrame.TextRange.Text;

                                if (IsContainString(title, findTxt))
                                {
                                    ksanswer.KsAnswerTxt = "true";
                                    ksanswer.KsAnswerDescription = "第1个图形中找到了:" + title;
                                    log.Debug("在第'" + i.ToString() + "'个幻灯片的第1个图形中找到给定文字,'" + title + "'");
                                    isFind = true;
                                    break;
                                }
                            }

                        }
                    }
                }
                // With no match the answer is the string false, not an ErrInfo, so a missing title
                // scores as a plain negative.
                if (!isFind)
                {
                    ksanswer.KsAnswerTxt = "false";
                    ksanswer.KsAnswerDescription = "未找到要求的文字'" + findTxt + "'";
                    log.Debug(ksanswer.KsAnswerDescription);
                }    
            }
            else if (ckey ==  PptBodyEnum.DisplayOnTitleSlide)
            {
                // Checks that slides with the title layout hide both the footer and the slide
                // number while every other slide shows both. The first slide that breaks either
                // half sets the answer to false and stops the scan.
                int sCount = objPres.Slides.Count;
                bool isNotSet = true;
                for (int i = 1; i <= sCount; i++)
                {
                    Slide currentSlide = objPres.Slides[i];
                    // On both sides a tri-state other than the required one, such as mixed, counts
                    // as breaking the rule.
                    if ( currentSlide.Layout== PpSlideLayout.ppLayoutTitle)
                    {
                        if (currentSlide.HeadersFooters.Footer.Visible != Microsoft.Office.Core.MsoTriState.msoFalse ||
                       currentSlide.HeadersFooters.SlideNumber.Visible != Microsoft.Office.Core.MsoTriState.msoFalse)
                        {
                            isNotSet = false;
                            break;
                        }
                    }
                    else
                    {
                        if (currentSlide.HeadersFooters.Footer.Visible != Microsoft.Office.Core.MsoTriState.msoTrue ||
                      currentSlide.HeadersFooters.SlideNumber.Visible != Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            isNotSet = false;
                            break;
                        }
                    }
                }

                // true means every slide passed. A presentation with no slides also gives true,
                // because nothing cleared the flag.
                ksanswer.KsAnswerTxt = isNotSet?"true":"false";
                if (!isNotSet)
                {
                    ksanswer.KsAnswerDescription = "未按题目要求【除标题页之外，为其他幻灯片添加页脚及幻灯片编号】设置";
                }
                else
                {
                    ksanswer.KsAnswerDescription = "按题目要求【除标题页之外，为其他幻灯片添加页脚及幻灯片编号】";
                }
                log.Debug(ksanswer.KsAnswerDescription);
            }
            else if (ckey == PptBodyEnum.FindSectionName)
            {
                // With SectionNum -1 the names of all sections are joined, each followed by a
                // comma, so sections A and B give "A,B,". Otherwise the single name is returned,
                // or an empty answer with a description when the section does not exist.
                int sCount = objPres.SectionProperties.Count;
                string sectionName = "";
                if(SectionNum==-1)
                {
                    for(int i = 1;i<=sCount;i++)
                    {
                        // SectionProperties.Name takes a 1-based section index.
                        sectionName += objPres.SectionProperties.Name(i) + ",";
                    }
                }
                else
                {
                    if (sCount >= SectionNum)
                        sectionName = objPres.SectionProperties.Name(SectionNum);
                    else
                        ksanswer.KsAnswerDescription = "未找到指定的第'" + SectionNum.ToString() + "'节!";

                }
                log.Debug("找到指定节'" + SectionNum.ToString() + "'的名称为'" + sectionName.ToString() + "'");
                ksanswer.KsAnswerTxt = sectionName;
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.SectionSlidesCount)
            {
                // SectionNum -1 stands for the whole presentation and returns the total slide
                // count. Otherwise the count comes from SlidesCount, and a section that does not
                // exist leaves it at 0.
                int sCount = 0;
                int sectionsCount = objPres.SectionProperties.Count;
                if (SectionNum == -1)
                {
                    sCount = objPres.Slides.Count;
                }
                else
                {
                    if (sectionsCount >= SectionNum)
                        sCount = objPres.SectionProperties.SlidesCount(SectionNum);
                    else
                        ksanswer.KsAnswerDescription = "未找到指定的第'" + SectionNum.ToString() + "'节!";
                }
                ksanswer.KsAnswerTxt = sCount.ToString();
                ksanswer.KsAnswerDescription = "找到指定节'" + SectionNum.ToString() + "'下数量为"+ sCount.ToString();
                log.Debug(ksanswer.KsAnswerDescription);
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.SectionFirstSlideIndex)
            {
                // SectionNum -1 reports 1, the first slide of the whole deck. Otherwise it returns
                // the first slide index of that section, or 0 when the section does not exist.
                int firstIndex = 0;
                int sectionsCount = objPres.SectionProperties.Count;
                if (SectionNum == -1)
                    firstIndex = 1;
                else
                {
                    if (sectionsCount >= SectionNum)
                        firstIndex = objPres.SectionProperties.FirstSlide(SectionNum);
                    else
                        ksanswer.KsAnswerDescription = "未找到指定的第'" + SectionNum.ToString() + "'节!";

                }
                ksanswer.KsAnswerTxt = firstIndex.ToString();
                ksanswer.KsAnswerDescription = "找到指定节'" + SectionNum.ToString() + "'下第一张幻灯片序号为" + firstIndex.ToString();
                log.Debug(ksanswer.KsAnswerDescription);
                return ksanswer;


            }
            else if (ckey == PptBodyEnum.SlideNumberVisible)
            {
                ////获取幻灯片是否显示页码
                int n = 0;
                // n is counted during enumeration, so it equals the 1-based position; the branch
                // returns on the SlideNum-th slide. Both false and mixed visibility answer false,
                // and a SlideNum outside the deck ends in ErrInfo.
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (SlideNum == n)
                    {
                        if (slide.HeadersFooters.SlideNumber.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            ksanswer.KsAnswerTxt = "true";
                            ksanswer.KsAnswerDescription = "页码已显示";
                        }
                        else
                        {
                            ksanswer.KsAnswerTxt = "false";
                            ksanswer.KsAnswerDescription = "页码未显示";
                        }
                        return ksanswer;
                    }
                }

                ksanswer.ErrInfo = "未找到第" + SlideNum.ToString() + "个幻灯片。";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.DateAndTimeVisible)
            {
                /////获取幻灯片是否显示日期和时间
                int n = 0;
                // Same positional lookup as the slide-number check, reading the date and time
                // placeholder instead.
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (SlideNum == n)
                    {
                        if (slide.HeadersFooters.DateAndTime.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            ksanswer.KsAnswerTxt = "true";
                            ksanswer.KsAnswerDescription = "日期和时间已显示";
                        }
                        else
                        {
                            ksanswer.KsAnswerTxt = "false";
                            ksanswer.KsAnswerDescription = "日期和时间未显示";
                        }
                        return ksanswer;
                    }
                }
                ksanswer.ErrInfo = "未找到第" + SlideNum.ToString() + "个幻灯片。";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.AutoTransitionTime|| ckey == PptBodyEnum.IsAdvanceOnTime|| ckey == PptBodyEnum.AutoTransitionDuration|| ckey == PptBodyEnum.AutoTransitionSoundName)
            {
                /////获取幻灯片切换时间
                int n = 0;
                // For these transition keys, a SlideNum of zero or less falls back to the first
                // slide.
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        if(ckey == PptBodyEnum.AutoTransitionTime )
                        {
                            // The advance time is returned only when automatic advance is on;
                            // otherwise the answer is -1, which tells off apart from a 0-second
                            // advance.
                            if (slide.SlideShowTransition.AdvanceOnTime == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                ksanswer.KsAnswerTxt = slide.SlideShowTransition.AdvanceTime.ToString();
                            }
                            else
                            {
                                ksanswer.KsAnswerTxt = "-1";
                            }
                        }
                        else if( ckey == PptBodyEnum.IsAdvanceOnTime)
                        {
                            ksanswer.KsAnswerTxt = slide.SlideShowTransition.AdvanceOnTime == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        }
                        else if (ckey == PptBodyEnum.AutoTransitionDuration)
                        {
                            ksanswer.KsAnswerTxt = slide.SlideShowTransition.Duration.ToString();
                        }
                        else if (ckey == PptBodyEnum.AutoTransitionSoundName)
                        {
                            // With no transition sound, the answer text stays unset rather than
                            // empty or false.
                            if (slide.SlideShowTransition.SoundEffect.Type != PpSoundEffectType.ppSoundNone)
                            {
                                ksanswer.KsAnswerTxt = slide.SlideShowTransition.SoundEffect.Name;
                            }
                        }
                        return ksanswer;
                    }
                }
                // Reached only when the presentation has fewer slides than the requested position.
                ksanswer.ErrInfo = "根据题目要求未找到正确的作答";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.GetAllMediaFile)
            {
                // Lists the names of sound media shapes on the chosen slide, each followed by a
                // comma. A slide with none, or a position past the end, gives an empty string and
                // no error.
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                StringBuilder sb = new StringBuilder();
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        int npg = slide.Shapes.Count;
                        for (int i = 1; i <= npg; i++)
                        {
                            if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                            {
                                if (slide.Shapes[i].MediaType == PpMediaType.ppMediaTypeSound)
                                {
                                    sb.Append(slide.Shapes[i].Name + ",");
                                }
                            }

                        }
                    }
                }
                ksanswer.KsAnswerTxt = sb.ToString();
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.GetObjectNameByType || ckey ==  PptBodyEnum.GetObjectOleValueByType)
            {
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                StringBuilder sb = new StringBuilder();
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        int npg = slide.Shapes.Count;
                        for (int i = 1; i <= npg; i++)
                        {
                            // Matches shapes whose MsoShapeType name contains Define1 as a
                            // case-sensitive substring, so Define1 "Media" selects msoMedia
                            // shapes.
                            if (slide.Shapes[i].Type.ToString().Contains(Define1))
                            {
                                if (ckey == PptBodyEnum.GetObjectNameByType)
                                {
                                    sb.Append(slide.Shapes[i].Name + ",");
                                }
                                else if (ckey == PptBodyEnum.GetObjectOleValueByType)
                                {
                                    // The OLE object is read late-bound through its Movie member,
                                    // and each value is followed by a comma.
                                    sb.Append(slide.Shapes[i].OLEFormat.Object.Movie + ",");
                                }
                            }
                        }
                    }
                }
                ksanswer.KsAnswerTxt = sb.ToString();
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.IsExistsMediaTypeSound || ckey ==PptBodyEnum.MediaVideoName||ckey== PptBodyEnum.MediaVideoProps)
            {
                // Finds the first sound or video shape on the chosen slide and answers from it:
                // true for the existence key, the shape name for the name key, or one property
                // chosen by the wording of Define1. When the slide has no such shape, all three
                // keys answer false.
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        int npg = slide.Shapes.Count;
                        for (int i = 1; i <= npg; i++)
                        {
                            if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                            {
                                // Despite the key names, sound and video shapes are treated alike
                                // here, so the first of either kind decides the answer.
                                if (slide.Shapes[i].MediaType == PpMediaType.ppMediaTypeSound || slide.Shapes[i].MediaType == PpMediaType.ppMediaTypeMovie)
                                {
                                    if (ckey == PptBodyEnum.IsExistsMediaTypeSound)
                                    {

                                        ksanswer.KsAnswerTxt = "true";
                                    }
                                    else if (ckey == PptBodyEnum.MediaVideoName)
                                    {
                                        ksanswer.KsAnswerTxt = slide.Shapes[i].Name;
                                    }
                                    else if (ckey == PptBodyEnum.MediaVideoProps)
                                    {

                                        // Only one property is read, the first one whose phrase
                                        // appears in Define1. If neither phrase appears, the
                                        // answer is an empty string.
                                        string strProps = "";

                                        if (Define1.Contains("触发类型"))
                                        {
                                            strProps += slide.Shapes[i].AnimationSettings.AdvanceMode.ToString() + "|";
                                        }
                                        else if (Define1.Contains("未播放时隐藏"))
                                        {
                                            strProps += slide.Shapes[i].AnimationSettings.PlaySettings.HideWhileNotPlaying.ToString() + "|";
                                        }

                                        // Trim removes the separator added after the single value.
                                        ksanswer.KsAnswerTxt = strProps.Trim('|');
                                    }
                                    return ksanswer;
                                }
                            }

                        }
                    }
                }
                ksanswer.KsAnswerTxt = "false";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.PicTxtTimeLinesOrder)
            {
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                // Define1 lists the expected items separated by @@, such as "Pic@@Title". An empty
                // list passes at once as true.
                string[] strItems = Define1.Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries);
             
                if (strItems.Length == 0)
                {
                    ksanswer.KsAnswerTxt = "true";
                    return ksanswer;
                }
                int items = strItems.Length;
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        // A slide without any main-sequence animation reports an error instead of
                        // false.
                        int tlc = slide.TimeLine.MainSequence.Count;
                        if(tlc==0)
                        {
                            ksanswer.ErrInfo = "考生未设置动画！";
                            return ksanswer;
                        }
                        string txt = "";//当前正在测试的元素
                        string testItems = "";
                        int find = 0;
                        for (int i = 1; i <= tlc; i++)
                        {
                            // Each effect is labelled by its shape's text, or by Pic or SmartArt
                            // for those shape kinds, including placeholders that hold them.
                            if (slide.TimeLine.MainSequence[i].Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue&&
                                slide.TimeLine.MainSequence[i].Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                txt = slide.TimeLine.MainSequence[i].Shape.TextFrame.TextRange.Text;
                            }
                            else if (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                    slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture ||
                                   (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder &&
                                   (slide.TimeLine.MainSequence[i].Shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                   slide.TimeLine.MainSequence[i].Shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)))
                            {
                                txt = "Pic";
                            }
                            else if (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoSmartArt||
                                (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder &&
                                   slide.TimeLine.MainSequence[i].Shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoSmartArt))
                            {
                                txt = "SmartArt";
                            }
                            // Items must appear in order but need not be adjacent. With expected
                            // Pic then Title and effects on Title, Pic and Title, the first effect
                            // is skipped, the second matches Pic and the third matches Title,
                            // giving true. Comparison is a case-insensitive substring test.
                            if (find < items && txt.ToLower().Contains(strItems[find].ToLower()))
                            {
                                testItems += txt + " ===== ";
                                find++;
                            }
                            // Stopping at the last item keeps find from going past items, and
                            // effects that come later are not examined.
                            if(find==items)
                            {
                                break;
                            }    
                        }
                        if(find>=items)
                        {
                            ksanswer.KsAnswerTxt = "true";
                        }
                        else
                        {
                            ksanswer.KsAnswerTxt = "false";
                        }
                        // The description lists the matched labels in the order they were found.
                        ksanswer.KsAnswerDescription = testItems;
                        return ksanswer;
                    }
                }
                ksanswer.KsAnswerTxt = "false";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.PicTimeLinesOrderShapeLeft)
            {
                // Collects the Left positions of picture effects in animation order, then
                // classifies them: 0 when positions never decrease, 1 when they never increase, 2
                // otherwise. Positions 10, 50, 90 give 0; 90, 50, 10 give 1; 10, 90, 50 give 2.
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                List<double> leftValues = new List<double>();
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        int tlc = slide.TimeLine.MainSequence.Count;
                        if(tlc==0)
                        {
                            ksanswer.ErrInfo = "考生未设置动画！";
                            return ksanswer;
                        }
                        for (int i = 1; i <= tlc; i++)
                        {
                            if (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                 slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture ||
                                 (slide.TimeLine.MainSequence[i].Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder &&
                                 (slide.TimeLine.MainSequence[i].Shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                                 slide.TimeLine.MainSequence[i].Shape.PlaceholderFormat.ContainedType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture)))
                            {

                                leftValues.Add(slide.TimeLine.MainSequence[i].Shape.Left);
                            }
                        }
                        bool s = true, m = true;
                        double temp = 0;
                        // s stays true unless a position drops and m stays true unless one rises,
                        // each compared with the previous position. Equal positions, a single
                        // picture or no pictures leave both flags true, so 0 wins.
                        for (int i = 0; i < leftValues.Count; i++)
                        {
                            if (i == 0)
                            {
                                temp = leftValues[i];
                                temp = leftValues[i];
                            }
                            else
                            {
                                if (leftValues[i] > temp)
                                {
                                    m = false;
                                }
                                if (leftValues[i] < temp)
                                {
                                    s = false;
                                }
                                temp = leftValues[i];

                            }
                        }
                        if (s)
                            ksanswer.KsAnswerTxt = "0";
                        else if (m)
                            ksanswer.KsAnswerTxt = "1";
                        else
                            ksanswer.KsAnswerTxt = "2";
                        return ksanswer;
                        
                    }
                }
                ksanswer.KsAnswerTxt = "false";
                return ksanswer;

            }
            else if (ckey == PptBodyEnum.HasSlideAnimEffect_In || ckey ==PptBodyEnum.HasSlideAnimEffect_Out || ckey == PptBodyEnum.SlideAnimEffect_Out_In_Order)
            {
                // The In and Out keys answer true at the first entrance or exit effect in the main
                // sequence. If no effect matches, the loop ends and the answer is false.
                int n = 0;
                int intNum = SlideNum <= 0 ? 1 : SlideNum;
                foreach (Slide slide in objPres.Slides)
                {
                    n++;
                    if (intNum == n)
                    {
                        int npg = slide.TimeLine.MainSequence.Count;
                        if (npg == 0)
                        {
                            ksanswer.ErrInfo = "考生未设置动画！";
                            return ksanswer;
                        }
                        string result = "";
                        for (int i = 1; i <= npg; i++)
                        {
                            Effect effect = slide.TimeLine.MainSequence[i];
                            if (ckey == PptBodyEnum.HasSlideAnimEffect_In && effect.Exit == Microsoft.Office.Core.MsoTriState.msoFalse)
                            {
                                ksanswer.KsAnswerTxt = "true";
                                return ksanswer;
                            }
                            if (ckey == PptBodyEnum.HasSlideAnimEffect_Out && effect.Exit == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                ksanswer.KsAnswerTxt = "true";
                                return ksanswer;
                            }
                            // One digit per effect, 1 for a non-exit effect and 2 for an exit
                            // effect, so entrance, exit, entrance gives "121" for the order key.
                            result += effect.Exit == Microsoft.Office.Core.MsoTriState.msoTrue ?"2" : "1";//1载入动画 2退出动画
                            
                        }
                        if(ckey== PptBodyEnum.SlideAnimEffect_Out_In_Order)
                        {
                            ksanswer.KsAnswerTxt = result;
                            return ksanswer;
                        }
                    }
                }
                ksanswer.KsAnswerTxt = "false";
                return ksanswer;
                

            }
            else if (ckey == PptBodyEnum.IsEqualBackground)
            {
                // Define1 holds the 1-based position of the reference slide, and SlideNum is the
                // slide compared with it.
                int sCount = objPres.Slides.Count;
                Slide SearchSlide = null;
                bool isFind = false;
                int slideID = Convert.ToInt32(Define1);
                for (int i = 1; i <= sCount; i++)
                {
                    if (i != slideID)
                        continue;

                    SearchSlide = objPres.Slides[i];
                    isFind = true;
                }

                if (isFind)
                {
                    for (int i = 1; i <= sCount; i++)
                    {
                        if (i != SlideNum)
                            continue;

                        // Backgrounds match when the fill types agree and the value for that type
                        // agrees as well: colour for solid, pattern for patterned, preset gradient
                        // for gradient and preset texture for textured. Any other fill type, such
                        // as a picture, compares as false.
                        if (SearchSlide.Background.Fill.Type == objPres.Slides[i].Background.Fill.Type)
                        {
                            if (SearchSlide.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillSolid
                                && SearchSlide.Background.Fill.ForeColor.RGB == objPres.Slides[i].Background.Fill.ForeColor.RGB)
                            {
                                ksanswer.KsAnswerTxt = "true";
                            }
                            else if (SearchSlide.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillPatterned
                               && SearchSlide.Background.Fill.Pattern == objPres.Slides[i].Background.Fill.Pattern)
                            {
                                ksanswer.KsAnswerTxt = "true";
                            }
                            else if (SearchSlide.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillGradient
                                && SearchSlide.Background.Fill.PresetGradientType == objPres.Slides[i].Background.Fill.PresetGradientType)
                            {
                                ksanswer.KsAnswerTxt = "true";
                            }
                            else if (SearchSlide.Background.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillTextured
                               && SearchSlide.Background.Fill.PresetTexture == objPres.Slides[i].Background.Fill.PresetTexture)
                            {
                                ksanswer.KsAnswerTxt = "true";
                            }
                            else
                            {
                                ksanswer.KsAnswerTxt = "false";
                            }
                        }
                        else
                        {
                            ksanswer.KsAnswerTxt = "false";
                        }
                    }

                }
                else
                {
                    ksanswer.ErrInfo = "未找到比对标准幻灯片";
                }
                // When SlideNum lies outside the deck, no comparison sets an answer, so the answer
                // falls back to false here too.
                if (String.IsNullOrEmpty(ksanswer.KsAnswerTxt))
                    ksanswer.KsAnswerTxt = "false";
                return ksanswer;//背景颜色

            }
            else if (ckey == PptBodyEnum.FirstSlideNumber)
            {
                //页码是否改变
                ksanswer.KsAnswerTxt = objPres.PageSetup.FirstSlideNumber.ToString();

            }
            else if (ckey == PptBodyEnum.SlideSize)
            {
                //幻灯片大小
                ksanswer.KsAnswerTxt = objPres.PageSetup.SlideSize.ToString();

            }
            else if (ckey == PptBodyEnum.SlideWidth)
            {
                //幻灯片宽度
                ksanswer.KsAnswerTxt = MsOfficeConvert.PToCm(objPres.PageSetup.SlideWidth).ToString();

            }
            else if (ckey == PptBodyEnum.SlideHeight)
            {
                //幻灯片高度
                ksanswer.KsAnswerTxt = MsOfficeConvert.PToCm(objPres.PageSetup.SlideHeight).ToString();
            }
            else if (ckey == PptBodyEnum.SlideOrientation)
            {
                //幻灯片方向
                ksanswer.KsAnswerTxt = objPres.PageSetup.SlideOrientation.ToString();

            }
            else if (ckey == PptBodyEnum.NotesOrientation)
            {
                //备注页方向
                ksanswer.KsAnswerTxt = objPres.PageSetup.NotesOrientation.ToString();

            }
           
          
            // Branches that did not return early end here, including the page setup keys. Those
            // answers are enum names or, for width and height, values converted by
            // MsOfficeConvert.PToCm.
            return ksanswer;

        }

        /// <summary>
        /// Counts slide transitions for the two entry-effect keys, skipping slides outside
        /// sectionIndex when it is positive. With isContainRepeated every transition counts;
        /// otherwise each effect name counts once. Slides in the section with Fade, Push, Fade give
        /// 3 or 2.
        /// </summary>
        private int GetEffectNums(_Presentation objPres, bool isContainRepeated,int sectionIndex)
        {
            List<string> list = new List<string>();
            int sCount = objPres.Slides.Count;
            for (int i = 1; i <= sCount; i++)
            {
                Slide slide = objPres.Slides[i];
                // A sectionIndex of zero or less disables the section filter, so every slide is
                // considered.
                if (sectionIndex > 0 && slide.sectionIndex != sectionIndex)
                    continue;

                PpEntryEffect ppef = slide.SlideShowTransition.EntryEffect;
                // Slides with no transition are left out of both modes.
                if (ppef == PpEntryEffect.ppEffectNone)
                    continue;

                if (isContainRepeated)
                {
                    list.Add(ppef.ToString());
                }
                else
                {
                    if (!list.Contains(ppef.ToString()))
                    {
                        list.Add(ppef.ToString());
                    }
                }
            }

            return list.Count;
        }

        /// <summary>
        /// Case- and space-insensitive substring test used by the title search. Only ordinary
        /// spaces are removed, so "Annual Report" contains "annualreport", and a null or empty
        /// argument on either side gives false.
        /// </summary>
        private bool IsContainString(string src, string containedTxt)
        {


            if (String.IsNullOrEmpty(src) || String.IsNullOrEmpty(containedTxt))
                return false;
            else
                return src.Replace(" ", "").ToLower().Contains(containedTxt.Replace(" ", "").ToLower());
        }


        /// <summary>
        /// Logger named after this class, used for the debug trail that explains the hyperlink,
        /// title, footer and section results.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger(typeof(PptParseParamOfBodyCom).Name);            

    }
}
