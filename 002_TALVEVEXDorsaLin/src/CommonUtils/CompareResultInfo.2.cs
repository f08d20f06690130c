namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 比较运算得出的结果类Class
    /// </summary>
    public class CompareResultInfo
    {
        public CompareResultInfo()
        {
            Result = false;
        }
        /// <summary>
        /// 比较运算结果
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 比较运算结果详情
        /// </summary>
        public string CompareDetails { get; set; }
    }
}
