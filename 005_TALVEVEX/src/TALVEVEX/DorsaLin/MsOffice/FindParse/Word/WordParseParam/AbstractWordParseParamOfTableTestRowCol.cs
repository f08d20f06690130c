/*
 * Adds three plain get/set properties to the table parameter base with no logic or checks, so any
 * value, including null, is kept.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    public abstract class AbstractWordParseParamOfTableTestRowCol : AbstractWordParseParamOfTable
    {
        #region 与题组有关的参数


        /// <summary>
        ///     链接的Excel Name
        /// </summary>
        public string LinkedExcelName { get; set; }

        /// <summary>
        ///     寻找的列值
        /// </summary>
        public string Find { get; set; }

        /// <summary>
        /// Stays zero until set, and negative values are not rejected.
        /// </summary>
        public int Count { get; set; }

        #endregion

    }
}
