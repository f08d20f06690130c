/*
 * Standard answer that names a reference output file and renders it for scoring details. When no
 * file name is set, it gives a fixed message instead.
 */
namespace TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer
{
    /// <summary>
    /// 输出文件的作答
    /// </summary>
    public class OutputFileStdAnswer:IStdAnswer
    {
        /// <summary>
        /// 标准答案文件
        /// </summary>
        public string StdAnsFile { get; set; }

        public string GetStdAnswerToString()
        {
            if (!string.IsNullOrEmpty(this.StdAnsFile))
            {
                return "标准作答文件'" + this.StdAnsFile + "'";
            }
            else
            {
                return "标准作答文件为空!";
            }
        }
    }
}
