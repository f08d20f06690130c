/*
 * Carries the position of one table cell for a presentation grading check as plain get/set
 * properties on the shared find-parse base; a caller sets the fields it needs and hands the object
 * to whatever parser reads it, and nothing here checks or links the values.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// 查找PPT表格 抽象类
    /// </summary>
    public abstract class AbstractPptParseParamOfTable : TALVEVEX.DorsaLin.DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        /// <summary>
        /// Defaults point at the first cell of the first table on the first slide, with CellsType
        /// 1; Count stays 0 and LinkedExcelName stays null because the constructor does not set
        /// them.
        /// </summary>
        public AbstractPptParseParamOfTable()
        {
            this.SlideNum = 1;            
            this.TableNum = 1;
            this.Row = 1;
            this.Col = 1;
            this.CellsType = 1;
        }

        private int mintSlideNum;
        /// <summary>
        /// Like every property here, the setter stores the value as given, so 0 or a negative
        /// number reaches the reader unchanged.
        /// </summary>
        public int SlideNum
        {
            get
            {
                return this.mintSlideNum;
            }
            set
            {
                this.mintSlideNum = value;
            }
        }

        private int mintTableNum;
        public int TableNum
        {
            get
            {
                return this.mintTableNum;
            }
            set
            {
                this.mintTableNum = value;
            }
        }

        private int mintRow;        
        public int Row
        {
            get
            {
                return this.mintRow;
            }
            set
            {
                this.mintRow = value;
            }
        }

        private int mintCol;
        public int Col
        {
            get
            {
                return this.mintCol;
            }
            set
            {
                this.mintCol = value;
            }
        }

        /// <summary>
        /// 要查找的个数
        /// </summary>
        private int mint_Count;
        public int Count
        {
            get
            {
                return this.mint_Count;
            }
            set
            {
                this.mint_Count = value;
            }
        }

        private int mintCellsType;

        public int CellsType
        {
            get
            {
                return this.mintCellsType;
            }
            set
            {
                this.mintCellsType = value;
            }
        }

        /// <summary>
        /// Null until set, so readers must allow for no linked workbook.
        /// </summary>
        private string mstrLinkedExcelName;
        /// <summary>
        /// 引用Excel文件名
        /// </summary>
        public string LinkedExcelName
        {
            get
            {
                return this.mstrLinkedExcelName;
            }
            set
            {
                this.mstrLinkedExcelName = value;
            }
        }
    }
}
