/*
 * Defines two enums of numbered operation keys: one for file, browser history, favorites and
 * internet-option items, and one for mail sending, receiving and contacts items. In both, zero
 * marks an unsupported key.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    /// <summary>
    /// Values are explicit and run without gaps from 0 to 24, so a stored integer maps back to the
    /// same member only while the existing numbers stay unchanged.
    /// </summary>
    public enum OperHttpEnum
    {
        /// <summary>
        /// 不支持
        /// </summary>
        NotSupport = 0,
        ReadTxtFileContentString = 1,
        FileIsExist = 2,
        ReadDocFileContentString = 3,
        IsContainsInDocFile = 4,
        FileSize = 5,
        IsContainsInTxtFile = 6,
        IsContainsInHistory = 7,
        IsContainsInHistoryXml = 8,
        FavoritesUrlName = 9,
        FavoritesUrlAddress = 10,
        HomePageUrl = 11,
        IsDelViewHistoryWhenQuit = 12,
        CheckPageNewVerIndex = 13,
        UseDiskSpace = 14,
        SaveWebDays = 15,
        chbAllUseCacheAndDb = 16,
        CookieAndWebSiteData = 17,
        HistoryRecord = 18,
        FormData = 19,
        DownloadHistory = 20,
        NewOptionPage = 21,
        PopWindow = 22,
        OpenTheLinkPos = 23,
        InternetOpt_SecurityLevel = 24,
    }
    public enum OperOutlookEnum
    {
        NotSupport = 0,
        Pop3 = 1,
        Smtp = 2,
        Pop3From = 3,
        Pop3To = 4,
        Pop3Subject = 5,
        Pop3Content = 6,
        Pop3Attach = 7,
        SmtpFrom = 8,
        SmtpTo = 9,
        SmtpSubject = 10,
        SmtpContent = 11,
        SmtpAttach = 12,
        SmtpReply = 13,
        OEContacts = 14
    }
}
