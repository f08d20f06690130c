namespace SYNETOR.Infrastructure.IO.Compression
{
    /// <summary>
    /// 压缩设置.
    /// </summary>
    public class CompressArchiveSettings
    {
        /// <summary>
        /// 压缩级别,0(不压缩)到9(最大压缩).
        /// </summary>
        public int CompressLevel { get; set; }

        /// <summary>
        /// 压缩包的解压密码,为空表示不加密.
        /// </summary>
        public string UncpackPassword { get; set; }
    }
}
