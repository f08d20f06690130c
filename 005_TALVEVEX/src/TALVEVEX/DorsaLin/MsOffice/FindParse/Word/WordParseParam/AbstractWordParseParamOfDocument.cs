/*
 * Declares the abstract parameter set for a search in a Word document. The caller supplies a page,
 * a paragraph or paragraph range, search text with a minimum hit count and a free-form extension
 * string, and the outcome comes back as text in Find_Result. The class holds data only: it runs no
 * search and checks no values, so subclasses and callers read these properties and fill in the
 * results.
 */
using TALVEVEX.DorsaLin.Common.ConfigFileOperate;
using TALVEVEX.DorsaLin.Common.NumProcess;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Log.FileExam;
using Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.AppContext.CommRule;
using TALVEVEX.DorsaLin.MsOffice.DataType;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.RuleBase;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    /// <summary>
    /// word查找文档-计算机等级考试二级Java与数据库程序设计
    /// 提醒：此接口目前仅支持顺序进行查找，如果超时，请先进行排序，输入的"Find"对象按照同类的顺序进行有序排列，不支持乱序查询
    /// </summary>
    public abstract class AbstractWordParseParamOfDocument : AbstractFindParseParam
    {
        public AbstractWordParseParamOfDocument()
        {

            // Only the page gets a non-zero default. Para, BeginPara, EndPara and Count keep the
            // int default of 0, and the string properties stay null until they are set.
            PageIndex = 1;
        }
        /// <summary>
        /// 段落号；若不设置默认最后一页第一段，若为负数则从最后一页往前数第“Para”个段落
        /// </summary>
        public int Para
        {
            get;
            set;
        }
        /// <summary>
        /// 查找的范围起始段落号，默认为0
        /// </summary>
        public int BeginPara
        {
            get;
            set;
        }
        /// <summary>
        /// 查找的范围结束段落号，默认为0
        /// </summary>
        public int EndPara
        {
            get;
            set;
        }
        /// <summary>
        /// 页号，默认为1
        /// </summary>
        public int PageIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 查找内容，不区分大小写，可在编辑框文本中用逗号、分号、顿号、空格等作为分隔符；
        /// </summary>
        public string Find
        {
            get;
            set;
        }
        /// <summary>
        /// 设定Find不为空时查找到内容的个数，当查找到的内容个数小于设定Count时则认为解析失败
        /// </summary>
        public int Count
        {
            get;
            set;
        }
        /// <summary>
        /// 扩展定义，包括：HeaderDistance[值为可写非空有效double，默认25.0]页眉的距离，单位厘米；FooterDistanc值为可写非空有效double，默认29.7]页脚的距离，单位厘米
        /// </summary>
        public string ExtendDefine
        {
            // Kept as one raw string: this class neither parses nor checks the HeaderDistance and
            // FooterDistance entries, so their format and defaults depend on the code that reads
            // it.
            get;
            set;
        }
        /// <summary>
        /// 查找结果，输出时一次输出相关信息，包括；BevelIsExist("BevelIsExist--Y/N");Depth("Depth--50.80");Width("Width--25.40");
        /// </summary>
        public string Find_Result
        {
            // It has no default, so it reads null until some code writes a result.
            get;
            set;
        }
        /// <summary>
        /// 当前文档总页数
        /// </summary>
        public int SectionsNum
        {
            // This class never assigns it, so it stays 0 until the code that fills in results sets
            // it.
            get;
            set;
        }
    }
}
