/*
 * Base for parameters that locate and parse one property of an answer. It holds the property key
 * object and eight free Define slots, and leaves GetKsAnswer to subclasses.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.Office;

namespace TALVEVEX.DorsaLin.DorsaLinRule.BaseClass
{
    public abstract class AbstractFindParseParam : IFindParseParam
    {
        public OfficePropValueBase OpvbKey { get; set; }

        public string Define1 { set; get; }
        public string Define2 { set; get; }
        public string Define3 { set; get; }
        public string Define4 { set; get; }
        public string Define5 { set; get; }
        public string Define6 { set; get; }
        public string Define7 { set; get; }
        public string Define8 { set; get; }

        public abstract IKsAnswer GetKsAnswer(object obj, string scoringResourcePath);

        /// <summary>
        /// 获取查找参数转换为字符串结果
        /// </summary>
        public virtual string GetFindParseParamToString()
        {
            // OpvbKey must be set first; a null key throws NullReferenceException.
            return "要查找解析的属性为：" + OpvbKey.PropKey + "(" + OpvbKey.PropDesc + ")";
        }
    }
}
