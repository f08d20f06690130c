/*
 * Constant strings naming parts of the OS simulation data, plus the data file name and a few
 * values set at run time. Several repeat names used elsewhere. SysTheme, Clock and SysDesktopBgImg
 * are what OsConfigXmlUtils returns as element names. IsOnDesktop, StyleIndex, IsShowSecond,
 * PictureIndex and Type are what it maps as attribute names. OsSimultFullPathFile, QuestContent
 * and AutoExtendToCurrentFolder are static and can change at run time; every other member is a
 * const fixed at compile time.
 */
namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    /// <summary>
    /// 操作系统仿真数据常量类
    /// </summary>
    public class OsSimulatorConst
    {

        /// <summary>
        /// Const values are copied into every assembly that uses them at compile time, so changing
        /// one requires rebuilding those assemblies. This holds only the bare file name; the full
        /// path below is assigned separately and is not built from it in this class.
        /// </summary>
        public const string KsFileName = "OsSimult.data";

        /// <summary>
        /// Static, so one path is shared across the process; it stays null until assigned.
        /// </summary>
        private static string _OsSimultFullPathFile;
        public static string OsSimultFullPathFile 
        {
            get => _OsSimultFullPathFile; 
            set => _OsSimultFullPathFile = value;
        }
        
        /// <summary>
        /// Constant names don't always share their value's case, e.g. WINOS holds 'WinOs'. The
        /// value is the text that must match.
        /// </summary>
        public const string WINOS = "WinOs";
        public const string DESKTOPLTTOOLS = "DesktopLtTools";                  //    桌面_小工具 
        /// <summary>
        /// Same text as the element name OsConfigXmlUtils.GetNodeNameByEnu gives for the three
        /// clock settings.
        /// </summary>
        public const string CLOCK = "Clock";
        public const string CALENDAR = "Calendar";
        public const string CpuDashboard = "CpuDashboard";                      //    处理器仪表盘
        public const string SlideShow = "SlideShow";                            //    幻灯片陈列

        /// <summary>
        /// Same strings as IESimulatorConst.SID and IESimulatorConst.NAME.
        /// </summary>
        public const string SID = "SID";                                        //    节点属性
        public const string NAME = "Name";

        /// <summary>
        /// These three match the attribute names OsConfigXmlUtils maps for IsAddedClock, ClockStyle
        /// and IsShowSecondOfClock.
        /// </summary>
        public const string ISONDESKTOP = "IsOnDesktop";                            //  在桌面上
        public const string STYLEINDEX = "StyleIndex";                              //  样式索引
        public const string ISSHOWSECOND = "IsShowSecond";                          //  是否显示秒针

        /// <summary>
        /// Same text as the element OsConfigXmlUtils uses for ThemeType and ThemeNameIndex.
        /// </summary>
        public const string SYSTHEME = "SysTheme";                              //    系统主题
        public const string CTRLPNLPERSONAL = "CtrlPnlPersonal";                //    "个性化"
        public const string WindowColor = "WindowColor";                        //    窗口颜色(窗口颜色和外观)
        public const string ScreenSaver = "ScreenSaver";                        //    屏幕保护程序
        public const string ScreenSaverThreeDimText = "ScreenSaverThreeDimText";//    屏幕保护程序->三维文字
        public const string WindowsSound = "WindowsSound";                      //    Windows Sound
        public const string ProgEventSound = "ProgEventSound";                  //    程序事件声音
        public const string WindowsSoundComm = "WindowsSoundComm";              //    Windows sound Common
        public const string DesktopIcon = "DesktopIcon";                        //    桌面图标
        
        /// <summary>
        /// From here on a constant's name and its value can differ: CACLVIEWTYPE holds 'ViewType'
        /// and CACLDATERESULT holds 'DateResult'.
        /// </summary>
        public const string CACL = "Cacl";
        public const string CACLVIEWTYPE = "ViewType";
        public const string CACLNUMBERGROUP = "NumberGroup";
        public const string CACLVIEWOTHER = "ViewOther";
        public const string CACLDATERESULT = "DateResult";
        public const string RESULT = "Result";
        public const string CACLDATEPROCESS = "DateProcess";

        public const string ADMINISTRATOR = "Administrator";
        public const string USERACCOUNTMNG = "UserAccountMng";
        public const string USERACCOUNT = "UserAccount";
        /// <summary>
        /// Same text as the attribute OsConfigXmlUtils maps for AccountPicIndex.
        /// </summary>
        public const string PICTUREINDEX = "PictureIndex";

        /// <summary>
        /// Same text as the element OsConfigXmlUtils uses for the three desktop background
        /// settings.
        /// </summary>
        public const string SYSDESKTOPBGIMG = "SysDesktopBgImg";                    //  桌面背景图片
        public const string DESKTOPUSERITEMS = "DesktopUserItems";                  //  用户桌面项目列表
        public const string DTUSERITEM = "DtUserItem";
        public const string ITEMTEXT = "ItemText";


        public const string DESKTOPSTARTMENUSHORTCUTITEMS = "DesktopStartMenuShortCutItems";  //  桌面_开始菜单_快捷方式 项目列表  

        public const string DSMSCITEM = "DsmscItem";
        public const string ResourceManager = "ResourceManager";                    //  资源管理器
        public const string Resource = "Resource";

            /// <summary>
            /// The extra indentation from here down has no meaning to C#; these are ordinary
            /// members of OsSimulatorConst like the rest.
            /// </summary>
            public const string ResourceName = "ResourceName";                  //  资源名称
            /// <summary>
            /// 'Type' is also the attribute name OsConfigXmlUtils maps for AccountType.
            /// </summary>
            public const string Type  = "Type";                                 //  资源类型
            public const string Persist = "Persist";                            //  是否持久
            public const string UpdateDate = "UpdateDate";

            public const string View = "View";                                  //   资源管理器->视图
            public const string IsShowStatusBar = "IsShowStatusBar";            //   主菜单 ->

            public const string LinkTarget = "LinkTarget";                      //   快捷方式->目标

            public const string Properites = "Properites";                      //   属性
            public const string Share = "Share";                                //   资源管理器->共享               
            /// <summary>
            /// This text contains PrintShareSeparator ('####'), so splitting on '####' alone would
            /// also cut through this separator.
            /// </summary>
            public const string ShareSeparator = "####Share####";               //   分删除文件
            public const string IsInsertDate = "IsInsertDate";

            public const string HideExtensions = "HideExtensions";              //  隐藏已知文件的扩展名

            public const string TitleBarShowsFullPath = "TitleBarShowsFullPath";

            public const string IsShowHideFolder = "IsShowHideFolder";                  //  显示隐藏文件

            public const string IsShowDriverNumber = "IsShowDriverNumber";              //  显示驱动器号
            public const string IsOpenFolderOptions = "IsOpenFolderOptions";            //  是否文件夹选项    

            public const string IsDisplayFileIconOnThumbnail = "IsDisplayFileIconOnThumbnail";   //  在缩略图上显示文件
            public const string DispFileIconAndNeverDispThumbnail = "DispFileIconAndNeverDispThumbnail";   //  永不
                        //    在文件夹提示中显示文件大小信息
            public const string DisplayFileSizeInfoInFolderPrompts = "DisplayFileSizeInfoInFolderPrompts";

            public const string MousePointDisplayPromptMessage = "MousePointDisplayPromptMessage";   //  鼠标指向文件夹和桌面项时显示提示信息
        
        
            public const string HideProtectOperaSysFile = "HideProtectOperaSysFile";                 //  隐藏受保护的操作系统文件
            public const string OpenDFolderInDWindow = "OpenDFolderInDWindow";                       //  在单独的窗口中打开文件夹
            public const string ClickOpenProject = "ClickOpenProject";                               //  打开项目
            public const string IsShowAllFolders = "IsShowAllFolders";                               //  总是显示菜单

            /// <summary>
            /// Each of the seven IsSearch names below holds its own constant name as its value, so
            /// renaming a constant does not require changing the text.
            /// </summary>
            public const string IsSearchFileNameAndContent = "IsSearchFileNameAndContent";               //  总是查找文件名和内容
            public const string IsSearchIncludesSubFolders = "IsSearchIncludesSubFolders";               //  查找 包括子文件夹
            public const string IsSearchPartMatch = "IsSearchPartMatch";                                 //  查找 部分匹配
            public const string IsSearchUseNaturalLanguage = "IsSearchUseNaturalLanguage";               //  总是自然语言搜索
            public const string IsSearchNoIndex = "IsSearchNoIndex";                                     //  不使用索引
            public const string IsSearchIncludeSystemDir = "IsSearchIncludeSystemDir";                   //  开始菜单中包含系统目录
            public const string IsSearchIncludeZipFile = "IsSearchIncludeZipFile";                       //  在搜索结果中不包包含压缩

            public const string IsShowMenuBar = "IsShowMenuBar";
            public const string IsShowDetailsPane = "IsShowDetailsPane";
            public const string IsShowPreviewPane = "IsShowPreviewPane";
            public const string IsShowNavigationPane = "IsShowNavigationPane";

            public const string TXTWordWrap = "TxtWordWrap";                                             //   自动换行

        public const string PrintManager = "PrintManager";
        public const string DefaultPrinterSID = "DefaultPrinterSID";

        public const string PrintItem = "PrintItem";
        public const string Model = "Model";
        public const string IsShare = "IsShare";
        public const string ShareInfo = "ShareInfo";
        /// <summary>
        /// Same four characters that IeUtils.FindNodes uses to separate conditions.
        /// </summary>
        public const string PrintShareSeparator = "####";
        
        public const string DeviceType = "DeviceType";
        public const string HostNameOrIPAddress = "HostNameOrIPAddress";
        public const string PortNumber = "PortNumber";

        public const string SysPropCmptName = "SysPropCmptName";                //    系统属性->计算机名
        public const string SysPropRemote = "SysPropRemote";                    //    系统属性->远程


        public const string CtrlPnlPower = "CtrlPnlPower";                          //    电源管理节点
        public const string PowerPlanSetting = "PowerPlanSetting";                  //    电源计划
        public const string PowerAdvancedSet = "PowerAdvancedSet";                  //    电源管理 高级

        public const string ScreenResln = "ScreenResln";                        //    分辨率调整

        public const string CtrlPnlMouse = "CtrlPnlMouse";                          //    控制面板->鼠标属性
        public const string MouseKey = "MouseKey";
        public const string MousePointer = "MousePointer";
        public const string MousePointerOpt = "MousePointerOpt";
        public const string MousePulley = "MousePulley";



        public const string CtrlPnlKeyboard = "CtrlPnlKeyboard";                //    键盘属性
        public const string KeyboardSpeed = "KeyboardSpeed";                //    键盘速度

        public const string CtrlPnlDateAndTime = "CtrlPnlDateAndTime";  //    控制面板->日期和时间
        public const string DateAndTime = "DateAndTime";
        public const string AdditionalClock = "AdditionalClock";
        public const string InternetTime = "InternetTime";
        
        public const string CustomFormatNumber = "CustomFormatNumber";              //    控制面板->区域和语言选项->用户自定义格式->数字
        public const string CustomFormatCurrency = "CustomFormatCurrency";          //    货币
        public const string CustomFormatSort = "CustomFormatSort";                  //    排序方式
        public const string CustomFormatTime = "CustomFormatTime";                  //    时间相关
        public const string RegionLangFormat = "RegionLangFormat";                  //    区域和语言
        public const string RegionLangPosition ="RegionLangPosition";               //    区域(区域里只有位置的数据有变化)【控制面板->区域和语言选项->区域】
     
     

        public const string TaskBarStartMenu = "TaskBarStartMenu";                  //    任务栏和开始菜单属性节点
        public const string TaskBarProp= "TaskBarProp";                             //    任务栏属性
        public const string TaskBarCustomProp = "TaskBarCustomProp";                //    任务栏自定义属性
        public const string TaskBarSysIcon = "TaskBarSysIcon";                      //    任务栏系统图标
        public const string StartMenuProp= "StartMenuProp";                         //    开始菜单属性
        public const string StartMenuCustomProp = "StartMenuCustomProp";            //    开始菜单自定义属性
        public const string ToolBarProp = "ToolBarProp";                            //    工具条属性

        public const string RecycleBinMng = "RecycleBinMng";                        //    回收站管理
        public const string RecycleBin = "RecycleBin";                              //    回收站
        public const string RecycleResourceMng = "RecycleResourceMng";              //    回收站资源管理器
        public const string RecResource = "RecResource";                            //    回收站资源数据

        /// <summary>
        /// The three Text/Tag pairs below go together: each pairs a Chinese display text with an
        /// ASCII tag, e.g. MyComputeText with MyComputeTag.
        /// </summary>
        public const string MyComputeText = "我的电脑";
        public const string MyComputeTag = "MyCompute";
        public const string RecycleBinText = "回收站";
        /// <summary>
        /// Same value as RecycleBin above, 'RecycleBin'.
        /// </summary>
        public const string RecycleBinTag = "RecycleBin";
        public const string ControlPanelText = "控制面板";
        public const string ControlPanelTag = "ControlPanel";

        public const string InputLang = "InputLang";
        public const string TextServiceInputLangGeneral="TextServiceInputLangGeneral";
        public const string TextServiceInputLangBar="TextServiceInputLangBar";
        public const string TextServiceInputLangAdvKey="TextServiceInputLangAdvKey";
        public const string InstalledInputLang="InstalledInputLang";

        public const string SystemRelateds = "SystemRelateds";
        public const string WindowsUpdateStyle = "WindowsUpdateStyle";

        /// <summary>
        /// A mutable static field, not a constant: it is shared by all code in the process and
        /// holds an empty string until assigned.
        /// </summary>
        public static string QuestContent = "";
        /// <summary>
        /// Static and writable even though it holds a name like the constants around it, so callers
        /// read it at run time instead of getting a compiled-in copy.
        /// </summary>
        public static string  AutoExtendToCurrentFolder = "AutoExtendToCurrentFolder";

    }
}
