using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// 格式：段落 解析参数的抽象类
    /// </summary>
    public abstract class AbstractWordParseParamOfFormatParaGraph : AbstractFindParseParam
    {
        /// <summary>
        /// 段落自然序
        /// </summary>
        public int Para { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// 首字下沉序号
        /// </summary>
        public int DropCapNum { get; set; }

        /// <summary>
        /// 查找的文本
        /// </summary>
        public string FindWordString { get; set; }
    }
}
