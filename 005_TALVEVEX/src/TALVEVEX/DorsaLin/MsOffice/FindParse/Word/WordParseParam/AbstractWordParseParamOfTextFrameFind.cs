using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// 文本框查找解析参数的抽象类
    /// </summary>
    public abstract class AbstractWordParseParamOfTextFrameFind : AbstractFindParseParam
    {
        public AbstractWordParseParamOfTextFrameFind()
        {
            Find_TextFrameNum = 1;
        }

        /// <summary>
        /// 文本框自然序
        /// </summary>
        public int Find_TextFrameNum { get; set; }

        /// <summary>
        /// 查找的文本
        /// </summary>
        public string Find { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// 段落自然序
        /// </summary>
        public int Para { get; set; }

        /// <summary>
        /// 首字下沉序号
        /// </summary>
        public int DropCapNum { get; set; }

        /// <summary>
        /// 相对的对象
        /// </summary>
        public string RelativeObj { get; set; }
    }
}
