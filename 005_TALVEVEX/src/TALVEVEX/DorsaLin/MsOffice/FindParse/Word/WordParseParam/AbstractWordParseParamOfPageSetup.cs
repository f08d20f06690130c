/*
 * Holds where a Word page-setup parse looks: which section, which header or footer, and which text
 * frame. The constructor starts all three at 1.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Enums;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    public abstract class AbstractWordParseParamOfPageSetup : AbstractFindParseParam
    {
        public AbstractWordParseParamOfPageSetup()
        {
            // Word collections start at 1, so the int default of 0 would match no section, header
            // or frame.
            SectionsNum = 1;
            HeaderFooterIndex = 1;
            Find_TextFrameNum = 1;
        }

        /// <summary>
        ///     节的顺序索引:默认第一节
        /// </summary>
        public int SectionsNum { get; set; }

        /// <summary>
        ///     页眉页脚的索引:默认主页眉
        /// </summary>
        public int HeaderFooterIndex { get; set; }


        /// <summary>
        ///     查找文本框的顺序索引:默认第一个文本框
        /// </summary>
        public int Find_TextFrameNum { get; set; }
    }
}
