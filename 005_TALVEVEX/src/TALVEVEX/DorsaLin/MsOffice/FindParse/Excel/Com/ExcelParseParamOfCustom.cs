/*
 * Hands the search for an Excel answer to a parser chosen by a factory. It reads the WepType
 * attribute from xeFindParams and asks MsOfficeXmlSimpleFactory for a parser using that attribute
 * and two fixed type codes. That parser turns the same element into a find parameter, whose answer
 * is returned unchanged.
 */
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System.Xml;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 自定义解析规则下的参数
    /// </summary>
    public class ExcelParseParamOfCustom: DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        /// <summary>
        /// 来源XmlElement 元素
        /// 根据Wep类型做不同的处理
        /// </summary>
        public XmlElement xeFindParams;
        /// <summary>
        /// 获取Excel的答案
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="scoringResourcePath"></param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            //针对 Wep 的类型为另外一种类型时 做单独处理
            string typeStr = xeFindParams.GetAttribute(SYNETOR.QB.FileOperationItem.Mark.XmlScoringResource.WepType);
            ///获取应用程序的类型 Excel
            var type=2;
            ///获取判分点词典中的解析方式
            var typeCriteria=1;
            // xeFindParams has to be set before this call, because the same element first picks
            // the parser and is then converted by that parser into the parameter object that reads
            // the workbook.
            ParseScoringRuleBase parseScoringRuleBase = MsOfficeXmlSimpleFactory.GetParserByType(type, typeStr,typeCriteria);
            //输出判分结果
            IKsAnswer iKsAnswer=   parseScoringRuleBase.ConvertParseFindParam(xeFindParams).GetKsAnswer(obj, scoringResourcePath);
            //返回判分结果
            return iKsAnswer;
        }
    }
}
