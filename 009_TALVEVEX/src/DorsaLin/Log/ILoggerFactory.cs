namespace TALVEVEX.DorsaLin.Log
{
    /// <summary>
    /// 获取日志操作类接口.
    /// </summary>
    public interface ILoggerFactory
    {
        /// <summary>
        /// 获取ILogger对象
        /// </summary>
        /// <param name="logClass"></param>
        /// <returns></returns>
        ILogger Create(string logClass);
    }
}
