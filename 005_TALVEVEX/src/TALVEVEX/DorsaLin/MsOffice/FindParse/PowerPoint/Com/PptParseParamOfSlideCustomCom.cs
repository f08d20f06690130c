/*
 * Gets a candidate's answer for a PowerPoint slide check by asking MsOfficeXmlSimpleFactory for a
 * parser, using fixed type 3, method code 1 and the WepType attribute of xeFindParams, which must
 * be set before the call. When Define8 is "MultipleSlides", the parser runs once per slide listed
 * in FindNum and the answers are joined. Otherwise the call goes straight to that parser.
 */
using System;
using System.Linq;
using System.Xml;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using SYNETOR.QB.FileOperationItem.Mark;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    public class PptParseParamOfSlideCustomCom : AbstractFindParseParam
    {
        /// <summary>
        /// PowerPoint 中com 组件之查找幻灯片参数
        /// </summary>
        public XmlElement xeFindParams;
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {            
            string WepType = xeFindParams.GetAttribute(XmlScoringResource.WepType);
            int iType = 3;
            int iMethodCode = 1;
            ParseScoringRuleBase findParseParamP =
               MsOfficeXmlSimpleFactory.GetParserByType(iType, WepType, iMethodCode);

            // Example: FindNum "2,4" runs slide 2 and then slide 4, and answers "a" and "b" give
            // "a|b". Empty entries are dropped, so "2,,4" behaves the same.
            if (base.Define8 == "MultipleSlides")
            {
                string strSlideNum = xeFindParams.GetAttribute(XmlScoringResource.FindNum);
                KsAnswerOfString pKsAnswerOfString = new KsAnswerOfString(); pKsAnswerOfString.KsAnswerTxt = "";
                foreach (string path in strSlideNum.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each pass writes over SlideNum on the shared element, so the element keeps
                    // the last slide number after the method returns.
                    xeFindParams.SetAttribute("SlideNum", path);
                    KsAnswerOfString temp = findParseParamP.ConvertParseFindParam(xeFindParams).GetKsAnswer(obj, scoringResourcePath) as KsAnswerOfString;
                    // The first error stops the loop and replaces the result's error. Text joined
                    // before the error stays in KsAnswerTxt.
                    if (temp.ErrInfo != null)
                    {
                        if (!temp.ErrInfo.Contains("张幻灯片")) { temp.ErrInfo = string.Format("第{0}张幻灯片，{1}", path, temp.ErrInfo); }
                        pKsAnswerOfString.ErrInfo = temp.ErrInfo; break;
                    }                   
                    pKsAnswerOfString.KsAnswerTxt = pKsAnswerOfString.KsAnswerTxt + temp.KsAnswerTxt + "|";
                }
                // Drops the trailing separator. It also drops any '|' at the end of the last
                // answer itself.
                pKsAnswerOfString.KsAnswerTxt = pKsAnswerOfString.KsAnswerTxt.TrimEnd(new char[] { '|' });
                return pKsAnswerOfString;
            }
            else
            {
                IKsAnswer pKsAnswerOfString2 = findParseParamP.ConvertParseFindParam(xeFindParams).GetKsAnswer(obj, scoringResourcePath);
                return pKsAnswerOfString2;
            }
       }
    }
}
