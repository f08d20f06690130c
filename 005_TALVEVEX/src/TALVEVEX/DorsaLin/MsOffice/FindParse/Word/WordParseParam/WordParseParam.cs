/*
 * Holds the settings that locate a cell in a Word table for a check: which table, row and column,
 * which columns to compare, and how each cell is compared. AbstractWordParseParamOfTable stores
 * these as plain get/set properties over private fields with no range checks, and its constructor
 * fills in defaults. AbstractWordParseParamOfTableSelectRowCol adds the Find text on top of them.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    public abstract class AbstractWordParseParamOfTable : AbstractFindParseParam
    {
        /// <summary>
        /// 第几个table
        /// </summary>
        private int mTableNo;
        public int TableNo
        {
            get { return mTableNo; }
            set { mTableNo = value; }
        }

        /// <summary>
        /// 行号
        /// </summary>
        private int mRow;
        public int Row
        {
            get { return mRow; }
            set { mRow = value; }
        }


        /// <summary>
        /// 列号
        /// </summary>
        private int mCol;
        public int Col
        {
            get { return mCol; }
            set { mCol = value; }
        }

        /// <summary>
        /// 以分号隔开，需要在比较console和quest结果时比较的列
        /// </summary>
        private string mColsToBeCompared;
        public string ColsToBeCompared
        {
            get { return mColsToBeCompared; }
            set { mColsToBeCompared = value; }
        }

        /// <summary>
        /// 用逗号隔开，整数。分别对应用2，3，4，5类型的比较
        /// 仅支持行和列为2和3的
        /// -1为比较文本，2为替换2个空行，3为替换3个空格，4为替换4个空格，5为替换5个空格
        /// </summary>
        private string mCellsType;
        public string CellsType
        {
            get { return mCellsType; }
            set { mCellsType = value; }
        }

        /// <summary>
        /// The defaults point at table 1, row 1, column 1 with CellsType "-1". ColsToBeCompared is
        /// not set and stays null, so code that reads it must handle a missing column list.
        /// </summary>
        public AbstractWordParseParamOfTable():base()
        {
            //默认值
            TableNo = 1;
            Row = 1;
            Col = 1;
            CellsType = "-1";   //默认比较全部类型
        }

    }


    /// <summary>
    /// 粘贴在表格中（在设计时，只粘贴了行和列，但没有明确指定属性）
    /// </summary>
    public abstract class AbstractWordParseParamOfTableSelectRowCol: AbstractWordParseParamOfTable
    {
        /// <summary>
        /// 行列减一之后，表格里提供的文字，左边是所找文字
        /// </summary>
        private string mFind;
        /// <summary>
        /// Find gets no default, so it stays null until something sets it.
        /// </summary>
        public string Find { get => mFind; set => mFind = value; }
    }

}
