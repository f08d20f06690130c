using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// 格式：图片 解析参数的抽象类
    /// </summary>
    public abstract class AbstractWordParseParamOfFormatPicture : AbstractFindParseParam
    {
        /// <summary>
        /// 段落自然序
        /// </summary>
        public int Para { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// 列号
        /// </summary>
        public int Col { get; set; }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string Pic_Name { get; set; }
    }
}
