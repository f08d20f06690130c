namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// data URL（RFC 2397）：以 base64 编码携带内容
    /// </summary>
    public class DataURL
    {
        private readonly string _base64;
        private readonly string _mediaType;

        public DataURL(string base64, string mediaType = "application/octet-stream")
        {
            _base64 = base64;
            _mediaType = mediaType;
        }

        public string Content()
        {
            return "data:" + _mediaType + ";base64," + _base64;
        }
    }
}
