namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 程序启动时创建的单例，程序运行期间持有
    /// </summary>
    public sealed class WSS
    {
        public static WSS Instance { get; } = new WSS();

        private WSS()
        {
        }
    }
}
