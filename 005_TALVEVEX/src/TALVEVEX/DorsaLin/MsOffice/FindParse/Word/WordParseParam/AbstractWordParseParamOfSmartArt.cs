/*
 * Carries the inputs for a SmartArt lookup in Word: a search string and three one-based positions
 * naming the paragraph, SmartArt object and node, for concrete subclasses to use.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// SmartArt解析参数的抽象类
    /// </summary>
    public abstract class AbstractWordParseParamOfSmartArt : AbstractFindParseParam
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public AbstractWordParseParamOfSmartArt()
        {
            // Positions start at 1, the first item in natural order, so an unset parameter still
            // names the first one.
            Para = 1;
            SmartArtNum = 1;
            SmartArtNodeNum = 1;
        }
        /// <summary>
        /// Unlike the positions, Find gets no default and stays null until assigned.
        /// </summary>
        private string _Find;

        /// <summary>
        /// 查找的文本
        /// </summary>
        public string Find { get => _Find; set => _Find = value; }

        private int _Para;
        /// <summary>
        /// 段落自然序
        /// </summary>
        public int Para { get => _Para; set => _Para = value; }

        private int _SmartArtNum;
        /// <summary>
        /// 绘图对象自然序
        /// </summary>
        public int SmartArtNum { get => _SmartArtNum; set => _SmartArtNum = value; }

        private int _SmartArtNodeNum;
        /// <summary>
        /// SmartArt图形节点
        /// </summary>
        public int SmartArtNodeNum { get => _SmartArtNodeNum; set => _SmartArtNodeNum = value; }
    }
}
