/*
 * Names used in the IE simulation data, with the data file's name and a full path that is assigned
 * at run time.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    /// <summary>
    /// IE仿真数据常量类
    /// </summary>
    public class IESimulatorConst
    {
        public const string XmlFileName = "IESimult.data";

        /// <summary>
        /// Static, so one path is shared by the whole process; it stays null until some code
        /// assigns it.
        /// </summary>
        private static string _IESimultFullPathFile;
        public static string IESimultFullPathFile 
        {
            get => _IESimultFullPathFile; 
            set => _IESimultFullPathFile = value;
        }
        
        /// <summary>
        /// Same strings as OsSimulatorConst.SID and OsSimulatorConst.NAME.
        /// </summary>
        public const string SID = "SID";
        public const string NAME = "Name";

        public const string WinIE   = "WinIE";
        public const string BrowseHistory = "BrowseHistory";
        public const string BrowseItem = "BrowseItem";

        public const string Favorites   = "Favorites";
        public const string FavItem     = "FavItem";
        /// <summary>
        /// Holds Chinese text rather than an ASCII identifier like the other members.
        /// </summary>
        public const string FavXmlPropName = "收藏夹项目";

        public const string IEOptions   = "IEOptions";
        public const string InternetOptionsGeneral = "InternetOptionsGeneral";
        public const string InternetOptionsSecurity = "InternetOptionsSecurity";
        public const string BrowseHistoryRecSetting = "BrowseHistoryRecSetting";
        public const string DelBrowseHistorySate = "DelBrowseHistorySate";

        public const string DelBrowseHistoryOper = "DelBrowseHistoryOper";
        
        public const string InternetOptionsPrivacy = "InternetOptionsPrivacy";
        public const string InternetTab = "InternetTab";
   
    }
}
