/*
 * Base class for PowerPoint slide-search parameters: a slide index, a text-box index, a search
 * keyword and a slide-list string. Subclasses fill these when the find parameters are parsed.
 * Slide and text box default to 1, so unset values target the first slide and its first text box.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    public abstract class AbstractPptParseParamOfSlideFind :
                    AbstractFindParseParam
    {
        public AbstractPptParseParamOfSlideFind()
        {
            SlideNum = 1;
            TextFrame = 1;
        }
        private int _SlideNum;

        /// <summary>
        /// 第几张幻灯片
        /// </summary>
        public int SlideNum
        {
            get { return _SlideNum; }
            set { _SlideNum = value; }
        }

        private int _TextFrame;
        /// <summary>
        /// 第几个文本框
        /// </summary>
        public int TextFrame
        {
            get { return _TextFrame; }
            set { _TextFrame = value; }
        }
        private string _Find;
        /// <summary>
        /// 查找关键词
        /// </summary>
        public string Find
        {
            get { return _Find; }
            set { _Find = value; }
        }

        /// <summary>
        /// Kept as the raw string. Nothing here splits or checks it.
        /// </summary>
        private string _SlideNums;

        public string SlideNums
        {
            get { return _SlideNums; }
            set { _SlideNums = value; }
        }
    }
}
