/*
 * Reads one animation property from one slide of the examinee's PowerPoint file through the Open
 * XML SDK and returns it as a string answer. GetKsAnswer takes the file path from obj, turns the
 * inherited OpvbKey.PropKey into a PptAnimationSettingEnum value that picks the property, opens
 * the package read-only and finds the slide by the inherited 1-based SlideNum. Depending on the
 * property, it matches a graphic frame chosen by TextFrame to its build entry in the slide's
 * timing, reads the first animate effect's filter, or finds the shape whose text contains Define1
 * through GetShapeText and reads that shape's iterate settings. Only an empty path throws; other
 * failures come back in the answer's ErrInfo or KsAnswerDescription.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Packaging;
using System.Xml.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.OpenXml
{
    /// <summary>
    /// PPT动画效果属性
    /// </summary>
    public class PptParseParamOfAnimationSettingXml : AbstractPptParseParamOfAnimationSetting
    {
        /// <summary>
        /// 日志记录
        /// </summary>
        ILogger log = LoggerClient.GetLogger("PptParseParamOfAnimationSettingXml");
        /// <summary>
        /// 解析PPT动画设置
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="scoringResourcePath"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // obj is expected to hold the file path; a non-string object becomes null here and is
            // treated like an empty path.
            var pptPath = obj as string;
            if (string.IsNullOrEmpty(pptPath))
            {
                // This is the only failure that throws; every later failure is reported inside the
                // returned answer object.
                log.Debug("考生目标文件为空", new object[0]);
                throw new IllegalMarkParamException("PptParseParamOfAnimationSettingXml", "目标文件为空！");
            }

            // 读取QuestType
            var animationSettingEnum = PptAnimationSettingEnum.NotSupport;
            try
            {
                // Parsing ignores case, so a PropKey of "animeffectfilter" selects
                // AnimEffectFilter; an unknown or null key throws and falls back to NotSupport.
                animationSettingEnum = (PptAnimationSettingEnum)Enum.Parse(typeof(PptAnimationSettingEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                animationSettingEnum = PptAnimationSettingEnum.NotSupport;
            }

            // KsAnswerTxt carries the value found, while ErrInfo or KsAnswerDescription carry the
            // reason when nothing was found.
            var ans = new KsAnswerOfString();

            // 不支持的属性类型
            if (animationSettingEnum == PptAnimationSettingEnum.NotSupport)
            {
                // Returned before the file is opened, so an unsupported key never touches the
                // package.
                ans.ErrInfo = "不支持的属性类型！";
                return ans;
            }

            // 只在指定的幻灯片中查找
            using (var ppt = PresentationDocument.Open(pptPath,false))
            {
                // The package was opened read-only and is disposed by the using block, so the
                // examinee's file is never modified.
                var mainPart = ppt.PresentationPart;

                // Without a presentation part the answer is returned with no text and no error.
                if (mainPart != null && mainPart.Presentation != null)
                {
                    // anStr collects the result of the build-by-level and filter branches and is
                    // copied to KsAnswerTxt at the end; it stays empty when nothing matches.
                    string anStr = "";
                    //层叠效果
                    BuildGraphics beaconbuild = new BuildGraphics();
                    SlidePart sp = null;
                    string slideid = null;

                    var p = mainPart.Presentation;

                    if (p.SlideIdList != null)
                    {
                        //幻灯片列表
                        var slideIds = p.SlideIdList.ChildElements;
                        // SlideNum is 1-based: with 3 slides, SlideNum 3 reads index 2, while
                        // SlideNum 4 returns this error.
                        if (this.SlideNum > slideIds.Count)
                        {
                            ans.ErrInfo = "SlideNum个数'" + this.SlideNum.ToString() + "'大于考生作答幻灯片数量'"+ slideIds.Count.ToString() + "'。";
                            log.Debug(ans.ErrInfo);
                            return ans;
                        }
            
                        // Slide order comes from the SlideIdList, and each entry's relationship id
                        // resolves to its slide part.
                        slideid = (slideIds[this.SlideNum - 1] as P.SlideId).RelationshipId;
                        sp = (SlidePart)mainPart.GetPartById(slideid);

                        if (animationSettingEnum == PptAnimationSettingEnum.AnimBuildByLevelEffect)//AnimBuildByLevelEffect枚举
                        {
                            string id = "";
                            // id stays empty when the slide has no graphic frame or TextFrame
                            // exceeds their count, and the search below then compares build
                            // entries against an empty id.
                            GraphicFrame gf = sp.Slide.Descendants<GraphicFrame>().FirstOrDefault();
                            if (gf != null)
                            {
                                int gfnum = sp.Slide.Descendants<GraphicFrame>().Count();
                                if (TextFrame <= gfnum)
                                {
                                    // TextFrame counts graphic frames from 1 in document order;
                                    // the first non-visual drawing properties under that frame
                                    // give the shape id that build entries refer to.
                                    NonVisualDrawingProperties np = sp.Slide.Descendants<GraphicFrame>().ElementAt(TextFrame - 1).Descendants<NonVisualDrawingProperties>().FirstOrDefault();
                                    if (np != null)
                                    {
                                        id = np.Id;
                                    }
                                }
                            }
                           
                            BuildAsOne beaconasone = new BuildAsOne();
                            // Only the first timing element of the slide is searched; the
                            // null-conditional yields null when the slide has no timing.
                            BuildGraphics bgphics = sp.Slide.Descendants<Timing>().FirstOrDefault()?.Descendants<BuildGraphics>().FirstOrDefault();
                            if (bgphics != null)
                            {
                                int ibgNum = sp.Slide.Descendants<Timing>().FirstOrDefault().Descendants<BuildGraphics>().Count();
                              
                                int inNum = 0;
                                if (ibgNum > 0)
                                {
                                    // Build entries are scanned by index for the one whose ShapeId
                                    // equals the frame id; inNum flags the hit because beaconbuild
                                    // still holds the last entry read when nothing matched.
                                    for (int i = 0; i < ibgNum; i++)
                                    {
                                        beaconbuild = sp.Slide.Descendants<Timing>().FirstOrDefault().Descendants<BuildGraphics>().ElementAtOrDefault<BuildGraphics>(i);
                                        if (beaconbuild.ShapeId.Value.Equals(id))
                                        {
                                            inNum = 1;
                                            break;
                                        }
                                    }

                                    if (inNum == 1)
                                    {
                                        // A BuildAsOne child maps to "AsOne"; otherwise a diagram
                                        // build with no build attribute maps to "All", "lvlAtOnce"
                                        // to "AtOnce" and "one" to "one"; any other value leaves
                                        // anStr empty.
                                        beaconasone = beaconbuild.BuildAsOne;
                                        if (beaconasone != null)
                                        {
                                            anStr = "AsOne";
                                        }
                                        else
                                        {
                                            if (beaconbuild.Descendants<A.BuildDiagram>().FirstOrDefault() != null)
                                            {
                                                var beaconatonce = beaconbuild.Descendants<A.BuildDiagram>().FirstOrDefault().Build;
                                                if (beaconatonce == null)
                                                {
                                                    anStr = "All";
                                                }
                                                else
                                                {
                                                    if (beaconbuild.Descendants<A.BuildDiagram>().FirstOrDefault().Build.Value.ToString().Equals("lvlAtOnce"))
                                                    {
                                                        anStr = "AtOnce";
                                                    }
                                                    else if (beaconbuild.Descendants<A.BuildDiagram>().FirstOrDefault().Build.Value.ToString().Equals("one"))
                                                    {
                                                        anStr = "one";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (animationSettingEnum == PptAnimationSettingEnum.AnimEffectFilter)//动画效果：方式/闪现
                        {
                            if(sp.Slide.Descendants<AnimateEffect>().FirstOrDefault()!=null)
                            {
                                // Only the first animate effect anywhere on the slide is read,
                                // whatever shape it animates, and the text of its filter attribute
                                // becomes the answer.
                                anStr = sp.Slide.Descendants<AnimateEffect>().First().Filter.ToString();
                            }

                        }
                        else if (animationSettingEnum == PptAnimationSettingEnum.AnimEffect_FadeDelayTimePerc || animationSettingEnum == PptAnimationSettingEnum.AnimEffect_FadeTextType)//非标题文本动画效果：动画延迟，动画后设置
                        {
                            var timing = sp.Slide.Descendants<Timing>().FirstOrDefault();
                            if (timing != null)
                            {
                                //查找目标文本框
                                var beaconshapetextid = "";
                                // The target is the first shape whose collected text contains
                                // Define1; its drawing id is what timing nodes use to point at it.
                                foreach (Shape shp in sp.Slide.Descendants<Shape>())
                                {
                                    var shapetxt = GetShapeText(shp);
                                    if (!string.IsNullOrEmpty(shapetxt) && shapetxt.Contains(Define1))
                                    {
                                        beaconshapetextid = shp.NonVisualShapeProperties.NonVisualDrawingProperties.Id.Value.ToString();
                                        break;
                                    }
                                }

                                // Each iterate's parent is taken as the effect node and its first
                                // shape target names the animated shape; the first iterate that
                                // targets the found text shape supplies the answer and returns at
                                // once.
                                foreach (Iterate iterate in timing.Descendants<Iterate>())
                                {
                                    if (iterate != null)
                                    {
                                        var beaconsibling = iterate.Parent.Descendants<ShapeTarget>().FirstOrDefault();
                                        var beaconshapeid = beaconsibling.ShapeId.Value;
                                        if (!string.IsNullOrEmpty(beaconshapetextid) && beaconshapetextid.Equals(beaconshapeid))
                                        {
                                            if (animationSettingEnum == PptAnimationSettingEnum.AnimEffect_FadeDelayTimePerc)
                                            {
                                                // The delay setting returns the iterate's time
                                                // percentage value; the text-type setting returns
                                                // its type attribute.
                                                ans.KsAnswerTxt = iterate.TimePercentage.Val.ToString();
                                            }
                                            else if (animationSettingEnum == PptAnimationSettingEnum.AnimEffect_FadeTextType)
                                            {
                                                ans.KsAnswerTxt = iterate.Type.ToString();
                                            }
                                            return ans;
                                        }
                                    }
                                }
                            }
                            // Reached when there is no timing, no shape containing Define1 or no
                            // matching iterate; KsAnswerTxt is then set to the empty anStr on the
                            // next line.
                            ans.ErrInfo = "根据参数没有找到动画设置";
                        }
                        // For enum values that no branch handles, this also gives an empty answer
                        // with no error set.
                        ans.KsAnswerTxt = anStr;


                    }
                    else
                    {
                        // Set only when the presentation has no slide list, so no slide can be
                        // located.
                        ans.KsAnswerDescription = "目前尚未对【" + animationSettingEnum.ToString() + "】属性进行解析。";
                    }
                }
            }

            return ans;
        }

        private string GetShapeText(Shape shp)
        {
            // Joins each paragraph's text runs without separators and ends every non-empty
            // paragraph with a newline, giving the text that the Define1 search uses.
            StringBuilder strRet = new StringBuilder();
            foreach (A.Paragraph pphp in shp.Descendants<A.Paragraph>())
            {
              
                StringBuilder strBuilder = new StringBuilder();
                foreach (A.Text txt in pphp.Descendants<A.Text>())
                {
                    strBuilder.Append(txt.Text);
                }
                // Paragraphs without text are skipped, so paragraphs "Ti"+"tle", an empty one and
                // "Body" give "Title" and "Body", each followed by a newline.
                if (strBuilder.Length > 0)
                {
                    strRet.AppendLine(strBuilder.ToString());
                }
            }
            return strRet.ToString();
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public PptParseParamOfAnimationSettingXml()
            : base()
        {

        }

    }
}
