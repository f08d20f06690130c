/*
 * Maps WinOsEnum settings to their place in the OS simulation XML. GetNodeNameByEnu gives the
 * element name and GetNodeKeyNameByEnu gives the attribute name. Both return an empty string for
 * values they don't cover. The four account values have an attribute name but no element name
 * here.
 */
using System.Collections.Generic;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml
{
    /// <summary>
    /// Os 仿真XML配置工具
    /// </summary>
    public class OsConfigXmlUtils
    {
        public static string GetNodeNameByEnu(WinOsEnum enu)
        {
            if (enu == WinOsEnum.ThemeType || enu == WinOsEnum.ThemeNameIndex)
                return "SysTheme";

            // The three desktop background settings share one element. For example,
            // SysBgImgTimeInterval resolves to element SysDesktopBgImg and, through dicNodeNames,
            // to attribute ImgTimeIntervalIndex.
            if (enu==WinOsEnum.SysBgImgPosIndex
                 || enu==WinOsEnum.SysBgImgTimeInterval
                 || enu==WinOsEnum.SysBgImgDisorderedPlay)
                return "SysDesktopBgImg";

            if (enu == WinOsEnum.IsAddedClock || enu == WinOsEnum.ClockStyle || enu == WinOsEnum.IsShowSecondOfClock)
                return "Clock";
           
            return string.Empty;
        }


        public static string GetNodeKeyNameByEnu(WinOsEnum enu)
        {
            if (dicNodeNames.ContainsKey(enu))
                return dicNodeNames[enu];

            return string.Empty;
        }

        /// <summary>
        /// Attribute names can differ from the enum names, e.g. ThemeNameIndex is stored as
        /// ThemeIndex and SysBgImgDisorderedPlay as Disordered.
        /// </summary>
        private static Dictionary<WinOsEnum, string> dicNodeNames = new Dictionary<WinOsEnum, string>
        {
            {WinOsEnum.ThemeType,"ThemeType"},
            {WinOsEnum.ThemeNameIndex,"ThemeIndex"},
            {WinOsEnum.SysBgImgPosIndex,"ImgPositionIndex"},
            {WinOsEnum.SysBgImgTimeInterval,"ImgTimeIntervalIndex"},
            {WinOsEnum.SysBgImgDisorderedPlay,"Disordered"},
            {WinOsEnum.IsAddedClock,"IsOnDesktop"},
            {WinOsEnum.ClockStyle,"StyleIndex"},
            {WinOsEnum.IsShowSecondOfClock,"IsShowSecond"},

            {WinOsEnum.AccountType,"Type"},
            {WinOsEnum.AccountPwd,"Pwd"},
            {WinOsEnum.AccountPwdTips,"PwdTips"},  
            {WinOsEnum.AccountPicIndex,"PictureIndex"},
        };


    }
}
